/*
 * Checks which resting orders can be cancelled against a list of holds and collects them,
 * aggregates remaining stop-loss/stop-profit order quantities onto each futures hold, and keeps a
 * code filter combo box in step with the hold list. It also handles clicks on the spot-gold and
 * KRX hold grids and moves KRX hold rows up, down, to the top or to the bottom. The shared field
 * stockInfo is reassigned while checking orders, so after CanCancelOrderList it refers to the last
 * hold's quote. BindHoldCodeList must run before CodeFilter is used, because CodeFilter reads
 * meaning from the combo positions that BindHoldCodeList sets (0 means all, 1 means no hold). KRX
 * reorders change TradeDataManager.StockKRX.ChiCangDataList in place and then persist the grid
 * order through SaveHoldList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;

using TelnoRio.Common;

namespace VelnoVik.search
{
    /// <summary>
    /// 持仓查询
    /// </summary>
    public partial class FormSearchHold : BaseLib.DummyDoc, FormInterface
    {
        #region 方法

        /// <summary>
        /// 检测是否可撤单
        /// </summary>
        /// <returns>true:可撤单;false:不可撤单</returns>
        private bool CanCancelOrderList(BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> restingOrderList, List<KeyValuePair<WeiTuoInfo, StockInfo>> needCancelWeituoList, int orderType = 1)
        {
            // Returns true only when every check passes, and needCancelWeituoList then holds the
            // orders to cancel. Any exception is logged and turns into false, even if some entries
            // were already added to needCancelWeituoList and GlobalValues.CancelOrderDic, so
            // callers should act on the list only after a true result.
            try
            {
                // An empty hold list has nothing to cancel against, so the user is told and the
                // call is refused.
                if (holdList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return false;
                }

                // 找商品对应的行情信息
                stockInfo = GlobalFunctions.getStockInfoStockHK(holdList.LastOrDefault().FCommodityNo);

                // The quote taken from the last hold decides the market. Only HK and AM market
                // types go through the trading-time check.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK || this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    string itposerr = "";
                    // When the check fails, the ref string itposerr is the text shown to the user.
                    if (!GlobalFunctions.istradeCan(this.stockInfo.MarketType, ref itposerr))
                    {
                        MessageBox.Show(itposerr);
                        return false;
                    }
                }

                // The confirmation is asked only when the checkbox is ticked. Button2 (Cancel) is
                // the default button, so pressing Enter declines.
                if (checkBox_needConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                // Snapshot of tradable volume per commodity. ToDictionary throws on a repeated
                // FCommodityNo, which ends in the catch block and returns false.
                stockHoldHis = holdList.ToDictionary(x => x.FCommodityNo, y => y.FCanTradeVol);

                // With no resting orders the call succeeds and the list stays empty, but
                // stockHoldHis has already been refreshed.
                if (restingOrderList.Count == 0)
                {
                    return true;
                }
                // Makes sure the "no tradable price" question is asked at most once per call.
                // After the user accepts it, later holds without a price are skipped silently.
                bool isFirstNoCan = true;
                #region 检测可下单情况
                // Only orders in these three statuses are candidates for cancelling.
                var filterRestList = restingOrderList.Where(x => x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU).ToList();
                // 检测卖价情况
                foreach (var stockHoldInfo in holdList)
                {
                    // This assigns the field, not a local variable. Each pass points
                    // this.stockInfo at the current hold's quote.
                    stockInfo = GlobalFunctions.getStockInfoStockHK(stockHoldInfo.FCommodityNo);

                    // Skips holds whose quote lookup returned nothing or a quote whose code
                    // differs from the hold's commodity number.
                    if (stockInfo == null || stockHoldInfo.FCommodityNo != this.stockInfo.code)
                    {
                        continue;
                    }

                    // 一键撤单时，没有得到可成交价格  询问是否继续
                    if (orderType == 1 && GlobalFunctions.PaseDecimal(GetCanTradePrice(stockHoldInfo.FDirect, this.stockInfo)) == 0)
                    {
                        // For orderType 1 (the default), a hold whose tradable price parses to 0
                        // is never matched against orders. Other order types skip this price
                        // check.
                        if (isFirstNoCan)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100460"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return false;
                            }
                            else
                            {
                                isFirstNoCan = false;
                            }
                        }

                        continue;
                    }

                    // Scans the filtered resting orders for ones on the same commodity as the
                    // current hold.
                    foreach (var order in filterRestList)
                    {
                        if (stockHoldInfo.FCommodityNo != order.code)
                        {
                            continue;
                        }

                        // Orders in the same buy/sell direction as the hold are left alone. Only
                        // opposite-direction orders are collected.
                        if (IsSameBuySaleDirection(stockHoldInfo.FDirect, order.buySale))  // 开仓
                        {
                            continue;
                        }
                        else
                        {
                            // The lookup key is the exchange, then ExchangeAndContract_SplitChar,
                            // then the order number, for example exchange X with order 123 gives X
                            // + split char + 123.
                            var wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(stockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + order.orderNo);
                            if (wtInfo == null)
                            {
                                continue;
                            }
                            // The order is registered in CancelOrderDic with a false flag before
                            // being queued, and each entry is paired with the quote of its hold.
                            GlobalValues.CancelOrderDic.Add(wtInfo, false);

                            needCancelWeituoList.Add(new KeyValuePair<WeiTuoInfo, StockInfo>(wtInfo, stockInfo));
                        }
                    }                 
                }

                #endregion 检测可下单情况

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return false;
            }
        }
        #region 期货相关

        /// <summary>
        /// Fills LOrderCnt, POrderCnt and TLOrderCnt on each futures hold with the open quantity of
        /// its matching stop orders.
        /// </summary>
        public void UpdatePLOrderCount()
        {
            try
            {
                // Groups active stop settings by contract, direction, traceFlag, whether the loss
                // price is above 0 and whether the profit price is above 0. orderCnt is total
                // ordered minus total filled; for example, orders of 5 and 3 with fills of 1 and 0
                // give 7. The query is deferred, so it is re-run against the current list for each
                // hold.
                var orderCountList = GlobalValues.yingsunsetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS || x.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    .GroupBy(x => new { x.contractNo, x.buySale, x.traceFlag, lflag = GlobalFunctions.PaseDecimal(x.stopLossPrice) > 0 ? 1 : 0, pflag = GlobalFunctions.PaseDecimal(x.stopProfitPrice) > 0 ? 1 : 0 })
                    .Select(g => new { code = g.Key.contractNo, direct = g.Key.buySale, traceFlag = g.Key.traceFlag, lfalg = g.Key.lflag, pflag = g.Key.pflag, orderCnt = g.Sum(x => GlobalFunctions.PaseInt(x.orderQuantity)) - g.Sum(x => GlobalFunctions.PaseInt(x.filledQuantity)) });

                foreach (var hold in GlobalValues.ChiCangDataList)
                {
                    // Holds are matched to groups on both code and buy/sell direction.
                    var listY = orderCountList.Where(x => x.code == hold.code && x.direct == hold.buySale).ToList();

                    // Holds with no matching group show blank cells instead of "0".
                    if (listY == null || listY.Count == 0)
                    {
                        hold.LOrderCnt = "";
                        hold.POrderCnt = "";
                        hold.TLOrderCnt = "";

                        continue;
                    }

                    // A non-tracing order that has both a loss and a profit price counts in both
                    // LOrderCnt and POrderCnt. Tracing orders (traceFlag "1") count only in
                    // TLOrderCnt, whatever their prices.
                    hold.LOrderCnt = listY.Where(x => x.traceFlag == "0" && x.lfalg == 1).Sum(x => x.orderCnt).ToString();
                    hold.POrderCnt = listY.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt).ToString();
                    hold.TLOrderCnt = listY.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void BindHoldCodeList()
        {
            try
            {
                // Saves the current text so the same code can be selected again after the list is
                // rebuilt.
                string previousText = cmb_codeList.Text;
                // The handler is detached while the data source changes, so intermediate selection
                // changes don't each trigger a reload.
                cmb_codeList.SelectedIndexChanged -= cmb_codeList_SelectedIndexChanged;
                //持仓的商品
                var sellStock = GlobalValues.ChiCangDataList.Select(x => x.code).Distinct().ToList();
                // Inserting "Other" and then "All" at index 0 leaves All at 0 and Other at 1,
                // followed by the distinct hold codes. CodeFilter depends on these two positions.
                sellStock.Insert(0, GlobalFunctions.getTxtByKey("Common_Other"));
                sellStock.Insert(0, GlobalFunctions.getTxtByKey("Common_All"));

                cmb_codeList.DataSource = null;     // 必须先把DataSource置为null，不然再次更新list项会引发异常
                cmb_codeList.DataSource = sellStock;

                // If the old text is gone, IndexOf gives -1, the selection is cleared, and
                // CodeFilter treats that as "All".
                var index = sellStock.IndexOf(previousText); //之前的选择是否还在
                cmb_codeList.SelectedIndex = index;
                cmb_codeList.SelectedIndexChanged += cmb_codeList_SelectedIndexChanged;
                // Reattaches the handler and then runs it once, so the stop-loss/profit list is
                // reloaded exactly one time.
                cmb_codeList_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_codeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every selection change reloads the stop-loss/profit list; sender and e are not
                // used, which is why it can be called with nulls.
                GlobalFunctions.LoadStopLossProfitDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private bool CodeFilter(YingSunSetInfo record)
        {
            try
            {
                // Null records are always filtered out.
                if (record == null)
                {
                    return false;
                }
                var selectedIndex = cmb_codeList.SelectedIndex;

                // Index 0 ("All") and -1 (no selection) let every record through.
                if (selectedIndex < 1)
                {
                    return true;
                }
                else if (selectedIndex == 1)    // 无持仓
                {
                    // Index 1 ("Other") keeps only records whose contract has no entry in
                    // ChiCangDataList.
                    return GlobalValues.ChiCangDataList.Count(x => x.code == record.contractNo) == 0;
                }

                // Any higher index is a hold code, and the displayed text is compared with the
                // record's contract number.
                var selectedCode = cmb_codeList.Text;

                return record.contractNo == selectedCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return false;
            }
        }

        private void button_ysClearAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右一键撤销止损止盈操作");

                // With no stop-loss/profit settings at all it returns without a message. With
                // settings but none untriggered, the message below is shown.
                if (GlobalValues.StopLossProfitSetDataList.Count == 0)
                {
                    return;
                }

                // Only settings in the not-yet-triggered status are cancelled.
                var list = GlobalValues.StopLossProfitSetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA).ToList();

                if (list.Count == 0)
                {
                    MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100095");
                    MessageBox.Show(MsgContent, MsgTitle);

                    return;
                }

                MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100077");
                // Anything other than OK aborts before any message is sent.
                if (MessageBox.Show(MsgContent, MsgTitle, MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Sends one DelYingSunSet message per setting through InfoHandler; the deletion
                // itself happens in whatever handles those messages.
                foreach (var yingSunSetInfo in list)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                    infoData.Info = yingSunSetInfo;
                    InfoHandler.Invoke(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示隐藏列
        /// </summary>
        public void ShowHideColumn()
        {
            try
            {
                // These names must match the Name of the grid columns; a column not found is
                // skipped. They are the three fields UpdatePLOrderCount fills, and their
                // visibility follows canUseYingSunFlag.
                string[] ysCols = { "LOrderCnt", "POrderCnt", "TLOrderCnt" };

                foreach (var col in ysCols)
                {
                    var dataGridViewColumn = dataGrid_HoldFutures.Columns[col];

                    if (dataGridViewColumn == null)
                    {
                        continue;
                    }

                    dataGridViewColumn.Visible = GlobalValues.canUseYingSunFlag;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 现货持仓

        /// <summary>
        /// 处理持仓选中 填充商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_HoldSpotGold_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条现货持仓数据操作");

                // Uses the first selected row rather than the clicked row index, so header clicks
                // still act on the current selection.
                var dataGridView = sender as DoubleBufferDataGridView;

                if (dataGridView.SelectedRows == null || dataGridView.SelectedRows.Count < 1)
                {
                    return;
                }

                //// 当前选中的现货纪录 填充价格输入框 获取商品详细信息
                var holdInfo = dataGridView.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;

                if (holdInfo == null)
                {
                    return;
                }

                // The spot-gold quote lookup result is passed on to sendStockInfo as returned.
                var stockInfo = GlobalFunctions.getStockInfoSpotGold(holdInfo.FCommodityNo);
                sendStockInfo(stockInfo);                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_HoldSpotGold_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条现货持仓数据操作");

                var dataGridView = sender as DoubleBufferDataGridView;

                // RowIndex is -1 for header double clicks, and those are ignored.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }

                var holdInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;

                if (holdInfo == null || string.IsNullOrEmpty(holdInfo.FCommodityNo))
                {
                    return;
                }

                var stockInfo = GlobalFunctions.getStockInfoSpotGold(holdInfo.FCommodityNo);

                if (stockInfo == null)
                {
                    return;
                }

                sendStockInfo(stockInfo);

                // Filling the trade form happens only when the
                // "common_order_dblclick_hold_autofill_flag" setting is "1", and only when the old
                // trade UI is in use.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!GlobalValues.useNewTradeFlag)    // 老界面
                    {
                        // The two form keys are checked independently, so every one of them that
                        // exists gets the hold filled in.
                        if (GlobalFunctions.FormIsExist(1054))
                        {
                            var formTradeOld = GlobalFunctions.getFormByFormKey(1054) as FormTradeSpotGoldOld;
                            formTradeOld.FillHold(holdInfo);
                        }
                        if (GlobalFunctions.FormIsExist(1055))
                        {
                            var formTradeNew = GlobalFunctions.getFormByFormKey(1055) as FormTradeSpotGoldNew;
                            formTradeNew.FillHold(holdInfo);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_HoldSpotGold_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                var dataGridView = sender as DoubleBufferDataGridView;

                // Only the upper row bound is checked here.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                var holdRecord = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;

                // Only the direction column is coloured: buy and sale get their configured
                // colours, and any other value keeps the default style.
                if (dataGridView.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (holdRecord.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (holdRecord.FDirect == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void DataGrid_HoldSpotGold_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Passes the sending grid to displayDataGridRow each time rows are added.
                GlobalFunctions.displayDataGridRow((sender as DoubleBufferDataGridView), 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion 期货相关

        private void tabControl_HoldStockSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching the stock hold tab reuses the general hold-search tab handler with
                // null arguments.
                tabControl_HoldSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 韩股相关

        #region 韩股持仓排序


        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_KRX_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("韩股持仓选中行 上移操作");

                // Acts on the first selected row. Its grid index is used directly as the index
                // into ChiCangDataList, so grid order and list order must match.
                var selectedRow = dataGrid_HoldStockKRX.SelectedRows[0];

                if (selectedRow == null)
                {
                    return;
                }

                var index = selectedRow.Index;

                // The top row (index 0) cannot move up.
                if (index < 1)
                {
                    return;
                }

                // Swaps the item with the one above; for example, moving index 2 of [A,B,C] gives
                // [A,C,B]. SaveHoldList then persists the new order.
                var t = TradeDataManager.StockKRX.ChiCangDataList[index];

                TradeDataManager.StockKRX.ChiCangDataList[index] = TradeDataManager.StockKRX.ChiCangDataList[index - 1];
                TradeDataManager.StockKRX.ChiCangDataList[index - 1] = t;
                SaveHoldList(dataGrid_HoldStockKRX, holdConfigFilePath_HK);

                // 持仓选中移动
                dataGrid_HoldStockKRX.Rows[index - 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_KRX_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("韩股持仓选中行 下移操作");

                var selectedRow = dataGrid_HoldStockKRX.SelectedRows[0];

                if (selectedRow == null)
                {
                    return;
                }

                var index = selectedRow.Index;

                // The last row cannot move down.
                if (index == TradeDataManager.StockKRX.ChiCangDataList.Count - 1)
                {
                    return;
                }

                // Swaps with the next item; for example, moving index 0 of [A,B,C] gives [B,A,C].
                var t = TradeDataManager.StockKRX.ChiCangDataList[index];

                TradeDataManager.StockKRX.ChiCangDataList[index] = TradeDataManager.StockKRX.ChiCangDataList[index + 1];
                TradeDataManager.StockKRX.ChiCangDataList[index + 1] = t;
                SaveHoldList(dataGrid_HoldStockKRX, holdConfigFilePath_HK);

                dataGrid_HoldStockKRX.Rows[index + 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 移到顶部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_KRX_top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("韩股持仓选中行 移到顶部操作");

                var selectedRow = dataGrid_HoldStockKRX.SelectedRows[0];

                if (selectedRow == null)
                {
                    return;
                }

                var index = selectedRow.Index;

                // A row already at the top is left unchanged.
                if (index < 1)
                {
                    return;
                }

                // RemoveAt followed by Insert(0) shifts the rows in between down by one; for
                // example, index 3 of [A,B,C,D] gives [D,A,B,C]. Unlike the swaps, SaveHoldList is
                // called with an extra true argument.
                var t = TradeDataManager.StockKRX.ChiCangDataList[index];
                TradeDataManager.StockKRX.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockKRX.ChiCangDataList.Insert(0, t);

                SaveHoldList(dataGrid_HoldStockKRX, holdConfigFilePath_HK, true);

                dataGrid_HoldStockKRX.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 移到底部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_KRX_bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("韩股持仓选中行 移到底部操作");

                var selectedRow = dataGrid_HoldStockKRX.SelectedRows[0];

                if (selectedRow == null)
                {
                    return;
                }

                var index = selectedRow.Index;

                if (index == TradeDataManager.StockKRX.ChiCangDataList.Count - 1)
                {
                    return;
                }

                var t = TradeDataManager.StockKRX.ChiCangDataList[index];

                // lastIndex is taken before RemoveAt, which makes Count equal to lastIndex, so
                // Insert(lastIndex) appends at the end. For example, index 1 of [A,B,C,D] gives
                // [A,C,D,B].
                var lastIndex = TradeDataManager.StockKRX.ChiCangDataList.Count - 1;

                TradeDataManager.StockKRX.ChiCangDataList.RemoveAt(index);
                TradeDataManager.StockKRX.ChiCangDataList.Insert(lastIndex, t);

                SaveHoldList(dataGrid_HoldStockKRX, holdConfigFilePath_HK, true);

                dataGrid_HoldStockKRX.Rows[lastIndex].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 处理持仓选中 填充商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_HoldStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条韩股持仓数据操作");

                var dataGridView = sender as DoubleBufferDataGridView;

                if (dataGridView.SelectedRows == null || dataGridView.SelectedRows.Count < 1)
                {
                    return;
                }

                //当前选中的韩股记录 填充价格输入框 获取商品详细信息
                var holdInfo = dataGridView.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;

                if (holdInfo == null)
                {
                    return;
                }

                // Looks up the quote with the HK stock lookup and pushes it to sendStockInfo on a
                // single click.
                var stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);

                sendStockInfo(stockInfo);
                // Here the double-click autofill setting is read on a single click.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // With the new trade UI only one form key is tried. With the old UI, only the
                    // form whose key matches activedTradeFormKey is filled, and only if it exists.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        if(GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHK))
                        {
                            var formTradeHK = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHK) as FormTradeStockHK;
                            formTradeHK.FillHold(holdInfo);
                        }
                        
                    }
                    else   // 老界面
                    {
                        if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHKOld)
                        {
                            if (GlobalFunctions.FormIsExist(1022))
                            {
                                var formTradeOld = GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld;
                                formTradeOld.FillHold(holdInfo);
                            }  
                        }
                        else if(GlobalValues.activedTradeFormKey == 1044)
                        {
                            if (GlobalFunctions.FormIsExist(1044))
                            {
                                var formTradeNew = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                formTradeNew.FillHold(holdInfo);
                            }
                        }
                        else if (GlobalValues.activedTradeFormKey == 1046)   // 兼容
                        {
                            if (GlobalFunctions.FormIsExist(1046))
                            {
                                var formTradeOld_0 = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                formTradeOld_0.FillHold(holdInfo);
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

        #endregion 韩股相关



        #endregion
    }
}
