/*
 * Handles four drag-order form actions. One attaches a stop-loss/take-profit setting to an order.
 * The others cancel all or only the buy pending orders of the current instrument, or close all of
 * its positions. Each button handler first runs the same gate on the form's stock field: a null
 * check, a refusal for productType "8", then login and trading-right validation. Exceptions are
 * logged and swallowed. The cancel handlers pick the pending-order list that matches
 * stock.MarketType and walk it backwards. For each entry of the current code they rebuild an
 * exchange-plus-order-number key, look up the order record, and pass it to cancelOneWeituoInfo or
 * raise an event for it. UpdateWeituoByYinSun appends to the shared
 * GlobalValues.yingsunsetDataList_QuickHand and copies the setting onto the order object.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using System;
using System.Linq;
using System.Windows.Forms;
using static BaseLib.TradeDataManager;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Builds a YingSunSetInfo for the given order from the form's stop controls and adds it to
        /// the shared quick-order list. It then copies the chosen values onto the order so it
        /// carries them too. Nothing happens unless checkBox_stopLoss is checked. The combo value
        /// "1" selects a fixed-price record; any other selection builds a tracing record from
        /// txt_ZhiSunPrice.
        /// </summary>
        private void UpdateWeituoByYinSun(WeiTuoInfo weituo)
        {
            // A null order is ignored, so callers may pass the result of a lookup that found
            // nothing.
            if (weituo == null) return;
            //有止损止盈则生成止损止盈记录
            if (checkBox_stopLoss.Checked)
            {
                // This casts SelectedItem with "as", so the combo must hold ComboboxInfo items and
                // have a selection. Otherwise reading .value throws, and this method has no catch
                // of its own.
                if ((comboBox_Stoplosstype_dragOrder.SelectedItem as ComboboxInfo).value == "1")
                {
                    // The fixed-price record is created only if at least one of the two price
                    // boxes is non-empty per GlobalFunctions.isNull. If both are blank, no record
                    // is added and the order is left unchanged.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text.Trim())
                    || !GlobalFunctions.isNull(textBox_stopProfitPrice.Text.Trim()))
                    {
                        // traceFlag "0" marks this record as the non-tracing kind, in contrast to
                        // "1" in the other branch; orderType starts at "2" and may be overridden
                        // below.
                        YingSunSetInfo yinsun = new YingSunSetInfo();
                        yinsun.traceFlag = "0";
                        yinsun.contractNo = weituo.code;
                        yinsun.localNo = weituo.localNo;
                        yinsun.orderType = "2";
                        // Each price is set only when its box has text, so a missing side stays at
                        // the YingSunSetInfo default. The HKEX dot defaults below test exactly
                        // that.
                        if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text.Trim())) yinsun.stopLossPrice = textBox_stopLossPrice.Text.Trim();
                        if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text.Trim())) yinsun.stopProfitPrice = textBox_stopProfitPrice.Text.Trim();
                        // For HKEX instruments orderType switches to "1". A dot value of "20" is
                        // filled in only for the side whose price was set, so a record with only a
                        // stop-loss price gets only stopLossDot.
                        if (stock.jiaoyisuo == "HKEX")
                        {
                            yinsun.orderType = "1";
                            if (!string.IsNullOrEmpty(yinsun.stopLossPrice))
                            {
                                yinsun.stopLossDot = "20";//默认值
                            }
                            if (!string.IsNullOrEmpty(yinsun.stopProfitPrice))
                            {
                                yinsun.stopProfitDot = "20";//默认值
                            }
                        }
                        // The trigger type follows the order side: "2" when buySale equals
                        // TRADE_BUYSALE_BUY, and "3" for every other value.
                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            yinsun.triggerType = "2";//买
                        }
                        else
                        {
                            yinsun.triggerType = "3";//卖
                        }
                        // The record goes into the global quick-order list before the order is
                        // flagged. Both the list and hasYingSunSetFlag are changed together on
                        // this path.
                        GlobalValues.yingsunsetDataList_QuickHand.Add(yinsun);
                        weituo.hasYingSunSetFlag = true;
                        // The order mirrors the record's dots and prices. The codes are also
                        // turned into display names through the GlobalFunctions lookups, so the
                        // order holds names while the record keeps the raw codes.
                        weituo.stopLossDot = yinsun.stopLossDot;
                        weituo.stopLossPrice = yinsun.stopLossPrice;
                        weituo.stopProfitDot = yinsun.stopProfitDot;
                        weituo.stopProfitPrice = yinsun.stopProfitPrice;
                        weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(yinsun.orderType);
                        weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(yinsun.triggerType);
                    }
                }
                else
                {
                    // This is the tracing branch. It adds a record whenever the checkbox is
                    // checked, with no test for an empty txt_ZhiSunPrice, so a blank box yields a
                    // record with an empty stopLossPrice.
                    YingSunSetInfo yinsun = new YingSunSetInfo();
                    yinsun.contractNo = weituo.code;
                    yinsun.localNo = weituo.localNo;
                    yinsun.orderType = "2";
                    // On HKEX only stopLossDot gets the "20" default here, because this branch
                    // sets no profit price.
                    if (stock.jiaoyisuo == "HKEX")
                    {
                        yinsun.orderType = "1";
                        yinsun.stopLossDot = "20";//默认值  
                    }
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        yinsun.triggerType = "2";//买
                    }
                    else
                    {
                        yinsun.triggerType = "3";//卖
                    }
                    // traceFlag "1" and validity "1" mark this as the tracing kind. The fixed
                    // values that follow (openPrice 1.0m, tracePriceDiff 1, closeFlag "0") are set
                    // no matter what the form shows.
                    yinsun.traceFlag = "1";
                    yinsun.validity = "1";//有效类型
                    // txt_ZhiSunPrice feeds stopLossPrice on the record and, further down,
                    // stopReducePrice on the order.
                    yinsun.stopLossPrice = txt_ZhiSunPrice.Text.Trim();//追踪动点
                    yinsun.openPrice = 1.0m;//触发动点
                    yinsun.tracePriceDiff = 1;//当止损价低于当时获取的止损选项中的触发动点时，下单类型以市价委托，否则以限价委托
                    yinsun.closeFlag = "0";

                    GlobalValues.yingsunsetDataList_QuickHand.Add(yinsun);
                    weituo.hasYingSunSetFlag = true;
                    // The order fields are filled from the record's fields under different names.
                    // validDate is built from validity, stopReducePrice from stopLossPrice,
                    // stopProfitPrice from openPrice, stopLossPrice from tracePriceDiff and
                    // reduceType from closeFlag.
                    weituo.validDate = GlobalFunctions.getValidateByCode(yinsun.validity);
                    weituo.stopReducePrice = yinsun.stopLossPrice;
                    // decimal 1.0m keeps its one decimal place when formatted, so this stores
                    // "1.0" in a culture with a dot separator or "1,0" in one with a comma.
                    weituo.stopProfitPrice = yinsun.openPrice.ToString();//触发动点
                    // The int 1 concatenated with an empty string yields "1", so the order's
                    // stopLossPrice holds the trace price difference as text.
                    weituo.stopLossPrice = yinsun.tracePriceDiff + "";//当止损价低于当时获取的止损选项中的触发动点时，下单类型以市价委托，否则以限价委托
                    weituo.reduceType = yinsun.closeFlag;
                    weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(yinsun.orderType);
                    weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(yinsun.triggerType);
                }
            }
        }

        /// <summary>
        /// 全部撤单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_CancelAll_Click(object sender, EventArgs e)
        {
            // The whole cancel sequence runs inside this try. Any exception, including one thrown
            // part way through the loop, stops the remaining cancellations and is only logged.
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体全部撤单按钮操作");

                // Without a current instrument there is nothing to cancel, and the handler returns
                // quietly without a message.
                if (stock == null)
                {
                    return;
                }
                //团购产品不能操作
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                //校验是否已经登录
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                //校验是否有交易权限
                if (!GlobalFunctions.TradeRightValidate(stock))
                {
                    return;
                }
                //校验用户当前节点下是否持仓
                if (!HoldGuaDan(GlobalConstants.TRADE_BUYSALE_BUY) && !HoldGuaDan(GlobalConstants.TRADE_BUYSALE_SALE))
                {
                    // This message shows only when HoldGuaDan reports nothing for both the buy
                    // side and the sale side. If either side has an entry, the handler goes on.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // The confirmation prompt shows only when the IsNeedNoticeWhenCancelOrder setting
                // is on. Its default button is Button2, so pressing Enter on the dialog selects
                // the second button rather than OK.
                if (GlobalValues.ParameterConfig.Common.IsNeedNoticeWhenCancelOrder)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100013"), GlobalFunctions.getTxtByKey("Msg_Title_200003"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        //用户点击否则不撤单
                        return;
                    }
                }
                // Each market type keeps its pending orders in its own list. Exactly one branch
                // runs, chosen by the first matching test in this order. The final TradeType.Stock
                // test is reached only when none of the MarketType values matched.
                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The loop walks from the last index down to 0. If cancelling removes an entry
                    // from this list, the entries still to be visited keep their indices. An empty
                    // list skips the loop.
                    for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = GlobalValues.GuaDanDataListStockCN[i];

                        if (guaDan.code == stock.code)
                        {
                            // The order lookup key is the exchange code, the shared separator and
                            // the order number. For example, exchange "X", separator "|" and order
                            // "123" give "X|123".
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;
                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);
                            // The looked-up record is passed on as is. Handling a failed lookup is
                            // left to cancelOneWeituoInfo.
                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                //港交所市场可撤掉挂单列表中该期货的所有未成交的委托
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Hong Kong stocks need an extra market-specific check before any
                    // cancellation. If it fails, no order in the list is touched.
                    if (!GlobalFunctions.StockHKCancelOrderValidate(stock)) return;

                    for (int i = StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockHKEX.GuaDanDataList[i];
                        if (guaDan.code == stock.code)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockNASD.GuaDanDataList[i];
                        if (guaDan.code == stock.code)
                        {
                            // Unlike the other branches, this key takes its exchange part from the
                            // instrument's stock.jiaoyisuo rather than from the pending entry's
                            // jiaoyisuo_code.
                            string orderKey = stock.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    #region 输入条件
                    // Within external futures, TradeType.FuturesCNOut reads
                    // GlobalValues.GuaDanDataListIne. All other external futures read the general
                    // GlobalValues.GuaDanDataList.
                    if (stock.TradeType == TradeType.FuturesCNOut)//上期能源的股票
                    {
                        for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo guaDan = GlobalValues.GuaDanDataListIne[i];
                            if (guaDan.code == stock.code)
                            {
                                string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                                cancelOneWeituoInfo(weituo, stock);
                            }
                        }
                    }
                    else
                    {
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo guaDan = GlobalValues.GuaDanDataList[i];
                            if (guaDan.code == stock.code)
                            {
                                string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                                cancelOneWeituoInfo(weituo, stock);
                            }
                        }
                    } 
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    #region 输入条件
                    for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (guaDan.code == stock.code)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    #region 输入条件
                    for (int i = StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockKRX.GuaDanDataList[i];
                        if (guaDan.code == stock.code)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    #region 输入条件
                    for (int i = StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockSGXQ.GuaDanDataList[i];
                        if (guaDan.code == stock.code)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    #region 输入条件
                    // Stock types without a dedicated branch are resolved through the
                    // TradeDataManager indexer by exchange. The pending list comes from the
                    // returned TradeDataInfo.
                    TradeDataInfo info = Instance[stock.jiaoyisuo];
                    for (int i = info.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = info.GuaDanDataList[i];
                        if (guaDan.code == stock.code)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            // This branch does not call cancelOneWeituoInfo. It raises the
                            // DragOrder_Send_CancelInfoStockHK event with the order record, so
                            // whoever handles that event carries out the cancel.
                            DummyDoc.TriggerEvent(this, InfoType.DragOrder_Send_CancelInfoStockHK, weituo);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not shown to the user, so a failed cancel only leaves
                // a trace in the log.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 全部平仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_PingCangAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体全部平仓按钮操作");
                if (stock == null)
                {
                    return;
                }
                //团购产品不能操作
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                //校验是否已经登录
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                //校验是否有交易权限
                if (!GlobalFunctions.TradeRightValidate(stock))
                {
                    return;
                }
                // Closing positions adds one more gate beyond the cancel handlers:
                // StcokBuySellValidate must pass. There is no pending-order check and no
                // confirmation prompt on this path.
                if (!GlobalFunctions.StcokBuySellValidate(stock))
                {
                    return;
                }

                // All the closing work, for the current instrument only, is handed to
                // logic.CounterPingCangAllByCurrentStock once every gate has passed.
                logic.CounterPingCangAllByCurrentStock();
            }
            catch (Exception ex)
            {
                // As with the cancel handlers, any exception during validation or closing is
                // logged and swallowed.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤买单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancelBuy_Click(object sender, EventArgs e)
        {
            // Cancels only the buy-side pending orders of the current instrument. It uses the same
            // gate, prompt and market dispatch as the cancel-all handler, but writes no operation
            // log entry first.
            try
            {
                if (stock == null)
                {
                    return;
                }
                //团购产品不能操作
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                //校验是否已经登录
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                //校验是否有交易权限
                if (!GlobalFunctions.TradeRightValidate(stock))
                {
                    return;
                }
                //校验用户当前节点下是否持仓
                if (!HoldGuaDan(GlobalConstants.TRADE_BUYSALE_BUY))
                {
                    // The buy-only check uses its own message key (Msg_Content_100685). The prompt
                    // below also uses its own keys (Cancel_Confirm_Msg and its title) instead of
                    // those of the cancel-all handler.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100685"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (GlobalValues.ParameterConfig.Common.IsNeedNoticeWhenCancelOrder)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        //用户点击否则不撤单
                        return;
                    }
                }
                // Here the buy side is matched against TRADE_BUYSALE_BUY. The branches after this
                // one compare buySale with GlobalFunctions.getBuySaleByCode("1") instead.
                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = GlobalValues.GuaDanDataListStockCN[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    if (!GlobalFunctions.StockHKCancelOrderValidate(stock)) return;

                    for (int i = StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockHKEX.GuaDanDataList[i];

                        // An entry is cancelled only when both its code and its buySale value
                        // match. Sell orders for the same instrument stay in the list untouched.
                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockNASD.GuaDanDataList[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            // As in the cancel-all handler, the US stock branch builds its key
                            // from stock.jiaoyisuo instead of the entry's exchange code.
                            string orderKey = stock.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    #region 输入条件
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo guaDan = GlobalValues.GuaDanDataListIne[i];

                            if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                            {
                                string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                                cancelOneWeituoInfo(weituo, stock);
                            }
                        }
                    }
                    else
                    {
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo guaDan = GlobalValues.GuaDanDataList[i];

                            if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                            {
                                string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                                cancelOneWeituoInfo(weituo, stock);
                            }
                        }
                    } 
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    #region 输入条件
                    for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = GlobalValues.GuaDanDataListFuturesCN[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    #region 输入条件
                    for (int i = StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockKRX.GuaDanDataList[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    #region 输入条件
                    for (int i = StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = StockSGXQ.GuaDanDataList[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            cancelOneWeituoInfo(weituo, stock);
                        }
                    }
                    #endregion
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    #region 输入条件
                    // The exchange-indexed lookup is only reached when MarketType matched none of
                    // the branches above and the TradeType is in TradeType.Stock.
                    TradeDataInfo info = Instance[stock.jiaoyisuo];
                    for (int i = info.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDan = info.GuaDanDataList[i];

                        if (guaDan.code == stock.code && guaDan.buySale == GlobalFunctions.getBuySaleByCode("1"))
                        {
                            string orderKey = guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo;

                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderKey);

                            // Matching buy orders are passed on through the
                            // DragOrder_Send_CancelInfoStockHK event, not cancelled directly, the
                            // same as in the cancel-all handler.
                            DummyDoc.TriggerEvent(this, InfoType.DragOrder_Send_CancelInfoStockHK, weituo);
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
