/*
 * Event handlers for the order query form. The move buttons reorder the selected holding row: they
 * edit the backing list for the current StockType, pass the grid and that market's file path to
 * SaveHoldList, then re-select a row. Other buttons pick a layout through ShowSubView, or send an
 * InfoEvent through InfoHandler. Menu, tab and resize handlers keep SearchType, StockType and tab
 * heights in line with the controls. Two flags, isTabControlChanging and isSizeChangingByCustom,
 * suppress the tab and sub-panel handlers while set. Cell clicks hand the clicked row to
 * DoDgvClick.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using ZDEnum = BaseLib.DraraVio;
using BaseLib.Bean;
using BaseLib.DraraVio;
using TelnoRio.Common;

using static VelnoVik.search.FormSearchHold;

namespace VelnoVik.search
{
    /// <summary>
    /// 查询窗体双Tab使用
    /// </summary>
    public partial class FormSearchOrderAll : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 持仓 上移/下移/置顶/置底

        /// <summary>
        /// Moves the selected holding one place down by swapping it with the next entry in the list
        /// for the current StockType. For example, with index 2 in a five-row grid, entries 2 and 3
        /// trade places and grid row 3 ends up selected.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 下移一条操作");
                // With no selected row this indexer throws instead of returning null, and the
                // catch at the end of the method logs it.
                DataGridViewRow dr = dgvOrder.SelectedRows[0];
                if (dr == null)
                {
                    return;
                }

                // The grid row index is used directly as the list index in every branch, so the
                // grid rows must be in the same order as the backing list.
                int index = dr.Index;
                // The last row has no successor to swap with, so it stays where it is.
                if (index == dgvOrder.RowCount - 1)
                {
                    return;
                }

                // For the HK list, row 0 is never moved. btnTop_Click likewise inserts HK rows at
                // position 1, so HK entry 0 keeps its place.
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK && index == 0)
                {
                    return;
                }

                // If StockType matches none of the branches, no list is changed and this path
                // stays empty when it reaches SaveHoldList.
                string tmpFilePath = string.Empty;
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK)
                {
                    // The value is held in a local before the overwrite; otherwise both slots
                    // would end up holding the entry from index + 1.
                    HoldInfoDispStockHK info = TradeDataManager.StockHKEX.ChiCangDataList[index];
                    TradeDataManager.StockHKEX.ChiCangDataList[index] = TradeDataManager.StockHKEX.ChiCangDataList[index + 1];
                    TradeDataManager.StockHKEX.ChiCangDataList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_HK;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_AM)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockNASD.ChiCangDataList[index];
                    TradeDataManager.StockNASD.ChiCangDataList[index] = TradeDataManager.StockNASD.ChiCangDataList[index + 1];
                    TradeDataManager.StockNASD.ChiCangDataList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_AM;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_KR)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockKRX.ChiCangDataList[index];
                    TradeDataManager.StockKRX.ChiCangDataList[index] = TradeDataManager.StockKRX.ChiCangDataList[index + 1];
                    TradeDataManager.StockKRX.ChiCangDataList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_KRX;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_SGQ)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockSGXQ.ChiCangDataList[index];
                    TradeDataManager.StockSGXQ.ChiCangDataList[index] = TradeDataManager.StockSGXQ.ChiCangDataList[index + 1];
                    TradeDataManager.StockSGXQ.ChiCangDataList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_SGQ;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_ASX)
                {
                    // A local alias for the same ASX list; the swap works on it in place.
                    BindingCollection<HoldInfoDispStockHK> holdIBAusList = TradeDataManager.StockASX.ChiCangDataList;
                    HoldInfoDispStockHK info = holdIBAusList[index];
                    holdIBAusList[index] = holdIBAusList[index + 1];
                    holdIBAusList[index + 1] = info;

                    tmpFilePath = TradeDataManager.StockASX.holdConfigFilePath;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE)
                {
                    ChiCangInfo info = GlobalValues.ChiCangDataList[index];
                    GlobalValues.ChiCangDataList[index] = GlobalValues.ChiCangDataList[index + 1];
                    GlobalValues.ChiCangDataList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_Futures;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_INE)
                {
                    // On top of the last-row check above, the second-to-last INE row is also not
                    // moved down, so the final INE entry is never displaced by this button.
                    if (index == dgvOrder.RowCount - 2)
                    {
                        return;
                    }

                    HoldInfoInner info = GlobalValues.ChiCangDataListIne[index];
                    GlobalValues.ChiCangDataListIne[index] = GlobalValues.ChiCangDataListIne[index + 1];
                    GlobalValues.ChiCangDataListIne[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_FuturesINE;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_CN)
                {
                    HoldInfoInner info = GlobalValues.ChiCangDataCNList[index];
                    GlobalValues.ChiCangDataCNList[index] = GlobalValues.ChiCangDataCNList[index + 1];
                    GlobalValues.ChiCangDataCNList[index + 1] = info;

                    tmpFilePath = holdConfigFilePath_FuturesCN;
                }

                // Saving happens only after the list is reordered, so the saved order and the grid
                // are taken from the new layout.
                SaveHoldList(dgvOrder, tmpFilePath,true);
                // The selection follows the moved entry to its new row.
                dgvOrder.Rows[index + 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected holding to the top by removing it and reinserting it at position
        /// shift. For example, on the FUTURE list with index 3, entry 3 goes to 0 and entries 0 to
        /// 2 move to 1 to 3.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 移到顶部操作");
                DataGridViewRow dr = dgvOrder.SelectedRows[0];
                if (dr == null)
                {
                    return;
                }

                int index = dr.Index;
                // Row 0 is already at the top; this check also covers the index == 0 test that
                // follows.
                if (index < 1)
                {
                    return;
                }
                if (index == 0)
                {
                    return;
                }

                // HK rows are inserted at position 1 rather than 0, so HK entry 0 keeps its place.
                // Selecting HK row 1 therefore removes and reinserts it at the same spot.
                int shift = 0;
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK)
                {
                    shift = 1;
                }

                string tmpFilePath = string.Empty;
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK)
                {
                    // The entry is read before the lock; RemoveAt and Insert then run together
                    // under a lock on the list object.
                    HoldInfoDispStockHK info = TradeDataManager.StockHKEX.ChiCangDataList[index];

                    // Code that locks the same list object cannot run between RemoveAt and Insert,
                    // so it never sees the entry removed but not yet reinserted.
                    lock (TradeDataManager.StockHKEX.ChiCangDataList)
                    {
                        TradeDataManager.StockHKEX.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockHKEX.ChiCangDataList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_HK;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_AM)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockNASD.ChiCangDataList[index];

                    lock (TradeDataManager.StockNASD.ChiCangDataList)
                    {
                        TradeDataManager.StockNASD.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockNASD.ChiCangDataList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_AM;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_SGQ)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockSGXQ.ChiCangDataList[index];

                    lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                    {
                        TradeDataManager.StockSGXQ.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockSGXQ.ChiCangDataList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_SGQ;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_KR)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockKRX.ChiCangDataList[index];

                    lock (TradeDataManager.StockKRX.ChiCangDataList)
                    {
                        TradeDataManager.StockKRX.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockKRX.ChiCangDataList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_KRX;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_ASX)
                {
                    BindingCollection<HoldInfoDispStockHK> holdIBAusList = TradeDataManager.StockASX.ChiCangDataList;
                    HoldInfoDispStockHK info = holdIBAusList[index];

                    lock (holdIBAusList)
                    {
                        holdIBAusList.RemoveAt(index);
                        holdIBAusList.Insert(shift, info);
                    }

                    tmpFilePath = TradeDataManager.StockASX.holdConfigFilePath;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE)
                {
                    ChiCangInfo info = GlobalValues.ChiCangDataList[index];

                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.RemoveAt(index);
                        GlobalValues.ChiCangDataList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_Futures;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_INE)
                {
                    // For INE, the last row is never moved to the top.
                    if (index == dgvOrder.RowCount - 1)
                    {
                        return;
                    }

                    HoldInfoInner info = GlobalValues.ChiCangDataListIne[index];

                    lock (GlobalValues.ChiCangDataListIne)
                    {
                        GlobalValues.ChiCangDataListIne.RemoveAt(index);
                        GlobalValues.ChiCangDataListIne.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_FuturesINE;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_CN)
                {
                    HoldInfoInner info = GlobalValues.ChiCangDataCNList[index];

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.RemoveAt(index);
                        GlobalValues.ChiCangDataCNList.Insert(shift, info);
                    }

                    tmpFilePath = holdConfigFilePath_FuturesCN;
                }

                // The list is saved with the selected entry already moved, then grid row shift is
                // selected, which is where the entry was inserted.
                SaveHoldList(dgvOrder, tmpFilePath,true);
                dgvOrder.Rows[shift].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected holding to the bottom by removing it and reinserting it at the old
        /// Count - 1. Once one entry is removed, that index is the end of the list.
        /// </summary>
        private void btnBottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 移到底部操作");
                DataGridViewRow dr = dgvOrder.SelectedRows[0];
                if (dr == null)
                {
                    return;
                }

                int index = dr.Index;
                if (index == dgvOrder.RowCount - 1)
                {
                    return;
                }

                // As in the other move handlers, HK row 0 is never moved.
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK && index == 0)
                {
                    return;
                }

                string tmpFilePath = string.Empty;
                if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_HK)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockHKEX.ChiCangDataList[index];
                    // bottom is computed before RemoveAt. For example, with 5 entries and index 1,
                    // bottom is 4; after the removal 4 entries remain, and Insert(4) appends the
                    // entry as the new last one.
                    int bottom = TradeDataManager.StockHKEX.ChiCangDataList.Count - 1;

                    lock (TradeDataManager.StockHKEX.ChiCangDataList)
                    {
                        TradeDataManager.StockHKEX.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockHKEX.ChiCangDataList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_HK;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_AM)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockNASD.ChiCangDataList[index];
                    int bottom = TradeDataManager.StockNASD.ChiCangDataList.Count - 1;

                    lock (TradeDataManager.StockNASD.ChiCangDataList)
                    {
                        TradeDataManager.StockNASD.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockNASD.ChiCangDataList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_AM;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_KR)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockKRX.ChiCangDataList[index];
                    int bottom = TradeDataManager.StockKRX.ChiCangDataList.Count - 1;

                    lock (TradeDataManager.StockKRX.ChiCangDataList)
                    {
                        TradeDataManager.StockKRX.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockKRX.ChiCangDataList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_KRX;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_SGQ)
                {
                    HoldInfoDispStockHK info = TradeDataManager.StockSGXQ.ChiCangDataList[index];
                    int bottom = TradeDataManager.StockSGXQ.ChiCangDataList.Count - 1;

                    lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                    {
                        TradeDataManager.StockSGXQ.ChiCangDataList.RemoveAt(index);
                        TradeDataManager.StockSGXQ.ChiCangDataList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_SGQ;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.STOCK_ASX)
                {
                    BindingCollection<HoldInfoDispStockHK> holdIBAustList = TradeDataManager.StockASX.ChiCangDataList;
                    HoldInfoDispStockHK info = holdIBAustList[index];
                    int bottom = holdIBAustList.Count - 1;

                    lock (holdIBAustList)
                    {
                        holdIBAustList.RemoveAt(index);
                        holdIBAustList.Insert(bottom, info);
                    }

                    tmpFilePath = TradeDataManager.StockASX.holdConfigFilePath;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE)
                {
                    ChiCangInfo info = GlobalValues.ChiCangDataList[index];
                    int bottom = GlobalValues.ChiCangDataList.Count - 1;

                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.RemoveAt(index);
                        GlobalValues.ChiCangDataList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_Futures;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_INE)
                {
                    HoldInfoInner info = GlobalValues.ChiCangDataListIne[index];
                    // INE uses Count - 2, so the moved entry lands just before the current last
                    // entry, which stays last. With 6 entries and index 1, bottom is 4 and the
                    // entry ends at 4 with the old last entry at 5.
                    int bottom = GlobalValues.ChiCangDataListIne.Count - 2;

                    lock (GlobalValues.ChiCangDataListIne)
                    {
                        GlobalValues.ChiCangDataListIne.RemoveAt(index);
                        GlobalValues.ChiCangDataListIne.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_FuturesINE;
                }
                else if (StockType == ZDEnum.ZDEnumCls.StockType.FUTURE_CN)
                {
                    HoldInfoInner info = GlobalValues.ChiCangDataCNList[index];
                    int bottom = GlobalValues.ChiCangDataCNList.Count - 1;

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.RemoveAt(index);
                        GlobalValues.ChiCangDataCNList.Insert(bottom, info);
                    }

                    tmpFilePath = holdConfigFilePath_FuturesCN;
                }

                // Saves the reordered list to the path chosen above. Afterwards row 0 is selected,
                // not the moved row.
                SaveHoldList(dgvOrder, tmpFilePath,true);
                dgvOrder.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 挂单、成交 按钮/资金 按钮

        /// <summary>
        /// Each of these five layout buttons logs the operation and calls ShowSubView with a fixed
        /// pair. Order and account show HideSubView, order plus fills shows FilledInSub, order plus
        /// hold shows HoldInSub, and account plus hold shows HoldInSub with the Account search
        /// type.
        /// </summary>
        private void btnShowRestingOrder_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体显示挂单按钮操作");

            ShowSubView(ViewType.HideSubView, ZDEnum.ZDEnumCls.SearchType.Guadan);
        }

        private void btnShowRestingFill_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体显示挂单/成交按钮操作");

            ShowSubView(ViewType.FilledInSub, ZDEnum.ZDEnumCls.SearchType.Guadan);
        }

        private void btnShowRestingHold_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体显示挂单/资金按钮操作");

            ShowSubView(ViewType.HoldInSub, ZDEnum.ZDEnumCls.SearchType.Guadan);
        }

        private void btnAccountOnly_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体显示资金按钮操作");

            ShowSubView(ViewType.HideSubView, ZDEnum.ZDEnumCls.SearchType.Account);
        }

        private void btnAccountAndHold_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("查询窗体显示资金/持仓按钮操作");

            ShowSubView(ViewType.HoldInSub, ZDEnum.ZDEnumCls.SearchType.Account);
        }

        /// <summary>
        /// Unlike the other buttons, this one logs nothing. It builds an InfoData of type
        /// HoldList_Send_HoldInfo and raises it through InfoHandler with this form as the sender.
        /// </summary>
        private void btnHoldInfoAll_Click(object sender, EventArgs e)
        {
            InfoData info = new InfoData();
            info.InfoType = InfoType.HoldList_Send_HoldInfo;
            InfoHandler(this, new InfoEvent(info));
        }

        #endregion

        #region 委托查询按钮

        /// <summary>
        /// 左上委托查询按钮 菜单项改变响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZDSearchMenu_Changed(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("委托查询窗体菜单项点击操作");

            // Copies the menu's current selection into the form's SearchType property.
            this.SearchType = zdSearchMenu1.SearchType;
        }

        #endregion

        #region 现货窗体TAB切换

        /// <summary>
        /// 证券窗体TAB切换响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_OrderSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体Tab切换操作");

                // While isTabControlChanging is set, tab changes do not alter StockType and do not
                // trigger SynchroForm.
                if (isTabControlChanging)
                {
                    return;
                }

                // The selected tab decides StockType, which picks the list and file path used by
                // the move buttons. SynchroForm is called only after StockType has been updated.
                this.StockType = (ZDEnum.ZDEnumCls.StockType)getSelectTabType();

                // 同步
                SynchroForm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 查询窗体子 Panel Size变化

        private void pnlSubView_SizeChanged(object sender, EventArgs e)
        {
            // While isSizeChangingByCustom is set, a size change of the sub panel leaves the tab
            // control and sort buttons as they are.
            if (isSizeChangingByCustom)
            {
                return;
            }

            // The tab control is sized to the panel height plus its tab header height plus 2. For
            // example, a 200-pixel panel with 21-pixel tabs gives a height of 223.
            tabCtrl_Sub.Height = pnlSubView.Height + tabCtrl_Sub.ItemSize.Height + 2;
            // After the resize, the stock tabs and sort buttons are laid out again for the current
            // SearchType and StockType.
            this.SetStockTabAndPnlSortBtnBySearchTypeAndStockType(this.SearchType, this.StockType);
        }

        #endregion

        #region 查询窗体主 Panel Size变化

        private void pnlMainView_SizeChanged(object sender, EventArgs e)
        {
            // Same sizing rule as the sub panel, with no guard flag: panel height + header height
            // + 2.
            tabCtrl_Main.Height = pnlMainView.Height + tabCtrl_Main.ItemSize.Height + 2;
        }

        #endregion

        #region DataGridView 单/双击事件
        /// <summary>
        /// 用于点击一条委托双击响应函数
        /// ( 一笔委托 流水的单击 和 双击 事件 ）
        /// </summary>
        private void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体单击一条委托数据操作");
                // A RowIndex below 0 means the header row was clicked, and no record is passed on.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // If sender is not a DoubleBufferDataGridView, dgv is null and the next line
                // throws; the catch below logs the exception.
                BaseLib.DoubleBufferDataGridView dgv = sender as BaseLib.DoubleBufferDataGridView;
                // The row is passed on only when the grid has some row selected. The row handed
                // over is the clicked row, not the selected one.
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    DataGridViewRow DgvRow = dgv.Rows[e.RowIndex];

                    this.DoDgvClick(DgvRow, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 用于点击一条委托双击响应函数
        /// ( 带撤/价格 的 window 双击事件 ）
        /// </summary>
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条委托数据操作");
                BaseLib.DoubleBufferDataGridView dgv = sender as BaseLib.DoubleBufferDataGridView;
                // The row index is range-checked against the grid's rows before indexing, so a
                // stale or header index is ignored.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    DataGridViewRow DgvRow = dgv.Rows[e.RowIndex];

                    // The true argument marks this as a double click, whereas the single-click
                    // handler passes false to the same DoDgvClick.
                    this.DoDgvClick(DgvRow, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
