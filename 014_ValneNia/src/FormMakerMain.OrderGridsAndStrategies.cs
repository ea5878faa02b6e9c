/*
 * Drives the market-maker main form's grids, strategy dialogs, shutdown and side menu.
 * Cell-formatting handlers colour the order, position and fill grids by side, status, open/close
 * flag and filled quantity. Cell-click handlers take the first selected row's code, resolve it to
 * a StockInfo and select the matching row in the strategy grid. BindData points the grids at list
 * instances held in GlobalValues, CommonValues and TradeDataManager, so other code changes what
 * the grids show by editing those lists. Menu colouring reads menuIconDic, so InitMenuIconDic must
 * fill it before InitMenuColor, setMenuNomalColor or setMenuSelectColor run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClassLib;
using System.Drawing;
using BaseLib;
using BaseLib.Bean;
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace ValneNia
{
    public partial class FormMakerMain : DummyDoc, FormInterface
    {
        #region 委托、持仓列表回调方法区域
        private void dgv_OrderList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the rebind is logged here instead of escaping the grid's
                // SelectionChanged event.
                this.bindWeituoDetailDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion      

        #region 委托列表期货相关
        /// <summary>
        /// 委托列表期货单行数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_WeituoFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // The guard only rejects a null argument or a row index past the end of the grid;
                // every other exception in the body is caught and logged.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                // The grid must be bound to WeiTuoInfo objects; a row bound to another type yields
                // null here, and the next member access throws into the catch.
                WeiTuoInfo weituoInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;

                // Columns are matched by their Name property, not the header text, so renaming a
                // column in the designer silently stops its colouring.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Only the two known side codes are coloured; any other buySale value keeps
                    // the grid's default colour.
                    if (weituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (weituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // The order status colour comes from the shared GlobalFunctions.getStatusColor
                    // mapping, so this grid uses the same status colours as the rest of the
                    // program.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weituoInfo.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // okNumber is held as a string and parsed with PaseInt; for example "3" parses
                    // to 3 and turns red, while "0" keeps the default colour.
                    if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 持仓列表期货数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_HoldFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Uses the same bounds guard as the order grid; exceptions are caught and logged
                // below.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;

                // Position rows are ChiCangDetailInfo objects, and their side is compared with the
                // Hold_Direct_* constants, not the TRADE_BUYSALE_* codes the order and fill grids
                // use.
                ChiCangDetailInfo chiCangInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Long positions take the buy colour and short positions the sale colour; any
                    // other direction value is left uncoloured.
                    if (chiCangInfo.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chiCangInfo.buySale == GlobalConstants.Hold_Direct_Sale)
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


        /// <summary>
        /// 国际期货成交汇总
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                // The foreign-futures summary grid is bound to ChengJiaoInfo, while the other fill
                // grids below use ChengJiaoDetailInfo.
                ChengJiaoInfo chengjiaoInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;

                // Buy and sell are coloured exactly as in the order grid, so the same side shows
                // the same colour across orders and fills.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // Any summary row with a filled quantity above zero turns red in the okNumber
                    // column.
                    if (GlobalFunctions.PaseInt(chengjiaoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 国际期货成交单行数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;

                // Each fill detail row is cast to ChengJiaoDetailInfo; a row of another type makes
                // the member access throw, and the exception is logged.
                ChengJiaoDetailInfo chengJiaoInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // Same rule as the other grids: a parsed filled quantity above zero colours
                    // the cell red.
                    if (GlobalFunctions.PaseInt(chengJiaoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 国内期货成交汇总
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesCNTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                // The domestic summary reuses ChengJiaoDetailInfo, because its rows also carry the
                // addReduce open/close flag coloured below.
                ChengJiaoDetailInfo chengjiaoInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;

                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengjiaoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // Only the open-position code gets the buy colour; every other value,
                    // including an empty one, falls to the sale colour, so each addReduce cell is
                    // always coloured.
                    if (chengjiaoInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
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

        /// <summary>
        /// 国内期货成交 国内成交单行数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FillFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) return;

                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;

                // This handler matches DataGridView_FillFuturesCN_Total's rules cell for cell, so
                // the summary and detail grids colour rows the same way.
                ChengJiaoDetailInfo chengJiaoInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengJiaoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // Opening fills take the buy colour and every other value takes the sale
                    // colour, as in the domestic summary grid.
                    if (chengJiaoInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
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
        #endregion

        #region 列表回调区域

        /// <summary>
        /// Uses the grid's first selected row rather than the clicked row index in e, then passes
        /// that row's code to the string overload of SelectMarketByStockInfo, which looks up the
        /// StockInfo and selects its strategy row.
        /// </summary>
        private void Dgv_OrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托窗体单击一条策略委托数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Clicking with nothing selected, such as a header click on an empty grid, does
                // nothing.
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituoInfo = dataGridView.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    // A bound item that is not a WeiTuoInfo becomes null and is skipped without
                    // any selection change.
                    if (weituoInfo != null)
                    {
                        this.SelectMarketByStockInfo(weituoInfo.code);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the order grid, applied to the foreign-futures fill summary: the selected
        /// ChengJiaoInfo's code drives the strategy-grid selection.
        /// </summary>
        private void Dgv_FillList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体国际期货单击一条汇总数据操作");

                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    ChengJiaoInfo chengjiaoInfo = dgv.SelectedRows[0].DataBoundItem as ChengJiaoInfo;
                    if (chengjiaoInfo != null)
                    {
                        this.SelectMarketByStockInfo(chengjiaoInfo.code);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow for the position grid, but here the selected row is read as ChiCangInfo.
        /// </summary>
        private void Dgv_HoldList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货持仓数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    ChiCangInfo chicangInfo = dataGridView.SelectedRows[0].DataBoundItem as ChiCangInfo;
                    if (chicangInfo != null)
                    {
                        this.SelectMarketByStockInfo(chicangInfo.code);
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
        /// 发送行情请求报文
        /// </summary>
        public void sendMarketDataRequestMessageReal()
        {
            try
            {
                // Nothing is sent while GlobalValues.IsLoadingDataFlag is set, so no market
                // request goes out mid-load.
                if (GlobalValues.IsLoadingDataFlag) return;
                NetInfo netInfo = new NetInfo();
                // The request is a NetInfo tagged with CommandCode.MARKET01; the parent window,
                // not this form, turns it into a network message.
                netInfo.code = CommandCode.MARKET01;
                // Builds the market request string from the currently active grid info held in
                // GlobalValues.activedMarketDataGridInfo.
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(GlobalValues.activedMarketDataGridInfo);


                netInfo.todayCanUse = "+T";
                // With no subscriber to InfoHandler, nothing is sent and nothing is logged.
                if (InfoHandler != null)
                {
                    InfoData eventData = new InfoData();
                    eventData.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                    eventData.Info = netInfo;
                    // The parent receives the request as InfoType.TYPE_SEND_MESSAGE_AskMarket with
                    // the NetInfo as payload, and the send is logged only after the handler
                    // returns.
                    InfoHandler(this, new InfoEvent(eventData));
                    GlobalFunctions.logSended("做市商界面请求行情：");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定订单数据
        /// </summary>
        public void bindWeituoDetailDataList()
        {
        }

        /// <summary>
        /// Each grid gets the shared list instance itself as its DataSource, so code that refills
        /// these lists elsewhere changes what the grids show without another call here.
        /// </summary>
        public void BindData()
        {
            try
            {
                // This list is cleared and refilled by fillOrderData with the selected maker's
                // futures and stock quotes.
                dgv_detailMarketList.DataSource = CommonValues.MakerDetailStockInfoList;

                // The strategy grid's rows are StockInfo objects; SelectMarketByStockInfo,
                // OpenStrategySetFormFull and CanClose all depend on that.
                this.dgv_StrategyList.DataSource = GlobalValues.MakerStockInfoDispalyList;
                this.dgv_OrderListDetail.DataSource = GlobalValues.WeiTuoDataListMarketMaker;

                // Hong Kong stock positions and fills come from TradeDataManager.StockHKEX, while
                // the foreign-futures grids use the lists in GlobalValues.
                this.dgv_holdList_stock.DataSource = TradeDataManager.StockHKEX.ChiCangDataList;
                this.dgv_holdList_out.DataSource = GlobalValues.ChiCangDataList;
                this.dgv_fill_stockhk.DataSource = TradeDataManager.StockHKEX.ChengJiaoDetailDataList;
                this.dgv_fill_out_total.DataSource = GlobalValues.ChengJiaoDataList;
                this.dgv_fill_out_detail.DataSource = GlobalValues.ChengJiaoDetailDataList;

                dgv_RunLog.DataSource = GlobalValues.MarketMakerRunLogList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从行情信息中选择标的，其他界面双击行情
        /// </summary>
        /// <param name="stock"></param>
        public void SelectMarketByStockInfo(StockInfo stock)
        {
            try
            {
                // Scans the strategy grid in order, marks the first row whose StockInfo code
                // equals stock.code, scrolls it into view and stops, so a duplicate code later in
                // the grid is never selected.
                foreach (DataGridViewRow item in dgv_StrategyList.Rows)
                {
                    // stock must not be null; a null stock throws on the first row and is logged,
                    // and a code with no match leaves the selection as it was.
                    if ((item.DataBoundItem as StockInfo).code == stock.code)
                    {
                        item.Selected = true;
                        // Setting Selected does not scroll the grid, so displayDataGridRow brings
                        // the chosen row into view.
                        GlobalFunctions.displayDataGridRow(dgv_StrategyList, item.Index);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从行情信息中选择标的，其他界面双击行情
        /// </summary>
        /// <param name="strategyCode"></param>
        public void SelectMarketByStockInfo(string strategyCode)
        {
            try
            {
                // Resolves the code through GlobalFunctions.GetStockInfoStrategy; this is the
                // overload the order, fill and position click handlers call.
                StockInfo findStock = GlobalFunctions.GetStockInfoStrategy(strategyCode);
                SelectMarketByStockInfo(findStock);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据类型控制当前行情的切换
        /// </summary>
        /// <param name="type"></param>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {
                // Switching is ignored while data is loading, as in the market-data request above.
                if (GlobalValues.IsLoadingDataFlag) return;
                // The switching logic lives in GlobalFunctions.ChangeSelectedStockInfoByType; this
                // form only passes its strategy grid to act on.
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dgv_StrategyList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 同步行情信息 
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // With linkage off, the selected quote is not pushed to the parent window at all.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // The flag is cleared while the event is raised, so a handler that calls back
                    // into this method in the meantime finds it false and does nothing, which
                    // stops a loop of sync events.
                    GlobalValues.needSynMarketInfo = false;
                    //发送给父窗体  使其跳到选择的行情 并更新当前行情信息
                    InfoData eventData = new InfoData();
                    eventData.InfoType = InfoType.Common_SynchroStockInfo;
                    eventData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(eventData));
                    // The flag is restored after the handler returns, and also in the catch below,
                    // so one failed handler cannot leave syncing turned off for good.
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }


        private void linkLabel_AddStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Type 1 tells OpenStrategySetFormFull to open an empty dialog for a new strategy.
                OpenStrategySetForm(1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLabel_ModifyStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Type 2 opens the dialog on the market maker of the selected strategy row.
                OpenStrategySetForm(2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void OpenStrategySetForm(int type)
        {
            try
            {
                // The exception is also caught inside OpenStrategySetFormFull, so this catch only
                // sees errors raised outside that method's own try.
                OpenStrategySetFormFull(type);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 弹出做市设置
        /// </summary>
        /// <param name="type">1：添加，2：修改</param>
        private void OpenStrategySetFormFull(int type)
        {
            try
            {
                FormMakerSet formStrategySet;
                // Only 1 means add; any other value takes the modify path.
                if (type == 1)
                {
                    // The cast to MakerSet picks the FormMakerSet constructor overload for a null
                    // argument, which creates a blank strategy.
                    formStrategySet = new FormMakerSet((MakerSet)null, makerHandle);
                }
                else
                {
                    // With no strategy row selected, the method returns and no dialog opens.
                    if (this.dgv_StrategyList == null || this.dgv_StrategyList.SelectedRows == null || this.dgv_StrategyList.SelectedRows.Count == 0) return;
                    var makerDataInfo = (this.dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).MarketMaker;
                    // A selected row with no MarketMaker has nothing to edit, so no dialog opens.
                    if (makerDataInfo == null)
                    {
                        return;
                    }

                    formStrategySet = new FormMakerSet(makerDataInfo, makerHandle);
                }

                // Adding a delegate copies the handlers subscribed at this moment, so the dialog's
                // events reach the same listeners as this form; anything that subscribes to this
                // form later is not attached to the dialog.
                formStrategySet.InfoHandler += this.InfoHandler;
                // The dialog is registered with GlobalFunctions.AddForm before it opens.
                GlobalFunctions.AddForm(formStrategySet);
                // ShowDialog blocks this method until the dialog is closed.
                formStrategySet.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void FormStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When CanClose is true, the || short-circuits and the form closes with no prompt;
                // when a maker is still running, closing goes ahead only if the user clicks OK.
                if (!CanClose() && MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_FormClosing_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }

                // Cleared first, so code that reads Instance no longer finds this closing form.
                Instance = null;
                //取消注册账号登录成功后做市商回调
                AccountManager.Futures.OnLoginSuccess -= AccountManager_OnLoginSuccess;
                AccountManager.Futures.OnLoginExit -= AccountManager_OnLoginExit;
                AccountManager.StockHK.OnLoginSuccess -= AccountManager_OnLoginSuccess;
                AccountManager.StockHK.OnLoginExit -= AccountManager_OnLoginExit;
                //取消注册做市回调
                makerHandle.OnSetMakerCallBack -= AddStrategyCallbackHandle;
                GlobalValues.OnMakerOrderCanChange -= CommonFunction.GetMakerOrderCanChange;
                //做市登出
                makerHandle.LogOut();

                // Saves the maker's filled futures and stock data, called with true, before the
                // window goes away.
                CommonFunction.SaveMakerFilledFutureStock(true);

                GlobalFunctions.logOperation("策略窗体关闭操作");

                //保存当前页面窗体头到配置文件
                GlobalFunctions.SavehangqingheadInfo(dgv_detailMarketList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_detailMarketList.strFilePath), dgv_detailMarketList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_StrategyList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_StrategyList.strFilePath), dgv_StrategyList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_OrderListDetail, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_OrderListDetail.strFilePath), dgv_OrderListDetail.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_RunLog, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_RunLog.strFilePath), dgv_RunLog.strFilePath);
                // Removes the entry this form registered under AddKey, undoing an earlier AddForm
                // registration.
                GlobalFunctions.RemoveForm(AddKey);
                // The task trigger is stopped only if one was created.
                if (trigger != null)
                {
                    trigger.taskTrigger_Stop();
                }
                form.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 是否可以关闭做市
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            try
            {
                // True when no strategy row has a running maker, and rows without a MarketMaker
                // are ignored. For example, with three rows of which one is running the count is
                // 1, so the result is false; an empty list gives 0, so the result is true.
                return GlobalValues.MakerStockInfoDispalyList.Count(x => x.MarketMaker != null && x.MarketMaker.IsRunning) == 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached only after an exception, so a failed check counts as still running and
            // closing asks for confirmation.
            return false;
        }

        
        /// <summary>
        /// 删除策略回调
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="fCode"></param>
        /// <param name="success"></param>
        public void DeleteStrategyCallbackHandle(string userId, string fCode, bool success = true)
        {
            try
            {
                // Matches on both userId and fCode and takes the first hit, so with duplicate
                // entries only one is removed per callback.
                var stockInfo = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode).FirstOrDefault();
                // A callback for a strategy that is not in the list is ignored without any
                // message.
                if (stockInfo == null) return;

                if (success)
                {
                    GlobalFunctions.logOperation(string.Format("策略删除成功userId={0}，fcode={1}", stockInfo.strategyInfo.userId, stockInfo.strategyInfo.fCode));
                    // Removing the entry from GlobalValues.StrategyMarketDataList is the only
                    // effect of a successful delete.
                    GlobalValues.StrategyMarketDataList.Remove(stockInfo);
                }
                else
                {
                    GlobalFunctions.logOperation(string.Format("策略删除失败userId={0}，fcode={1}", stockInfo.strategyInfo.userId, stockInfo.strategyInfo.fCode));
                    // On failure the entry stays in the list, and the user sees a fixed message
                    // box.
                    MessageBox.Show("删除失败");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public void fillOrderData()
        {
            try
            {
                // Needs a current StockInfo whose code passes the IsNull check; otherwise the
                // labels and detail list keep their previous contents.
                if (currentStockInfo == null || currentStockInfo.code.IsNull())
                {
                    return;
                }
                if (currentStockInfo.MarketMaker == null) return;
                // Sets the shared double-click flag in GlobalValues before the panel is filled.
                GlobalValues.currMouseDoubleClickFlag = true;
                var makerInfo = currentStockInfo.MarketMaker;

                this.label_strategyName.Text = makerInfo.Name;
                // The label shows a localized caption from getTxtByKey, then a colon, then the
                // maker's price formula text.
                this.label_difference.Text = GlobalFunctions.getTxtByKey("panel_makerSet_topFill_top3_label_priceFormula") + ":" + makerInfo.PriceFormula;


                // The futures leg and the stock leg each fill a code label and a quantity label.
                var makerFutureDetail = makerInfo.FutureDetail;
                this.label6.Text = makerFutureDetail.code;
                this.label8.Text = makerFutureDetail.quantity.ToString();

                var makerStockDetail = makerInfo.StockDetail;
                this.label13.Text = makerStockDetail.code;
                this.label11.Text = makerStockDetail.quantity.ToString();


                SetBtnEnable();

                // The list bound to dgv_detailMarketList is cleared and refilled, so the detail
                // grid shows at most two rows, futures first and then stock, and a leg with no
                // quote is left out.
                CommonValues.MakerDetailStockInfoList.Clear();
                if (makerInfo.marketFuture != null)
                {
                    CommonValues.MakerDetailStockInfoList.Add(makerInfo.marketFuture);
                }
                if (makerInfo.marketStock != null)
                {
                    CommonValues.MakerDetailStockInfoList.Add(makerInfo.marketStock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        private void linkLabel_loginIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The clicked control's Tag must hold a TradeType; any other value makes the cast
                // throw, and the exception is logged.
                TradeType tradeType = (TradeType)(sender as Control).Tag;
                // Sends a SystemLogin request carrying that trade type through TriggerEvent, so
                // the login itself is handled outside this form.
                TriggerEvent(this, new InfoData { InfoType = InfoType.SystemLogin, Info = tradeType });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region  菜单管理

        private void InitMenuColor()
        {
            try
            {
                this.panel_left.BackColor = GlobalValues.MainMenuBackColor;

                // Each child of panel_left is one menu item: Controls[0] is its icon panel and
                // Controls[1] its text label, and a child with fewer than two controls only gets
                // the background colour.
                foreach (Control control in this.panel_left.Controls)
                {
                    if (control.Controls.Count < 2)
                    {
                        control.BackColor = GlobalValues.MainMenuBackColor;
                        continue;
                    }

                    this.SetMenuItemColor(control.Controls[1], GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);//菜单文字区域
                    Control main = control.Controls[0];//菜单图标区域
                    // Index 0 in menuIconDic is the normal icon; an icon panel missing from the
                    // dictionary throws KeyNotFoundException, and the remaining items are left
                    // unpainted.
                    main.BackgroundImage = menuIconDic[main][0];
                }

                // After every item is reset to normal, the current item gets the selected colours
                // and its icon panel's index-1 image.
                this.SetMenuItemColor(currentSelectedItem, GlobalValues.SelectSWMenuFontColor, GlobalValues.SelectSWMenuBackColor);
                if (currentSelectedItem != null)
                {
                    Control main = currentSelectedItem.Parent.Controls[0];
                    main.BackgroundImage = menuIconDic[main][1];
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitMenuIconDic()
        {
            try
            {
                // Clearing first lets this method run more than once, because Dictionary.Add
                // throws on a duplicate panel key.
                menuIconDic.Clear();

                // Each list holds the normal icon at index 0 and the selected icon at index 1,
                // which is the order InitMenuColor and the setMenu*Color methods index by.
                List<Image> menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Account);
                menuIconList.Add(GlobalValues.Account_Select);
                menuIconDic.Add(this.panel6, menuIconList);

                // A new list is created for each panel because the dictionary stores the list
                // reference; reusing one list would give every panel the same icons.
                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Set);
                menuIconList.Add(GlobalValues.Set_Select);
                menuIconDic.Add(this.panel8, menuIconList);


                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Time);
                menuIconList.Add(GlobalValues.Time_Select);
                menuIconDic.Add(this.panel10, menuIconList);

                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Import);
                menuIconList.Add(GlobalValues.Import_Select);
                menuIconDic.Add(this.panel12, menuIconList);


                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Export);
                menuIconList.Add(GlobalValues.Export_Select);
                menuIconDic.Add(this.panel14, menuIconList);


                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Help);
                menuIconList.Add(GlobalValues.Help_Select);
                menuIconDic.Add(this.panel16, menuIconList);


                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Update);
                menuIconList.Add(GlobalValues.Update_Select);
                // panel4 and panel5 are added last, so eight icon panels are registered in total.
                menuIconDic.Add(this.panel4, menuIconList);

                menuIconList = new List<Image>();
                menuIconList.Add(GlobalValues.Tip);
                menuIconList.Add(GlobalValues.Tip_Select);
                menuIconDic.Add(this.panel5, menuIconList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        public void resetDataCheckColor()
        {
            // Returns the data-check menu item to its normal icon and colours.
            setMenuNomalColor(label_checkdata);
        }

        public void setMenuNomalColor(Label label)
        {
            try
            {
                if (label == null) return;
                // The label's parent is the menu item, whose first control is the icon panel used
                // as the menuIconDic key.
                Control main = label.Parent.Controls[0];
                main.BackgroundImage = menuIconDic[main][0];
                this.SetMenuItemColor(label, GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);//菜单文字区域
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setMenuSelectColor(Label label)
        {
            try
            {
                // A null label is ignored; otherwise the item gets its index-1 selected icon and
                // the selected font and background colours.
                if (label == null) return;
                Control main = label.Parent.Controls[0];
                main.BackgroundImage = menuIconDic[main][1];
                this.SetMenuItemColor(label, GlobalValues.SelectSWMenuFontColor, GlobalValues.SelectSWMenuBackColor);//菜单文字区域
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
