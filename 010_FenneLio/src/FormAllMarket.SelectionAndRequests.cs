/*
 * Keeps the quote grids in step with the selected contract and batches quote requests. Refreshing
 * the visible rows switches updates on for rows in the scroll window (plus one row on each side)
 * and off for rows in the previous window, then only sets needRequestMarket. A form timer checks
 * that flag on each tick and sends one request, so many refresh calls within one interval produce
 * a single send. Selecting a contract searches the current exchange's list first, then the
 * self-chosen tabs, then every exchange list of the market type, switching tab before selecting
 * the row. Holdings responses rebuild the "HoldStock" entry of the shared self list on the UI
 * thread, and GetCurrentDataGridInfo/GetCurrentDataGridInfoLst map MarketType and Exchange to the
 * global lists these methods read.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib.DraraVio;
using BaseLib.TelnoRio.Controls;
using CommonFunction;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using CommonClassLib;
namespace FenneLio
{
    public partial class FormAllMarket : FenneLio.FormMarket.FormMarketBaseForm, BaseLib.FormInterface
    {
        #region private void RefreshMarketTabDisplayRows()
        /// <summary>
        /// 刷新当前选项卡中可现实行情的行
        /// </summary>
        private void RefreshMarketTabDisplayRows()
        {
            // The finally block sets startReceiveMarketDataFlag back to true on every path,
            // including the early return when there is no grid and any logged exception, so
            // incoming quotes are never left switched off.
            try
            {
                // Without a grid for the current market there is no scroll window to measure, so
                // nothing is refreshed or requested.
                DataGridView dgv = this.GetCurDgvByMarket();
                if (dgv == null)
                {
                    return;
                }
                //当前交易所行情数据
                DataGridInfo dataGridInfo = this.GetCurrentDataGridInfo();
                if (dataGridInfo != null)
                {
                    //Tab切换的时候，会造成行情行选中
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // The first visible row comes from the pixel scroll offset divided by the
                    // fixed row height. For example, an offset of 250 with a row height of 25
                    // gives row 10. This only holds while every row has that height.
                    int startBeginIdx = dgv.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    // DisplayedRowCount(true) counts partially shown rows too, so 20 displayed
                    // rows starting at row 10 give an end index of 30.
                    int startEndIdx = startBeginIdx + dgv.DisplayedRowCount(true);
                    // This is the last valid row index, not a count. With 50 rows it is 49.
                    int totalRowsCount = dgv.RowCount - 1;
                    // The window is widened by one row on each side so rows just outside the view
                    // also receive fresh quotes. With 50 rows, the range 10..30 becomes 9..31.
                    if (startBeginIdx > 0)
                    {
                        startBeginIdx = startBeginIdx - 1;
                    }
                    if (startEndIdx < totalRowsCount)
                    {
                        startEndIdx = startEndIdx + 1;
                    }
                    else if (startEndIdx > totalRowsCount)
                    {
                        startEndIdx = totalRowsCount;
                    }
                    // This loop walks the window stored by the previous call, with an exclusive
                    // upper bound, and switches updates off for those rows.
                    for (int i = dataGridInfo.oldBeginRow; i < dataGridInfo.oldEndRow; i++)
                    {
                        // Stored indices can lie outside the current collection, for example after
                        // the list has shrunk, so out-of-range indices are skipped rather than
                        // allowed to throw.
                        if (i < 0 || dataGridInfo.StockDataCollection.Count <= i)
                        {
                            continue;
                        }

                        // The previously selected row keeps receiving updates even after it
                        // scrolls out of view. Every other row of the old window stops updating.
                        if (dataGridInfo.oldSelectedRow < 0 || dataGridInfo.oldSelectedRow != i)//非选中行取消行情更新
                        {
                            dataGridInfo.StockDataCollection[i].needFreshFlag = false;
                        }
                    }

                    // The new window is inclusive of both ends. Rows that appear in both windows
                    // are first switched off above and then switched back on here.
                    for (int i = startBeginIdx; i <= startEndIdx; i++)
                    {
                        if (i < 0 || dataGridInfo.StockDataCollection.Count <= i)
                        {
                            continue;
                        }

                        // Cached quote data is only applied when a row already holds some. The
                        // refresh flag is set either way, so later quotes for the row are still
                        // shown.
                        if (dataGridInfo.StockDataCollection[i].MarketData != null)
                        {
                            dataGridInfo.StockDataCollection[i].updateMarketData();
                        }
                        dataGridInfo.StockDataCollection[i].needFreshFlag = true;//开启行情更新
                    }

                    // The new window is stored so that the next call can switch exactly these rows
                    // off again.
                    dataGridInfo.oldBeginRow = startBeginIdx;
                    dataGridInfo.oldEndRow = startEndIdx;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + dataGridInfo.oldBeginRow + ";结束行" + dataGridInfo.oldEndRow
                            + ";总行数：" + dataGridInfo.StockDataCollection.Count + ";交易所：" + dataGridInfo.exchangeNo);
                    // This only raises the request flag. The message itself goes out on the next
                    // tick of timer_RequestMarket.
                    sendMarketDataRequestMessage();
                }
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



        #region private void SelectStockInForm()
        /// <summary>
        /// 在查看行情界面，选中相同的合约
        /// </summary>
        private void SelectStockInForm()
        {
            try
            {
                // The globally selected contract is the target. If nothing is selected, there is
                // nothing to match.
                StockInfo stkInfo = BaseForm.handler.CurrSelectedStockInfo;
                if (stkInfo == null)
                {
                    return;
                }
                //先在当前交易所数据中查找合约
                bool foundFlag = false;

                ZDGridBase dgv = this.GetCurDgvByMarket();
                DataGridInfo dataGridInfo = this.GetCurrentDataGridInfo();
                if (dataGridInfo != null)
                {
                    // A row matches when its code equals the target, when it is a main-contract
                    // row whose reference contract has the target code, or when its MainStockInfo
                    // has the target code. This lets a specific contract locate its main-contract
                    // row and the reverse.
                    StockInfo findItem = dataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stkInfo.code || (p.IsMain && p.MainReferenceStockInfo.code == stkInfo.code) || p.MainStockInfo != null && p.MainStockInfo.code == stkInfo.code);

                    if (findItem != null)
                    {
                        foundFlag = SelectStockInDgv(dgv, findItem);
                    }
                }
                // A hit in the current exchange ends the search, so the tab the user is looking at
                // stays selected.
                if (foundFlag)
                {
                    return;
                }
                //然后在自选交易所中查找合约
                selfTabList = GetSelfTabList();
                foreach (string tabName in selfTabList)
                {
                    string exchangeCode = "";
                    // Two localized tab titles map to the fixed keys "BrowsingHistory" and
                    // "HoldStock". Any other tab title is used directly as the exchangeNo key in
                    // hangqingSelfInfoList.
                    if (tabName == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))
                    {
                        exchangeCode = "BrowsingHistory";
                    }
                    else if (tabName == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold"))
                    {
                        exchangeCode = "HoldStock";
                    }
                    else
                    {
                        exchangeCode = tabName;
                    }

                    DataGridInfo dataGridInfoLocal = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                    if (dataGridInfoLocal != null)
                    {
                        StockInfo findItem = dataGridInfoLocal.StockDataCollection.FirstOrDefault(p => p.code == stkInfo.code || (p.IsMain && p.MainReferenceStockInfo.code == stkInfo.code) || p.MainStockInfo != null && p.MainStockInfo.code == stkInfo.code);
                        if (findItem != null)
                        {
                            // The first self tab that holds the contract wins. The form switches
                            // to the self market and selects that tab before selecting the row in
                            // dgvSM, and the loop stops here even if the row selection fails.
                            this.MarketType = ZDEnumCls.MarketType.MarketSelf;
                            int tabIdx = GetTabIdxByExchange(tabSM, exchangeCode);
                            if (tabIdx != -1)
                            {
                                tabSM.SelectedTabPageIndex = tabIdx;
                            }
                            foundFlag = SelectStockInDgv(dgvSM, findItem);
                            break;
                        }
                    }
                }

                //主力切换以后当前交易所可能不对，再在所有的市场里查找
                if (foundFlag)
                {
                    return;
                }
                // Last resort: market and exchange are set from the contract itself, because after
                // a main-contract switch the current exchange may not hold it. Contracts with
                // productType "O" are handed to ZDOptionInfo, and all others go to
                // SelectContractByStockInfo.
                this.SetMarketAndExchange(stkInfo);
                if (stkInfo.productType == "O")
                {
                    ZDOptionInfo.SelStockInfo(stkInfo);
                }
                else
                {
                    SelectContractByStockInfo(stkInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private bool SelectContractByStockInfo(StockInfo stock)
        /// <summary>
        /// 根据行情合约信息选中
        /// </summary>
        /// <param name="stock"></param>
        private bool SelectContractByStockInfo(StockInfo stock)
        {
            try
            {
                // While data is loading, the method reports success without selecting anything, so
                // callers do not fall back to another search.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return true;
                }
                ZDGridBase dgv = this.GetCurDgvByMarket();
                // If the grid's selected row is already bound to this exact object (reference
                // equality), no tab or row change is made.
                if (dgv.SelectedRows.Count > 0)
                {//已经是当前交易所的合约就不用切换交易所了
                    StockInfo stkInfo = dgv.SelectedRows[0].DataBoundItem as StockInfo;
                    if (stkInfo != null && stkInfo == stock)
                    {
                        return true;
                    }
                }

                // This is a re-entry guard. A call made while a selection is in progress returns
                // true at once. The flag is cleared again both on the normal return and in the
                // catch block.
                if (onDocingSelectHangQingRowFlag)
                {
                    return true;
                }
                onDocingSelectHangQingRowFlag = true;
                bool foundFlag = false;
                // The list of all exchanges for the current market type is used for the fallback
                // search below.
                List<DataGridInfo> lst = this.GetCurrentDataGridInfoLst();

                DataGridInfo dataGridInfo = this.GetCurrentDataGridInfo();
                if (dataGridInfo != null)
                {
                    StockInfo findItem = dataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code || (p.IsMain && p.MainReferenceStockInfo.code == stock.code) || p.MainStockInfo != null && p.MainStockInfo.code == stock.code);
                    if (findItem != null)
                    {
                        foundFlag = SelectStockInDgv(dgv, findItem);
                    }
                }
                if (!foundFlag)
                {
                    //找不到则去其他交易所查找
                    ZDMenuItemControl tabCtrl = this.GetCurTabCtrlByMarket();
                    // Each exchange list is searched in order with the same matching rule. The
                    // first exchange that holds the contract has its tab selected and its row
                    // selected, and the search stops.
                    foreach (DataGridInfo oneDataGridInfo in lst)
                    {//各交易所分别查找
                        StockInfo findItem = oneDataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code || (p.IsMain && p.MainReferenceStockInfo.code == stock.code) || p.MainStockInfo != null && p.MainStockInfo.code == stock.code);
                        if (findItem != null)
                        {
                            int tabIdx = GetTabIdxByExchange(tabCtrl, oneDataGridInfo.exchangeNo);
                            if (tabIdx != -1)
                            {
                                tabCtrl.SelectedTabPageIndex = tabIdx;
                            }
                            foundFlag = SelectStockInDgv(dgv, findItem);
                            break;
                        }
                    }
                }
                onDocingSelectHangQingRowFlag = false;
                return foundFlag;
            }
            catch (Exception ex)
            {
                onDocingSelectHangQingRowFlag = false;
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region private void SelectCurrentStockInfo()
        /// <summary>
        /// 选中浏览历史中当前选中的行
        /// </summary>
        private void SelectCurrentStockInfo()
        {
            try
            {
                // This only acts while the self tab tagged "BrowsingHistory" is showing. Other
                // tabs keep whatever selection they have.
                if (tabSM.SelectedTabPage == null || tabSM.SelectedTabPage.Tag == null
                    || tabSM.SelectedTabPage.Tag.ToString() != "BrowsingHistory")
                {
                    return;
                }
                if (BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    return;
                }
                if (dgvSM == null || dgvSM.SelectedRows == null || dgvSM.SelectedRows.Count == 0)
                {
                    return;
                }
                StockInfo currSel = dgvSM.SelectedRows[0].DataBoundItem as StockInfo;
                // Reference comparison: if the history grid already has the current contract
                // selected, nothing changes.
                if (currSel == BaseForm.handler.CurrSelectedStockInfo)
                {
                    return;//相等则不需要选中浏览历史中的合约了
                }
                // Only the first history row is checked. When it holds the current contract, the
                // selection moves from the old row to it; otherwise the selection is left as it
                // is.
                if (dgvSM.Rows[0].DataBoundItem == BaseForm.handler.CurrSelectedStockInfo)
                {
                    dgvSM.SelectedRows[0].Selected = false;
                    dgvSM.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private bool SelectStockInDgv(ZDGridBase dgv, StockInfo stkInfo)
        /// <summary>
        /// 选择合约在当前Grid中的合约
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="stkInfo"></param>
        /// <returns></returns>
        private bool SelectStockInDgv(ZDGridBase dgv, StockInfo stkInfo)
        {
            try
            {
                // This is a linear scan that matches on code alone, and the first matching row
                // wins. Unlike the searches above, it does not apply the main-contract rule,
                // because callers pass the matched item itself.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    var di = row.DataBoundItem as StockInfo;
                    if (di.code == stkInfo.code)
                    {
                        //先设定当前行
                        dgv.CurrentCell = row.Cells[dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible).DisplayIndex];
                        row.Selected = true;
                        //显示到当前行
                        GlobalFunctions.displayDataGridRow(dgv, row.Index);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // False is returned when no row has the code or when an exception was logged.
            return false;
        }
        #endregion

        #region private void DoDgvClick(DataGridView dgv, DataGridViewRow row, int colIdx, bool isDbl = false)
        /// <summary>
        /// Grid双击事件
        /// </summary>
        /// <param name="dgv">Grid表格对象</param>
        /// <param name="row">当前行</param>
        /// <param name="colIdx">列索引</param>
        /// <param name="isDbl">是否双击</param>
        private void DoDgvClick(DataGridView dgv, DataGridViewRow row, int colIdx, bool isDbl = false)
        {
            try
            {
                StockInfo stkInfo = row.DataBoundItem as StockInfo;
                if (stkInfo != null)
                {
                    // The global selection is updated on every click on a contract row, including
                    // Ctrl or Shift clicks.
                    GlobalValues.currSelectedStockInfo = stkInfo;
                    //当前处理双击事件
                    if (stkInfo != null && !string.IsNullOrEmpty(stkInfo.code))
                    {
                        // This flag and the buy/sale side are set for every click on a row that
                        // has a code, whether or not isDbl is true.
                        GlobalValues.currMouseDoubleClickFlag = true;
                        string colName = dgv.Columns[colIdx].Name;
                        // The clicked column chooses the side: buy columns give 1 and sale columns
                        // give 2. For example, a click on "saleNumber" sets 2, and a click on any
                        // other column sets 0.
                        if (colName == "buyPrice" || colName == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (colName == "salePrice" || colName == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                    }

                    bool holdKeyFlag = false;
                    // While Ctrl or Shift is held, the user is multi-selecting, so
                    // SynchroStockInfo is skipped and other views are not moved on each extra row.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control || (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        //处于“按下Ctrl键或SHift键多选”状态下
                        holdKeyFlag = true;
                    }
                    if (!holdKeyFlag)
                    {
                        SynchroStockInfo();
                    }
                }
                //双击还要打分时图
                if (isDbl && GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) == "1")
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    ExecSynchro(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private void ClearRowSelection()
        /// <summary>
        /// 清除表格选择行
        /// </summary>
        private void ClearRowSelection()
        {
            // Only the browsing-history grid of the self market is cleared. All other grids keep
            // their selection.
            if (MarketType == ZDEnumCls.MarketType.MarketSelf && Exchange == "BrowsingHistory")
            {
                dgvSM.ClearSelection();
            }
        }
        #endregion

        #region 处理应答事件 private void RstHoldInfo(TradeType tradeType)
        /// <summary>
        /// Calls from another thread are marshalled with Invoke, which waits until the UI thread
        /// has run the same method. This makes every change to the bound collection happen on the
        /// UI thread.
        /// </summary>
        private void RstHoldInfo(TradeType tradeType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate
                {
                    RstHoldInfo(tradeType);
                }));
                return;
            }
            //根据交易类型设置持仓中交易所的HoldInfo
            DataGridInfo dGInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == "HoldStock");
            if (dGInfo == null)
            {
                dGInfo = new DataGridInfo();
                dGInfo.exchangeNo = "HoldStock";
                GlobalValues.hangqingSelfInfoList.Add(dGInfo);
            }
            // All trade types write into this one bound collection, so rows for every holding
            // market sit together in a single grid.
            BindingCollection<StockInfo> StockDataCollection = dGInfo.StockDataCollection;

            // Each trade type contained in tradeType is handled on its own, and only while the
            // matching account is logged in. Several branches can run in one call.
            if (tradeType.Contains(TradeType.FuturesOut))
            {//外盘
                #region 表单数据结构转换为交易数据结构
                if (AccountManager.Futures != null && AccountManager.Futures.LoginState == AccountState.Login)
                {
                    // Overseas futures take rows from both ChiCangDataList and ChiCangDataListIne.
                    // The code/exchange pairs of both lists are then passed together to
                    // DelHoldInfoStock under the overseas futures market type.
                    BusinessFunction.AddFutureLstToDataSource(GlobalValues.ChiCangDataList, StockDataCollection);
                    BusinessFunction.AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataListIne, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in GlobalValues.ChiCangDataList select new StockInfo { code = a.code, jiaoyisuo = a.jiaoyisuo_code };
                    stkInfoLst = stkInfoLst.Concat(from a in GlobalValues.ChiCangDataListIne select new StockInfo { code = a.code, jiaoyisuo = a.jiaoyisuo_code });
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_FuturesOut, stkInfoLst.ToList());
                }
                #endregion
            }
            if (tradeType.Contains(TradeType.FuturesInner))
            {//国内持仓信息
                // Domestic futures are gated on the FuturesCN account and use only
                // ChiCangDataCNList.
                if (AccountManager.FuturesCN != null && AccountManager.FuturesCN.LoginState == AccountState.Login)
                {
                    BusinessFunction.AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataCNList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in GlobalValues.ChiCangDataCNList select new StockInfo { code = a.code, jiaoyisuo = a.jiaoyisuo_code };
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_FuturesInner, stkInfoLst.ToList());
                }
            }
            // All five stock branches below depend on the StockHK account's login state, and each
            // one then runs only if its own trade type is contained in tradeType.
            if (AccountManager.StockHK != null && AccountManager.StockHK.LoginState == AccountState.Login)
            {//港股持仓信息
                if (tradeType.Contains(TradeType.StockHK))
                {//港股
                    // Stock holdings use FCommodityNo and FExchangeNo as code and exchange, rather
                    // than the futures fields code and jiaoyisuo_code.
                    BusinessFunction.AddStockLstToDataSource(TradeDataManager.StockHKEX.ChiCangDataList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in TradeDataManager.StockHKEX.ChiCangDataList select new StockInfo { code = a.FCommodityNo, jiaoyisuo = a.FExchangeNo };
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_StockHK, stkInfoLst.ToList());
                }
                if (tradeType.Contains(TradeType.StockAM))
                {//美股
                    BusinessFunction.AddStockLstToDataSource(TradeDataManager.StockNASD.ChiCangDataList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in TradeDataManager.StockNASD.ChiCangDataList select new StockInfo { code = a.FCommodityNo, jiaoyisuo = a.FExchangeNo };
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_StockAM, stkInfoLst.ToList());
                }
                if (tradeType.Contains(TradeType.StockKR))
                {//KRX
                    BusinessFunction.AddStockLstToDataSource(TradeDataManager.StockKRX.ChiCangDataList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in TradeDataManager.StockKRX.ChiCangDataList select new StockInfo { code = a.FCommodityNo, jiaoyisuo = a.FExchangeNo };
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_KRX, stkInfoLst.ToList());
                }
                if (tradeType.Contains(TradeType.StockSGQ))
                {//SGXQ
                    BusinessFunction.AddStockLstToDataSource(TradeDataManager.StockSGXQ.ChiCangDataList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in TradeDataManager.StockSGXQ.ChiCangDataList select new StockInfo { code = a.FCommodityNo, jiaoyisuo = a.FExchangeNo };
                    BusinessFunction.DelHoldInfoStock(GlobalConstants.MarketType_SGQ, stkInfoLst.ToList());
                }

                if (tradeType.Contains(TradeType.StockASX))
                {//ASX
                    TradeDataInfo tradeDt = TradeDataManager.StockASX;
                    BusinessFunction.AddStockLstToDataSource(tradeDt.ChiCangDataList, StockDataCollection);
                    IEnumerable<StockInfo> stkInfoLst = from a in tradeDt.ChiCangDataList select new StockInfo { code = a.FCommodityNo, jiaoyisuo = a.FExchangeNo };
                    // For ASX, the market-type key passed to DelHoldInfoStock comes from the
                    // trade-type configuration text, not from a GlobalConstants field.
                    BusinessFunction.DelHoldInfoStock(TradeType.StockASX.GetTradeTypeConfig().Text, stkInfoLst.ToList());
                }
            }
        }
        #endregion

        #region public void sendMarketDataRequestMessage()
        /// <summary>
        /// 发送行情请求
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {
                // Setting the flag is all this method does, so it is cheap to call often. Repeated
                // calls within one timer interval collapse into a single send.
                this.needRequestMarket = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private void timer_TaskRequestMarket(object sender, EventArgs e)
        /// <summary>
        /// 行情请求定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_TaskRequestMarket(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before the send, so a request raised after this point is
                // picked up on the next tick instead of being lost.
                if (needRequestMarket)
                {
                    needRequestMarket = false;
                    SendMarketDataRequestMessageReal();
                }
                // The option view keeps its own request flag, and that flag is served on the same
                // tick.
                if (ZDOptionInfo.needRequestMarket)
                {
                    ZDOptionInfo.needRequestMarket = false;
                    ZDOptionInfo.AskMarketInfo();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region public void TaskRequestMarket()
        /// <summary>
        /// 请求行情
        /// </summary>
        public void TaskRequestMarket()
        {
            try
            {
                // The timer is created only once, and later calls do nothing. Because it is a
                // Windows Forms timer, its ticks run on the UI thread, where the request flags are
                // read.
                if (timer_RequestMarket == null)
                {
                    timer_RequestMarket = new Timer();
                    timer_RequestMarket.Interval = RequestMarketStep;
                    timer_RequestMarket.Enabled = true;
                    timer_RequestMarket.Tick += new EventHandler(timer_TaskRequestMarket);
                    timer_RequestMarket.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private void SendMarketDataRequestMessageReal()
        /// <summary>
        /// 开始请求行情
        /// </summary>
        private void SendMarketDataRequestMessageReal()
        {
            #region 发送行情请求数据
            try
            {
                //初始化数据的时候不再收发行情更新
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                NetInfo info = new NetInfo();
                info.code = CommandCode.MARKET01;
                // The request content is built before the message is dispatched.
                GenerateMarketRequestStringByExchangeNo(null);
                info.todayCanUse = "+T";//最后长度为2个字符
                InfoData tempinfo = new InfoData();
                tempinfo.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                tempinfo.Info = info;
                // The request goes out as an InfoEvent of type AskMarket through DummyDoc and is
                // then written to the sent-message log.
                DummyDoc.TriggerEvent(this, new InfoEvent(tempinfo));
                GlobalFunctions.logSended(info.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            #endregion
        }
        #endregion

        #region private string GetTbNmFrmFileLine(string line)
        /// <summary>
        /// A line of the form "A@B@C" yields the segment for the current language: A for zh-CN, B
        /// for en-US and C for zh-TW. A line without '@', or any other language, returns the whole
        /// line. Too few segments for the language throw, because this method has no catch block.
        /// </summary>
        private string GetTbNmFrmFileLine(string line)
        {
            string fieldName = line;
            string tbName = line;
            if (fieldName.IndexOf("@") != -1)
            {
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    tbName = tbName.Split('@')[0];
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    tbName = tbName.Split('@')[1];
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    tbName = tbName.Split('@')[2];
                }
            }
            return tbName;
        }
        #endregion

        #region private DataGridInfo GetCurrentDataGridInfo()
        /// <summary>
        /// On the "plate" tab, the last plate exchange of the market (futures or HK stock) is used
        /// as the key. On the main-contract tab, prvFuturesMain is used when it is set. Otherwise
        /// the Exchange value is used as it is.
        /// </summary>
        private DataGridInfo GetCurrentDataGridInfo()
        {
            DataGridInfo dataGridInfo = null;
            string exchangeNo = this.Exchange;
            if (exchangeNo == GlobalValues.plateTabPageTagValue)
            {
                //如果当前板块交易所是“板块”的话，则取得原来的板块交易所
                if (this.MarketType == ZDEnumCls.MarketType.Futures)
                {
                    if (!string.IsNullOrEmpty(this.prvFuturesBankuai))
                    {
                        exchangeNo = this.prvFuturesBankuai;
                    }
                }
                else if (this.MarketType == ZDEnumCls.MarketType.StockHA)
                {
                    if (!string.IsNullOrEmpty(this.prvStockBankuai))
                    {
                        exchangeNo = this.prvStockBankuai;
                    }
                }
            }
            else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_MAIN && !this.prvFuturesMain.IsNull())
            {
                exchangeNo = this.prvFuturesMain;
            }
            List<DataGridInfo> lst = GetCurrentDataGridInfoLst();
            #region 外路交易所下拉框处理
            // For the EXCHANGE_WOLUN exchange, the key combines the exchange and the selected
            // combo value, as exchangeNo + "_" + value, so "X" with selection "Y" looks up "X_Y".
            // The result is null if no entry has that key.
            if(this.Exchange == EXCHANGE_WOLUN)
            {
                dataGridInfo = lst.FirstOrDefault(p => p.exchangeNo == exchangeNo + "_" + this.comboBox_exchange_WLNXZ.SelectedValue);
            }
            else
            {
                dataGridInfo = lst.FirstOrDefault(p => p.exchangeNo == exchangeNo);
            }
            #endregion
            return dataGridInfo;
        }
        #endregion

        #region private List<DataGridInfo> GetCurrentDataGridInfoLst()
        /// <summary>
        /// Futures and FuturesCN share hangqingInfoList, and StockHA, Option and WarrantNXZ share
        /// hangqingInfoListStockHK. Any other market type returns null, so callers receive no list.
        /// </summary>
        private List<DataGridInfo> GetCurrentDataGridInfoLst()
        {
            List<DataGridInfo> lst = null;
            if (this.MarketType == ZDEnumCls.MarketType.MarketSelf)
            {
                lst = GlobalValues.hangqingSelfInfoList;
            }
            else if (this.MarketType == ZDEnumCls.MarketType.Futures)
            {
                lst = GlobalValues.hangqingInfoList;
            }
            else if (this.MarketType == ZDEnumCls.MarketType.Spot)
            {
                lst = GlobalValues.hangqingInfoListSpotGold;
            }
            else if (this.MarketType == ZDEnumCls.MarketType.StockHA)
            {
                lst = GlobalValues.hangqingInfoListStockHK;
            }
            else if (this.MarketType == ZDEnumCls.MarketType.FuturesCN)
            {
                lst = GlobalValues.hangqingInfoList;
            }
            else if (this.MarketType == ZDEnumCls.MarketType.Option || this.MarketType == ZDEnumCls.MarketType.WarrantNXZ)
            {
                lst = GlobalValues.hangqingInfoListStockHK;
            }
            return lst;
        }
        #endregion
    }
}
