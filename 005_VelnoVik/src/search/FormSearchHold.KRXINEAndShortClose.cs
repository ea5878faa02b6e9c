/*
 * Handles grid events and two close-position buttons on the holdings-query form, for a
 * Korean-stock grid, a domestic-futures (INE) grid and the AM stock grid. Grid clicks turn the
 * bound hold row into a StockInfo and push it out through sendStockInfo. When the self-parameter
 * setting common_order_dblclick_hold_autofill_flag is "1", a double-click also passes the row to
 * whichever trade form is open so it can prefill an order. Formatting handlers color the direction
 * column, and RowsAdded handlers bring row 0 into view. The two button handlers run the same chain
 * of checks and dialogs on the selected AM holding, then call Order with the absolute tradable
 * volume; both write the looked-up quote into the shared member stockInfo.
 */
using System;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;
using BaseLib;

namespace VelnoVik.search
{
    /// <summary>
    /// 持仓查询
    /// </summary>
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        #region  韩股持仓双击自动填单
        /// <summary>
        /// Double-click on the Korean-stock grid. The row index is checked against the grid, so
        /// header clicks (RowIndex -1) and out-of-range indices do nothing. Rows that are not
        /// HoldInfoDispStockHK, or that have an empty FCommodityNo, are skipped. The quote is sent
        /// only when both the lookup result and InfoHandler are non-null, and autofill only follows
        /// that send.
        /// </summary>
        private void DataGridView_HoldStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Every double-click is logged before any check, so the log also records clicks
                // that end up doing nothing.
                GlobalFunctions.logOperation("持仓查询窗体双击一条韩股持仓数据操作");

                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e != null
                    && e.RowIndex >= 0
                    && e.RowIndex < dataGridView.Rows.Count)
                {
                    // DataBoundItem is the object behind the row in the grid's data source; here
                    // it must be a HoldInfoDispStockHK or the row is ignored.
                    HoldInfoDispStockHK holdInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    //超行业持仓数据中没有商品代码
                    if (holdInfo != null && !String.IsNullOrEmpty(holdInfo.FCommodityNo))
                    {
                        // Korean holdings reuse the HK lookup and display type, so the quote is
                        // found by commodity code alone.
                        StockInfo stockInfoNow = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        if (stockInfoNow != null && InfoHandler != null)
                        {
                            sendStockInfo(stockInfoNow);

                            // The setting is read from the GlobalValues.SelfParamSetConfig
                            // dictionary on every double-click, so its value at the time of the
                            // click decides. Only the exact string "1" enables autofill.
                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")//持仓数据双击自动填单
                            {
                                // With the new trade layout, only the form registered under key
                                // 1002 is filled, cast to FormTradeStockHK. If that form is not
                                // open, nothing is filled, but the quote above has still been
                                // sent.
                                if (GlobalValues.useNewTradeFlag)
                                {
                                    if (GlobalFunctions.FormIsExist(1002))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK).FillHold(holdInfo);
                                    }
                                }
                                else
                                {
                                    // With the old layout, the target depends on
                                    // GlobalValues.activedTradeFormKey: 1022 is cast to
                                    // FormTradeStockHKOld, 1044 to FormTradeStockNew and 1046 to
                                    // FormTradeStockOld, each only if FormIsExist reports it. Any
                                    // other active key fills nothing. For example, with
                                    // activedTradeFormKey 1044 and that form open, FillHold goes
                                    // to the FormTradeStockNew instance.
                                    if (GlobalValues.activedTradeFormKey == 1022)
                                    {
                                        if (GlobalFunctions.FormIsExist(1022))
                                        {
                                            (GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld).FillHold(holdInfo);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1044)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            (GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew).FillHold(holdInfo);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1046)
                                    {
                                        if (GlobalFunctions.FormIsExist(1046))
                                        {
                                            (GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld).FillHold(holdInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from lookups, casts or fill calls are logged and not shown to the
                // user; steps already done, such as sendStockInfo, are not undone.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Colors only cells in the column named "FDirect". A buy direction gets
        /// GlobalValues.buyForeColor, a sale direction gets saleForeColor, and any other value
        /// keeps the grid's default color. Cells in other columns are left untouched.
        /// </summary>
        private void DataGridView_HoldStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e != null && e.RowIndex < dataGridView.Rows.Count)
                {
                    HoldInfoDispStockHK holdInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (dataGridView.Columns[e.ColumnIndex].Name == "FDirect")
                    {
                        if (holdInfo.FDirect == GlobalConstants.Hold_Direct_Buy)
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                        }
                        else if (holdInfo.FDirect == GlobalConstants.Hold_Direct_Sale)
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // CellFormatting is raised for each cell as it is painted, so a failure here is
                // logged every time the cell is drawn, not just once.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 滚动条置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_HoldStockKRX_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Passing index 0 targets the first row each time rows are added, whatever the
                // scroll position was before.
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 国内期货持仓单击发送行情、双击自动填单
        /// <summary>
        /// Single click on the futures grid. It reads the first selected row rather than
        /// e.RowIndex, so it works from the grid's selection after the click. The quote is found by
        /// contract code alone, without the exchange, and the returned StockInfo is handed to
        /// sendStockInfo as is.
        /// </summary>
        private void dataGrid_HoldINE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条现货持仓数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    HoldInfoInner holdInfo = dataGridView.SelectedRows[0].DataBoundItem as HoldInfoInner;
                    //超行业持仓数据中没有商品代码
                    if (holdInfo != null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(holdInfo.code);
                        sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The double-click path passes the row's jiaoyisuo_code to the lookup along with the code.
        /// Unlike the Korean-stock handler, it does not check InfoHandler before sending.
        /// </summary>
        private void DataGridView_HoldINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国内期货持仓数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (e != null
                    && e.RowIndex >= 0
                    && e.RowIndex < dataGridView.Rows.Count)
                {
                    HoldInfoInner holdInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                    //超行业持仓数据中没有商品代码
                    if (holdInfo != null && !String.IsNullOrEmpty(holdInfo.code))
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(holdInfo.code, holdInfo.jiaoyisuo_code);
                        if (stockInfo != null)
                        {
                            sendStockInfo(stockInfo);
                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")//持仓数据双击自动填单
                            {
                                // The new layout fills form key 1003 as FormTradeFutures; the old
                                // layout fills form key 1020 as FormTradeFuturesOld.
                                // activedTradeFormKey is not consulted here, so the futures form
                                // is filled whenever it is open.
                                if (GlobalValues.useNewTradeFlag)
                                {
                                    if (GlobalFunctions.FormIsExist(1003))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures).FillINEHold(holdInfo);
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.FormIsExist(1020))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld).FillINEHold(holdInfo);
                                    }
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
        /// Same coloring rule as the Korean grid, but keyed on the "buySale" column and the buySale
        /// property, compared against the same Hold_Direct_Buy and Hold_Direct_Sale constants.
        /// </summary>
        private void DataGridView_HoldINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;

                if (e != null && e.RowIndex < dataGridView.Rows.Count)
                {
                    // This grid is bound to HoldInfoInner, as in the click handlers. A row of any
                    // other type gives null, and the exception that follows is caught and logged.
                    HoldInfoInner holdInfo = dataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                    if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                    {
                        if (holdInfo.buySale == GlobalConstants.Hold_Direct_Buy)
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                        }
                        else if (holdInfo.buySale == GlobalConstants.Hold_Direct_Sale)
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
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
        /// 滚动条置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_HoldINE_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Same first-row display as the Korean grid's RowsAdded handler.
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 现货对价平仓

        /// <summary>
        /// Counter-price close for the selected AM holding. It acts only when the outer tab is the
        /// stock page and the inner tab is the AM page, compared by caption text; on any other tab
        /// the click does nothing and shows no message. Each failed check shows a message and
        /// returns before anything is sent, in this order: selection, market tradability,
        /// direction, sellable commodity, sell permission, code match, nonzero price, optional
        /// confirmation, funds account, volume.
        /// </summary>
        private void button_mkdjpc_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");

                #region
                // These locals start empty and are only filled on the path that reaches Order, so
                // no partly built order leaves from an earlier return.
                string accountCode = "";      //客户代码
                string localCode = "";       //本地编号
                string commandCode = "";     //命令代码
                string entrustPrice = "";    //报单价格
                string entrustAmount = "";   //手数
                string futAcco = "";          //期货帐户
                string tradeType = "";       //交易类型
                string hasOrderCount = "";    //已经申报的数量，上行返回的参数
                // Starts true and turns false only when the user cancels the partial-volume prompt
                // below; false means no order is placed.
                bool isOverSelledFlag = true;
                #endregion

                if ((tabControl_HoldSearch.SelectedTab.Text == tabPageStock.Text))
                {
                    if (tabControl_HoldStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                    {
                        //暂只判断AM市场
                        if ((dataGrid_HoldStockAM.SelectedRows == null || dataGrid_HoldStockAM.SelectedRows.Count == 0))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            return;
                        }

                        #region 是否可交易判断
                        string tipsStr = "";
                        // istradeCan fills tipsStr through ref, and that text is shown unchanged
                        // when trading is not allowed for MarketType_StockAM.
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref tipsStr))
                        {
                            MessageBox.Show(tipsStr);
                            return;
                        }
                        #endregion

                        #region  AM市场
                        HoldInfoDispStockHK holdInfoDispHK = dataGrid_HoldStockAM.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        if (holdInfoDispHK != null && holdInfoDispHK.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)//20160316  修改现货启用平仓指令 现货平仓指令只能做卖出操作
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100682"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                        // The lookup result is stored in the shared stockInfo member, replacing
                        // whatever it held, before its FCanSell flag is checked.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoDispHK.FCommodityNo);
                        //需要判断下商品是否可以买卖
                        if (!stockInfo.FCanSell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100666"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }

                        //需要判断下是否允许下卖单
                        if (!GlobalValues.SellStockAM)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100658"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                        // If the looked-up quote's code differs from the row's FCommodityNo, the
                        // handler ends without any message.
                        if (holdInfoDispHK.FCommodityNo == stockInfo.code)
                        {
                            #region  确认对价、数量是否正确
                            {
                                //报单价格  --这里从行情中取卖价
                                entrustPrice = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                // getMarketHideData turns the quote's sale price into the order
                                // price string. A value that PaseDecimal reads as 0 stops the
                                // close with message 100457.
                                if (GlobalFunctions.PaseDecimal(entrustPrice) == 0)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                    return;
                                }
                                //对价信息二次确认
                                if (checkBox_needConfirm.Checked)
                                {
                                    // Button2 (Cancel) is the default, so pressing Enter on this
                                    // prompt aborts the close.
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"),
                                        GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }
                            #endregion

                            #region  组织帐号信息

                            // The funds account is chosen from the quote, and its currency is
                            // named in the failure message. Without an account there is no account
                            // code and nothing is sent.
                            ZiJinInfo userZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (userZiJinInfo != null)
                            {
                                accountCode = userZiJinInfo.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                return;
                            }

                            #endregion

                            #region  确认手数是否正确
                            {
                                //手数
                                if (GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol) == 0)
                                {
                                    // A tradable volume that parses to 0 ends the close here,
                                    // before the partial-volume prompt.
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                    return;
                                }
                                // Worked example: FHoldVol 500 and FCanTradeVol 300 give 300 <
                                // 500, so the user is asked whether to close only the 300 that can
                                // trade. OK sends 300; Cancel clears isOverSelledFlag. When
                                // FCanTradeVol equals FHoldVol, no prompt appears. Math.Abs makes
                                // negative volumes compare by size.
                                if (Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol)) < Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FHoldVol)))
                                {
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                    {
                                        isOverSelledFlag = false;
                                    }
                                }
                            }
                            #endregion

                            if (isOverSelledFlag)  //当isOverSelledFlag==false 表示不下单
                            {
                                //买卖类型
                                tradeType = FormTradeStockAM.userType;

                                //本地编号
                                localCode = GlobalFunctions.getNextLocalNumberStockAM();
                                //命令代码
                                commandCode = CommandCode.OrderStockHK;
                                //买卖类型
                                futAcco = "1";
                                //手数
                                entrustAmount = Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol)).ToString();
                                // hasOrderCount is "1" on this counter-price path and "2" on the
                                // market path. Together with the price, it is the only Order
                                // argument that differs between the two buttons.
                                hasOrderCount = "1";

                                //报单价格  --这里从行情中取卖价
                                entrustPrice = GlobalFunctions.getMarketHideData(stockInfo.salePrice);

                                #region 包裹数组，提交下单操作
                                // The amount is the absolute tradable volume, so FCanTradeVol
                                // "-300" is sent as "300". The price is read again from stockInfo
                                // just before this call, after the dialogs. The local number is
                                // requested only after every check and prompt has passed.
                                Order(accountCode, commandCode, localCode, futAcco
                                    , entrustPrice, entrustAmount
                                    , hasOrderCount, tradeType, "2");
                                #endregion
                            }
                        }

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception along the chain is logged, and the user sees no message for it.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 现货市价平仓

        /// <summary>
        /// Market-price close for the selected AM holding. It uses the same tab gate and checks as
        /// the counter-price button, but sends an empty price and skips the code-match and
        /// zero-price checks. It can also show an extra market-order notice first.
        /// </summary>
        private void button_mksjpc_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");

                #region
                string accountCode = "";      //客户代码
                string localCode = "";       //本地编号
                string commandCode = "";     //命令代码
                string entrustPrice = "";    //报单价格
                string entrustAmount = "";   //手数
                string futAcco = "";          //期货帐户
                string tradeType = "";       //交易类型
                string hasOrderCount = "";    //已经申报的数量，上行返回的参数
                bool isOverSelledFlag = true;
                #endregion

                //持仓查询拿持仓商品进行下单  --暂只判断AM市场
                if ((tabControl_HoldSearch.SelectedTab.Text == tabPageStock.Text))
                {
                    if (tabControl_HoldStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                    {
                        #region  AM
                        if ((dataGrid_HoldStockAM.SelectedRows == null || dataGrid_HoldStockAM.SelectedRows.Count == 0))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            return;
                        }
                        #region 是否可交易判断
                        string tipsStr = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref tipsStr))
                        {
                            MessageBox.Show(tipsStr);
                            return;
                        }
                        #endregion

                        HoldInfoDispStockHK holdInfoDispHK = dataGrid_HoldStockAM.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        if (holdInfoDispHK != null && holdInfoDispHK.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)//20160316  修改现货启用平仓指令 现货平仓指令只能做卖出操作
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100682"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                        // As in the counter-price handler, the lookup overwrites the shared
                        // stockInfo member.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoDispHK.FCommodityNo);
                        //需要判断下商品是否可以买卖
                        if (!stockInfo.FCanSell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100666"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }

                        //需要判断下是否允许下卖单
                        if (!GlobalValues.SellStockAM)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100658"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }

                        #region 市价平仓特殊处理
                        // When GlobalValues.isStockAMMarketOrderNoticeFlag is set, a modal
                        // FormMsgWithCheckBox opens on top and centered. Only a DialogResult of No
                        // aborts; any other way of closing it lets the close go on.
                        if (GlobalValues.isStockAMMarketOrderNoticeFlag)//韩股市价平仓处理
                        {
                            FormMsgWithCheckBox f = new FormMsgWithCheckBox();
                            String message = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                            String message1 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                            String caption = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                            f.Init(message, message1, caption, true);
                            f.TopMost = true;
                            f.StartPosition = FormStartPosition.CenterScreen;
                            f.ShowInTaskbar = false;
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.No)
                            {
                                return;
                            }
                        }
                        #endregion

                        #region  确认对价、数量是否正确
                        {
                            //对价信息二次确认
                            if (checkBox_needConfirm.Checked)
                            {
                                // The confirmation uses message 100344 instead of the
                                // counter-price text 100345; Cancel is again the default button.
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"),
                                    GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                    == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        #endregion

                        #region  组织帐号信息

                        // The quote is fetched a second time here and overwrites stockInfo, so the
                        // account is chosen from this second lookup.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoDispHK.FCommodityNo);
                        ZiJinInfo userZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (userZiJinInfo != null)
                        {
                            accountCode = userZiJinInfo.accountNo;
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                            return;
                        }

                        #endregion

                        #region  确认手数是否正确
                        {
                            //手数
                            if (GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                return;
                            }
                            // Same partial-volume rule as the counter-price button: if the
                            // tradable volume is smaller in size than the held volume, the user
                            // must confirm.
                            if (Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol)) < Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FHoldVol)))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    isOverSelledFlag = false;
                                }
                            }
                        }
                        #endregion

                        if (isOverSelledFlag)  //当isOverSelledFlag==false 表示不下单
                        {
                            //买卖类型
                            tradeType = FormTradeStockAM.userType;

                            //本地编号
                            localCode = GlobalFunctions.getNextLocalNumberStockAM();
                            //命令代码
                            commandCode = CommandCode.OrderStockHK;
                            //买卖类型
                            futAcco = "1";
                            //手数
                            entrustAmount = Math.Abs(GlobalFunctions.PaseInt(holdInfoDispHK.FCanTradeVol)).ToString();
                            // "2" goes with the empty price below, where the counter-price path
                            // sends "1" with a price.
                            hasOrderCount = "2";

                            //报单价格  --市价单不带价格
                            entrustPrice = "";

                            #region 包裹数组，提交下单操作
                            Order(accountCode, commandCode, localCode, futAcco
                                , entrustPrice, entrustAmount
                                , hasOrderCount, tradeType, "2");
                            #endregion
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, the failure is logged and the close is abandoned
                // without a message.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// The components container, when present, is disposed only on an explicit dispose
        /// (disposing true). The base call then releases the form's own resources and must run in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
