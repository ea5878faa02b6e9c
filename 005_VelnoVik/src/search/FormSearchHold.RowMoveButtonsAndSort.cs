/*
 * Reorders the holdings grids for Hong Kong, US-labelled (AM), futures and domestic stock
 * positions from up, down, top and bottom buttons, and keeps that order across sessions. Each
 * button handler moves the selected item inside the BindingList the grid is bound to, lets the
 * grid refresh from it, then calls SaveHoldList, which writes each grid row's first-column value
 * to a per-market file, one line per row. When the grids are bound, BindHoldList and
 * BindHoldHist_Futures read those files back, and HoldHistSort rearranges each list to match
 * before it is set as the DataSource. The Hong Kong list keeps its row 0 out of this ordering when
 * saving and when restoring, while the other lists include it. Two small helpers pick a tradable
 * price from quote fields and compare buy/sell directions.
 */
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormSearchHold : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Swaps the selected Hong Kong row with the one below it. Row 0 of this list is pinned: it
        /// is neither saved nor sorted, so it is refused here. The last row is also refused, since
        /// nothing is below it.
        /// </summary>
        private void btn_Contractlist_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股持仓选中行 下移操作");
                // An empty selection makes SelectedRows[0] throw; the catch logs it and the list
                // is left unchanged.
                DataGridViewRow row = dataGrid_HoldStockHK.SelectedRows[0];
                if (row == null)
                    return;

                // Row.Index is used directly as a list index, which holds only while the grid
                // shows the bound list in its own order, with no grid-side sorting or filtering.
                int index = row.Index;
                if (index == 0 || index == TradeDataManager.StockHKEX.ChiCangDataList.Count - 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockHKEX.ChiCangDataList[index];
                // Writing through the BindingList indexer raises a change notification, so the
                // bound grid already shows the swap when SaveHoldList reads its rows two lines
                // below.
                TradeDataManager.StockHKEX.ChiCangDataList[index] = TradeDataManager.StockHKEX.ChiCangDataList[index + 1];
                TradeDataManager.StockHKEX.ChiCangDataList[index + 1] = data;
                // Saving skips row 0 (saveFirstLine left false), matching the Hong Kong restore in
                // BindHoldList, which sorts from index 1.
                SaveHoldList(dataGrid_HoldStockHK, holdConfigFilePath_HK);
                // Selecting the new position keeps the moved row highlighted, so repeated clicks
                // keep moving the same item.
                dataGrid_HoldStockHK.Rows[index + 1].Selected = true;
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected Hong Kong row to index 1, the first position below the pinned row 0.
        /// Indexes 0 and 1 are refused because neither can move further up. For example, with index
        /// 3 the row is removed and reinserted at 1, and the rows that were at 1 and 2 shift to 2
        /// and 3.
        /// </summary>
        private void btn_Contractlist_top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股持仓选中行 移到顶部操作");
                DataGridViewRow row = dataGrid_HoldStockHK.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index <= 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockHKEX.ChiCangDataList[index];
                TradeDataManager.StockHKEX.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockHKEX.ChiCangDataList.Insert(1, data);
                SaveHoldList(dataGrid_HoldStockHK, holdConfigFilePath_HK);
                dataGrid_HoldStockHK.Rows[1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Moves the selected Hong Kong row to the end of the list; the pinned row 0 and a row that
        /// is already last are refused.
        /// </summary>
        private void btn_Contractlist_bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldStockHK.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index == 0 || index == TradeDataManager.StockHKEX.ChiCangDataList.Count - 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockHKEX.ChiCangDataList[index];
                // The last index is taken before RemoveAt, so after the removal it equals the new
                // Count and Insert appends. With 5 rows and index 2: count is 4, removal leaves 4
                // rows, and Insert(4) puts the row at index 4, the same index that is then
                // selected.
                int count = TradeDataManager.StockHKEX.ChiCangDataList.Count - 1;
                TradeDataManager.StockHKEX.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockHKEX.ChiCangDataList.Insert(count, data);
                SaveHoldList(dataGrid_HoldStockHK, holdConfigFilePath_HK);
                dataGrid_HoldStockHK.Rows[count].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected US-labelled row with the one above. This list has no pinned row, so
        /// only index 0 is refused. Its items are HoldInfoDispStockHK, the same type the Hong Kong
        /// list uses.
        /// </summary>
        private void btn_AM_Up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldStockAM.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockNASD.ChiCangDataList[index];
                TradeDataManager.StockNASD.ChiCangDataList[index] = TradeDataManager.StockNASD.ChiCangDataList[index - 1];
                TradeDataManager.StockNASD.ChiCangDataList[index - 1] = data;
                // The true flag here writes row 0 as well, and it must agree with the true passed
                // to HoldHistSort for this file in BindHoldList, or restored rows would be offset
                // by one.
                SaveHoldList(dataGrid_HoldStockAM, holdConfigFilePath_AM, true);
                dataGrid_HoldStockAM.Rows[index - 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Swaps the selected US-labelled row with the one below; only the last row is refused,
        /// because row 0 may move down in this list.
        /// </summary>
        private void btn_AM_Down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股持仓选中行 下移操作");
                DataGridViewRow row = dataGrid_HoldStockAM.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index == TradeDataManager.StockNASD.ChiCangDataList.Count - 1)
                    return;
                HoldInfoDispStockHK data = TradeDataManager.StockNASD.ChiCangDataList[index];
                TradeDataManager.StockNASD.ChiCangDataList[index] = TradeDataManager.StockNASD.ChiCangDataList[index + 1];
                TradeDataManager.StockNASD.ChiCangDataList[index + 1] = data;
                SaveHoldList(dataGrid_HoldStockAM, holdConfigFilePath_AM, true);
                dataGrid_HoldStockAM.Rows[index + 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected US-labelled row to index 0 by removing it and reinserting it there;
        /// the rows that were above it each shift down by one.
        /// </summary>
        private void btn_AM_Top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股持仓选中行 移到顶部操作");
                DataGridViewRow row = dataGrid_HoldStockAM.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockNASD.ChiCangDataList[index];
                TradeDataManager.StockNASD.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockNASD.ChiCangDataList.Insert(0, data);
                SaveHoldList(dataGrid_HoldStockAM, holdConfigFilePath_AM, true);
                dataGrid_HoldStockAM.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Moves the selected US-labelled row to the end; count is read before RemoveAt so that
        /// Insert(count) appends, as in the Hong Kong bottom handler.
        /// </summary>
        private void btn_AM_Bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldStockAM.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index == TradeDataManager.StockNASD.ChiCangDataList.Count - 1)
                    return;

                HoldInfoDispStockHK data = TradeDataManager.StockNASD.ChiCangDataList[index];
                int count = TradeDataManager.StockNASD.ChiCangDataList.Count - 1;
                TradeDataManager.StockNASD.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockNASD.ChiCangDataList.Insert(count, data);
                SaveHoldList(dataGrid_HoldStockAM, holdConfigFilePath_AM, true);
                dataGrid_HoldStockAM.Rows[count].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected futures row with the one above. These rows are ChiCangInfo items in
        /// GlobalValues.ChiCangDataList, and the local bindingList refers to that same list object,
        /// so the swap changes the shared list the grid is bound to.
        /// </summary>
        private void btn_Futures_Up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldFutures.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                BindingList<ChiCangInfo> bindingList = GlobalValues.ChiCangDataList;
                ChiCangInfo data = bindingList[index];
                bindingList[index] = bindingList[index - 1];
                bindingList[index - 1] = data;
                // Futures saves include row 0, matching BindHoldHist_Futures, which sorts this
                // file with sortFirstLine true.
                SaveHoldList(dataGrid_HoldFutures, holdConfigFilePath_Futures, true);
                dataGrid_HoldFutures.Rows[index - 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected futures row with the one below; the last row is refused.
        /// </summary>
        private void btn_Futures_Down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货持仓选中行 下移操作");
                DataGridViewRow row = dataGrid_HoldFutures.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                BindingList<ChiCangInfo> bindingList = GlobalValues.ChiCangDataList;
                if (index == bindingList.Count - 1)
                    return;

                ChiCangInfo data = bindingList[index];
                bindingList[index] = bindingList[index + 1];
                bindingList[index + 1] = data;
                SaveHoldList(dataGrid_HoldFutures, holdConfigFilePath_Futures, true);
                dataGrid_HoldFutures.Rows[index + 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected futures row to index 0; index 0 itself is refused.
        /// </summary>
        private void btn_Futures_Top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货持仓选中行 移到顶部操作");
                DataGridViewRow row = dataGrid_HoldFutures.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                BindingList<ChiCangInfo> bindingList = GlobalValues.ChiCangDataList;
                ChiCangInfo data = bindingList[index];
                bindingList.RemoveAt(index);
                bindingList.Insert(0, data);
                SaveHoldList(dataGrid_HoldFutures, holdConfigFilePath_Futures, true);
                dataGrid_HoldFutures.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Moves the selected futures row to the end, using the same count-before-RemoveAt step as
        /// the other bottom handlers.
        /// </summary>
        private void btn_Futures_Bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldFutures.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                BindingList<ChiCangInfo> bindingList = GlobalValues.ChiCangDataList;
                if (index == bindingList.Count - 1)
                    return;

                ChiCangInfo data = bindingList[index];
                int count = bindingList.Count - 1;
                bindingList.RemoveAt(index);
                bindingList.Insert(count, data);
                SaveHoldList(dataGrid_HoldFutures, holdConfigFilePath_Futures, true);
                dataGrid_HoldFutures.Rows[count].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected domestic stock row with the one above, working on
        /// GlobalValues.ChiCangDetailDataListStockCN. As with the other non-Hong Kong lists, row 0
        /// is movable and saved.
        /// </summary>
        private void btn_StockCN_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldStockCN.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                HoldInfoDispStockHK data = GlobalValues.ChiCangDetailDataListStockCN[index];
                GlobalValues.ChiCangDetailDataListStockCN[index] = GlobalValues.ChiCangDetailDataListStockCN[index - 1];
                GlobalValues.ChiCangDetailDataListStockCN[index - 1] = data;
                SaveHoldList(dataGrid_HoldStockCN, holdConfigFilePath_StockCN, true);
                dataGrid_HoldStockCN.Rows[index - 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Swaps the selected domestic stock row with the one below; the last row is refused.
        /// </summary>
        private void btn_StockCN_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票持仓选中行 下移操作");
                DataGridViewRow row = dataGrid_HoldStockCN.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index == GlobalValues.ChiCangDetailDataListStockCN.Count - 1)
                    return;
                HoldInfoDispStockHK data = GlobalValues.ChiCangDetailDataListStockCN[index];
                GlobalValues.ChiCangDetailDataListStockCN[index] = GlobalValues.ChiCangDetailDataListStockCN[index + 1];
                GlobalValues.ChiCangDetailDataListStockCN[index + 1] = data;
                SaveHoldList(dataGrid_HoldStockCN, holdConfigFilePath_StockCN, true);
                dataGrid_HoldStockCN.Rows[index + 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected domestic stock row to index 0; the rows above it each shift down by
        /// one.
        /// </summary>
        private void btn_StockCN_top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票持仓选中行 移到顶部操作");
                DataGridViewRow row = dataGrid_HoldStockCN.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index < 1)
                    return;

                HoldInfoDispStockHK data = GlobalValues.ChiCangDetailDataListStockCN[index];
                GlobalValues.ChiCangDetailDataListStockCN.RemoveAt(index);
                GlobalValues.ChiCangDetailDataListStockCN.Insert(0, data);
                SaveHoldList(dataGrid_HoldStockCN, holdConfigFilePath_StockCN, true);
                dataGrid_HoldStockCN.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Moves the selected domestic stock row to the end of the list, reading the last index
        /// before the removal.
        /// </summary>
        private void btn_StockCN_bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票持仓选中行 上移操作");
                DataGridViewRow row = dataGrid_HoldStockCN.SelectedRows[0];
                if (row == null)
                    return;

                int index = row.Index;
                if (index == GlobalValues.ChiCangDetailDataListStockCN.Count - 1)
                    return;

                HoldInfoDispStockHK data = GlobalValues.ChiCangDetailDataListStockCN[index];
                int count = GlobalValues.ChiCangDetailDataListStockCN.Count - 1;
                GlobalValues.ChiCangDetailDataListStockCN.RemoveAt(index);
                GlobalValues.ChiCangDetailDataListStockCN.Insert(count, data);
                SaveHoldList(dataGrid_HoldStockCN, holdConfigFilePath_StockCN, true);
                dataGrid_HoldStockCN.Rows[count].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Writes the first cell of each grid row, as text, to path in UTF-8, one line per row, in
        /// the grid's current order. It reads the grid rather than the list, so it must run after a
        /// list change has reached the grid. HoldHistSort later compares each line with
        /// FCommodityNo or code, so column 0 must show that value for the order to be restored. A
        /// null cell value throws; the error is logged and nothing is written.
        /// </summary>
        internal static void SaveHoldList(DataGridView gridView, string path, bool saveFirstLine = false)
        {
            try
            {
                List<string> list = new List<string>();
                // start is 0 or 1 and must match the sortFirstLine flag used when the same file is
                // read back.
                int start = saveFirstLine ? 0 : 1;
                for (int i = start, len = gridView.Rows.Count; i < len; i++)
                {
                    list.Add(gridView.Rows[i].Cells[0].Value.ToString());
                }
                GlobalFunctions.saveFileContent_UTF8(path, list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the saved order of each enabled market's holdings and binds each list to its
        /// grid. Each market is gated by a GlobalValues flag, and Hong Kong and US share one. An
        /// order file is applied only if it exists, and the sort runs before DataSource is set, so
        /// the grid first appears already ordered. Futures are handled afterwards by
        /// BindHoldHist_Futures without a flag check.
        /// </summary>
        private void BindHoldList()
        {
            try
            {
                if(GlobalValues.CanUseStockHKAMFlag)
                {
                    if (File.Exists(holdConfigFilePath_HK))
                    {
                        string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_HK);
                        // Hong Kong is sorted from index 1, leaving row 0 in place, matching the
                        // save that skips row 0.
                        HoldHistSort(TradeDataManager.StockHKEX.ChiCangDataList, bondCodeList);
                    }
                    // Binding happens even when no order file exists, and the list then keeps the
                    // order it already has.
                    dataGrid_HoldStockHK.DataSource = TradeDataManager.StockHKEX.ChiCangDataList;

                    if (File.Exists(holdConfigFilePath_AM))
                    {
                        string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_AM);
                        // The US list is sorted from index 0, matching the US handlers' saves,
                        // which include row 0.
                        HoldHistSort(TradeDataManager.StockNASD.ChiCangDataList, bondCodeList, true);
                    }
                    dataGrid_HoldStockAM.DataSource = TradeDataManager.StockNASD.ChiCangDataList;
                }
                // Korean holdings are bound by their own flag, as the Korean tab is kept by it.
                if(GlobalValues.CanUseStockKRXFlag)
                {
                    if (File.Exists(holdConfigFilePath_KRX))
                    {
                        string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_KRX);
                        HoldHistSort(TradeDataManager.StockKRX.ChiCangDataList, bondCodeList, true);
                    }
                    dataGrid_HoldStockKRX.DataSource = TradeDataManager.StockKRX.ChiCangDataList;
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    if (File.Exists(holdConfigFilePath_StockCN))
                    {
                        string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_StockCN);
                        HoldHistSort(GlobalValues.ChiCangDetailDataListStockCN, bondCodeList, true);
                    }
                    dataGrid_HoldStockCN.DataSource = GlobalValues.ChiCangDetailDataListStockCN;
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    if (File.Exists(holdConfigFilePath_SpotGold))
                    {
                        string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_SpotGold);
                        HoldHistSort(GlobalValues.ChiCangDetailDataListSpot, bondCodeList, true);
                    }
                    dataGrid_HoldSpotGold.DataSource = GlobalValues.ChiCangDetailDataListSpot;
                }
                BindHoldHist_Futures();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the saved futures order, binds GlobalValues.ChiCangDataList to the futures
        /// grid, then calls UpdatePLOrderCount and BindHoldCodeList once the binding is in place.
        /// It is public, so it can be called again apart from BindHoldList.
        /// </summary>
        public void BindHoldHist_Futures()
        {
            try
            {
                if (File.Exists(holdConfigFilePath_Futures))
                {
                    string[] bondCodeList = GlobalFunctions.getFileContent(holdConfigFilePath_Futures);
                    HoldHistSort(GlobalValues.ChiCangDataList, bondCodeList, true);
                }
                dataGrid_HoldFutures.DataSource = GlobalValues.ChiCangDataList;
                UpdatePLOrderCount();
                BindHoldCodeList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 持仓记录自定义排序
        /// </summary>
        /// <param name="holdList"></param>
        /// <param name="selfdefineList"></param>
        private void HoldHistSort(BindingList<HoldInfoDispStockHK> holdList, string[] selfdefineList, bool sortFirstLine = false)
        {
            try
            {
                if (holdList == null || selfdefineList == null)
                    return;
                // firstIndex marks the next slot to fill with a listed code, and everything before
                // it is already in saved order. Starting at 1 leaves row 0 untouched.
                int firstIndex = sortFirstLine ? 0 : 1;
                // Codes are taken in file order, and each found row is swapped into firstIndex.
                // For example, with rows [X, A, B, C], start 1 and file lines C then A: C is found
                // at 3 and swapped with A at 1, giving [X, C, B, A]. A is then found at 3 and
                // swapped with B at 2, giving [X, C, A, B]. Rows not named in the file end up
                // after the named ones, in whatever order the swaps leave them.
                for (int i = 0, len = selfdefineList.Length; i < len; i++)
                {
                    string CommodityNo = selfdefineList[i];
                    for (int j = firstIndex, len2 = holdList.Count; j < len2; j++)
                    {
                        // A code from the file that matches no row is skipped without moving
                        // firstIndex.
                        if (holdList[j].FCommodityNo == CommodityNo)
                        {
                            // A match that is already in place only advances firstIndex, since no
                            // swap is needed.
                            if (firstIndex == j)
                                firstIndex++;
                            else
                            {
                                HoldInfoDispStockHK data = holdList[j];
                                if (firstIndex < holdList.Count)
                                {
                                    holdList[j] = holdList[firstIndex];
                                    holdList[firstIndex++] = data;
                                }
                            }
                            // Only the first row with this code is moved; a later row with the
                            // same code stays where it is unless another line of the file names
                            // that code again.
                            break;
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
        /// 持仓记录自定义排序
        /// </summary>
        /// <param name="holdList"></param>
        /// <param name="selfdefineList"></param>
        private void HoldHistSort(BindingList<ChiCangInfo> holdList, string[] selfdefineList, bool sortFirstLine = false)
        {
            // Futures version. It matches on code, and the scan runs from firstIndex without stopping, so
            // every row with that code is handled in one pass.
            try
            {
                if (holdList == null || selfdefineList == null)
                    return;
                int firstIndex = sortFirstLine ? 0 : 1;
                for (int i = 0, len = selfdefineList.Length; i < len; i++)
                {
                    string CommodityNo = selfdefineList[i];
                    // Example with start 0 and the single code A over [A, B, A, C, A]: the A at 0
                    // only advances firstIndex to 1; the A at 2 swaps with B at 1, giving [A, A,
                    // B, C, A]; the A at 4 swaps with B at 2, giving [A, A, A, C, B]. The row
                    // moved out of firstIndex is one the scan already found not to match, and it
                    // lands at j, which the scan has passed.
                    for (int j = firstIndex, len2 = holdList.Count; j < len2; j++)
                    {
                        if (holdList[j].code == CommodityNo)
                        {
                            if (firstIndex == j)
                            {
                                firstIndex++;
                            }
                            else if (firstIndex < holdList.Count)
                            {
                                ChiCangInfo data = holdList[j];
                                holdList[j] = holdList[firstIndex];
                                holdList[firstIndex++] = data;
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
        /// Forwards a menu click to the InfoHandler subscriber, wrapping the clicked sender in an
        /// InfoData of type Common_SwitchSynchroForm; with no subscriber the click is ignored.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler == null)
                return;
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            this.InfoHandler(this, new InfoEvent(infoData));
        }

        /// <summary>
        /// 获取可交易的价格
        /// </summary>
        /// <param name="buySaleDirect"></param>
        /// <param name="cstockInfo"></param>
        /// <returns></returns>
        private string GetCanTradePrice(string buySaleDirect, BaseLib.StockInfo cstockInfo)
        {
            try
            {
                // Picks the opposite side's price: a buy uses salePrice and a sale uses buyPrice,
                // both passed through getMarketHideData. Each side accepts either the
                // hold-direction or the trade-direction constant, so holding rows and order
                // directions can both be passed.
                string price = "";
                //卖出时取买1价   买入时取卖1价   没有对手价格时取最新价(买入持仓)
                if (buySaleDirect == GlobalConstants.HOLD_DIRECTORY_BUY || buySaleDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                    price = GlobalFunctions.getMarketHideData(cstockInfo.salePrice);
                else if (buySaleDirect == GlobalConstants.HOLD_DIRECTORY_SALE || buySaleDirect == GlobalConstants.TRADE_BUYSALE_SALE)
                    price = GlobalFunctions.getMarketHideData(cstockInfo.buyPrice);

                // A counter price that parses to zero falls back to currPrice, also passed through
                // getMarketHideData; that fallback value is returned without its own zero check.
                if (GlobalFunctions.PaseDecimal(price) == 0)
                    return GlobalFunctions.getMarketHideData(cstockInfo.currPrice);
                else
                    return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any failure is logged and returns the text "0", so callers get a number-like
                // string instead of an exception.
                return "0";
            }
        }

        /// <summary>
        /// Compares two directions after normalizing each one, so a trade-direction constant and a
        /// hold-direction constant for the same side count as equal. An unrecognized value becomes
        /// "-1" for the first argument and "-2" for the second. These differ from each other and
        /// from "1" and "2", so any unrecognized input makes the result false.
        /// </summary>
        private Boolean IsSameBuySaleDirection(string direction1, string direction2)
        {
            try
            {
                if (direction1 == GlobalConstants.TRADE_BUYSALE_BUY || direction1 == GlobalConstants.HOLD_DIRECTORY_BUY)
                    direction1 = "1";
                else if (direction1 == GlobalConstants.TRADE_BUYSALE_SALE || direction1 == GlobalConstants.HOLD_DIRECTORY_SALE)
                    direction1 = "2";
                else
                    direction1 = "-1";

                if (direction2 == GlobalConstants.TRADE_BUYSALE_BUY || direction2 == GlobalConstants.HOLD_DIRECTORY_BUY)
                    direction2 = "1";
                else if (direction2 == GlobalConstants.TRADE_BUYSALE_SALE || direction2 == GlobalConstants.HOLD_DIRECTORY_SALE)
                    direction2 = "2";
                else
                    direction2 = "-2";
                return direction1 == direction2;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

    }
}
