/*
 * Places one-click futures orders from the trading form and decides whether each order opens a
 * position, closes one or closes today's position. It can first cancel working orders in the same
 * direction. do_Quick checks the form state, sizes the order from a default quantity times the
 * rate box, prices it and classifies it as open or close from current holdings. It then either
 * sends the order through InfoHandler or passes it to do_KaiMan_Auto_Cancel or
 * do_PingCang_Auto_Cancel. When those two find matching working orders, they add them to the
 * shared GlobalValues.autoCancelList, send cancels through cancelOneWeituoInfo, set
 * GlobalValues.waitEndCancelFlag and park the order in waitEndCancelOrderList instead of sending
 * it. checkData is a separate chain of checks over the manual order inputs.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using System.Linq;


namespace VelnoVik
{
    public partial class FormTradeFuturesOld : DummyDoc, FormInterface
    {






        /// <summary>
        /// Builds and routes a quick order for the current stock. type must start with "buy" or
        /// "sale"; only "buy1", "buy2", "sale1" and "sale2" get a default quantity. Beyond is
        /// passed unchanged to the price lookup. Every failure returns silently or after a message
        /// box, and exceptions are logged rather than thrown.
        /// </summary>
        public void do_Quick(string type, string Beyond = "")
        {


            // Set only by this call once it takes waitEndDoQuickFlag, so the finally block never
            // clears a flag owned by another call that is still running.
            bool ownsQuickFlag = false;
            try
            {
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }

                if (!GlobalFunctions.TradeLoginValidate(TradeType.Futures))
                {
                    return;
                }

                int quickOrderFailReason = 0;

                // A quick order is already being built, so this call backs out; it does not own
                // the flag.
                if (waitEndDoQuickFlag)
                {
                    quickOrderFailReason = 1;
                    return;
                }

                // Auto-cancels started by an earlier close or open-full order are still pending,
                // so no new quick order may start.
                if (GlobalValues.waitEndCancelFlag)
                {
                    quickOrderFailReason = 2;
                    return;
                }
                waitEndDoQuickFlag = true;
                ownsQuickFlag = true;

                NetInfo netInfo = new NetInfo();
                // The funds record chosen for the stock supplies the account number; without one
                // the user is shown a message that includes the stock's currency.
                var ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);

                if (ziJinInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }
                netInfo.accountNo = ziJinInfo.accountNo;
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.ORDER;
                netInfo.clientNo = GlobalValues.CurrentUserFutures;
                netInfo.todayCanUse = FormTradeFutures.userType;

                // Each outgoing order gets the next local sequence number.
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                OrderInfo weituo = new OrderInfo();


                weituo.exchangeCode = stock.jiaoyisuo;
                weituo.code = stock.code;
                // Only the prefix decides the direction, so a type such as "buy3" gets a direction
                // but keeps quantity "0" and is rejected after the rate is applied.
                if (type.StartsWith("buy"))
                {
                    weituo.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    weituo.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // The default quantity depends only on direction; the "1" and "2" variants differ
                // only in the price that getFuturesQuickPrice picks from type.
                string orderNumber = "0";
                if (type == "buy1")
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }

                else if (type == "buy2")
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);

                }
                else if (type == "sale1")
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);

                }
                else if (type == "sale2")
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }

                // An empty rate or a literal "0" asks the user whether to go on with a rate of 1;
                // Cancel is the default button and leaves focus on the rate box.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text) || (textBox_quickorder_rate.Text.Trim() == "0"))
                {
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200026");
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100530"), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        textBox_quickorder_rate.Focus();
                        return;
                    }
                    else
                    {
                        textBox_quickorder_rate.Text = "1";
                    }
                }
                // Catches rates that passed the previous test but are still not positive, such as
                // a negative value.
                if (GlobalFunctions.PaseDecimal( textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // The final quantity is the rate times the default quantity, rounded to a whole
                // number. For example, rate 2 and default 3 give "6".
                orderNumber = ((int)GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNumber), 0)).ToString("#");

                if (orderNumber == "0")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                weituo.orderNumber = orderNumber.ToString();

                // The price is chosen from type and Beyond; an empty result stops the order with
                // only a log entry.
                string orderPrice = GlobalFunctions.getFuturesQuickPrice(stock, type, Beyond); ;
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                weituo.orderPrice = orderPrice;


                weituo.priceType = "1";
                weituo.FIsRiskOrder = "C";
                weituo.accountNo = netInfo.accountNo;


                weituo.validDate = "1";

                weituo.userId = netInfo.clientNo;

                #region 平仓优先撤单
                // todayHoldNumber ends up as the quantity this order may close, and later serves
                // as the cap for the order and the limit passed to the close-cancel routine.
                int todayHoldNumber = 0;     //今仓的数量
                int yesterdayHoldNumber = 0;

                int yesterdayCanPairNum = 0;       //可对冲的数量
                int yesterdayCanPingCangNum = 0;

                // Fills yesterday's held quantity and yesterday's offsettable quantity for the
                // contract; they feed the overseas branch below and the decision whether close
                // auto-cancel may run.
                GlobalFunctions.calContractPaiDuiNumberFutures(stock.jiaoyisuo, stock.code, out yesterdayHoldNumber, out yesterdayCanPairNum);
                bool isPingcang = false; //不考虑压单的情况

                // The cancel method ("0" or another value) controls when a close counts as a
                // close-first case and how quantity is set in do_PingCang_Auto_Cancel. Each of the
                // two flags turns on its auto-cancel routine only when it is "1".
                string common_pingcang_cancel_method = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);
                string common_kaiman_auto_cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", GlobalValues.SelfParamSetConfig);
                string common_pingcang_auto_cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", GlobalValues.SelfParamSetConfig);

                // Domestic contracts and NY-INE take their holdings from ChiCangDataCNList, which
                // keeps long and short, today and total, separately. Other exchanges use netted
                // hold numbers.
                if (GlobalFunctions.isInnerFuturesContract(stock.jiaoyisuo) || stock.jiaoyisuo == "NY-INE")
                {
                    var holdInfoInner = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);
                    if (holdInfoInner != null)
                    {
                        // A sell closes long holdings and a buy closes short holdings; with no
                        // opposite holdings the order opens a position.
                        if (weituo.buySale == "2")
                        {
                            if (holdInfoInner.totalHoldBuyNumber > 0)
                            {
                                // Only SHFE gets close-today: when there is a today long position,
                                // the sell is capped at today's long quantity.
                                if ((holdInfoInner.todayHoldBuyNumber > 0) && stock.jiaoyisuo == "SHFE")
                                {
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;

                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > holdInfoInner.todayHoldBuyNumber)
                                    {
                                        weituo.orderNumber = holdInfoInner.todayHoldBuyNumber.ToString();
                                    }
                                    todayHoldNumber = holdInfoInner.todayHoldBuyNumber;
                                }
                                else
                                {
                                    // Otherwise a plain close is capped at the total long
                                    // quantity. For example, an order of 10 against 4 held longs
                                    // becomes 4.
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;

                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > holdInfoInner.totalHoldBuyNumber)
                                    {
                                        weituo.orderNumber = holdInfoInner.totalHoldBuyNumber.ToString();
                                    }
                                    todayHoldNumber = holdInfoInner.totalHoldBuyNumber;

                                }

                            }
                            else
                            {
                                weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;

                            }
                        }
                        else
                        {
                            if (holdInfoInner.totalHoldSaleNumber > 0)
                            {
                                if ((holdInfoInner.todayHoldSaleNumber > 0) && stock.jiaoyisuo == "SHFE")
                                {
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > holdInfoInner.todayHoldSaleNumber)
                                    {
                                        weituo.orderNumber = holdInfoInner.todayHoldSaleNumber.ToString();
                                    }
                                    todayHoldNumber = holdInfoInner.todayHoldSaleNumber;

                                }
                                else
                                {

                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > holdInfoInner.totalHoldSaleNumber)
                                    {
                                        weituo.orderNumber = holdInfoInner.totalHoldSaleNumber.ToString();
                                    }
                                    todayHoldNumber = holdInfoInner.totalHoldSaleNumber;
                                }

                            }
                            else
                            {
                                weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;

                            }
                        }

                        // For domestic contracts only a close with method "0" counts as
                        // close-first, whatever the quantity.
                        if (weituo.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG && common_pingcang_cancel_method == "0")
                        {
                            isPingcang = true;
                        }
                    }
                    else
                    {
                        // No holding record for the code means there is nothing to close, so the
                        // order opens.
                        weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }

                }
                else
                {

                    int totalHoldNumber = 0;
                    int totalCanUseNumber = 0;


                    // Returns two hold figures for the contract. A buy closes against
                    // totalHoldNumber and a sell closes against totalCanUseNumber.
                    GlobalFunctions.calContractHoldNumberFutures(stock.jiaoyisuo, stock.code, out totalCanUseNumber, out totalHoldNumber);





                    // Nets the two figures so at most one stays positive. For example, hold 5 and
                    // can-use 2 become hold 3 and can-use 0; equal figures both become 0, so the
                    // order opens.
                    if (totalHoldNumber > totalCanUseNumber)
                    {
                        totalHoldNumber = totalHoldNumber - totalCanUseNumber;
                        totalCanUseNumber = 0;
                    }
                    else
                    {
                        totalCanUseNumber = totalCanUseNumber - totalHoldNumber;
                        totalHoldNumber = 0;
                    }

                    //多空方向 相反
                    if (weituo.buySale == "1")
                    {
                        // For a buy, yesterday's held quantity decides whether close auto-cancel
                        // may run.
                        yesterdayCanPingCangNum = yesterdayHoldNumber;

                        if (totalHoldNumber > 0)
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            // Today's closable part is the netted hold minus yesterday's holding.
                            // For example, 5 minus 2 gives 3, and this can be negative.
                            todayHoldNumber = totalHoldNumber - yesterdayHoldNumber;
                            if (common_pingcang_cancel_method == "0")
                            {
                                isPingcang = true;
                            }
                            else
                            {
                                // With a method other than "0", a close counts as close-first only
                                // when the order exceeds today's closable part. For example, an
                                // order of 4 against 3 sets it.
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > todayHoldNumber)
                                {
                                    isPingcang = true;
                                }
                            }

                        }
                        else
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                    }
                    else
                    {
                        // For a sell, yesterday's offsettable quantity plays the same role that
                        // yesterday's hold plays for a buy.
                        yesterdayCanPingCangNum = yesterdayCanPairNum;
                        if (totalCanUseNumber > 0)
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;

                            // Today's closable part for a sell is the netted can-use quantity
                            // minus yesterday's offsettable quantity.
                            todayHoldNumber = totalCanUseNumber - yesterdayCanPairNum;

                            if (common_pingcang_cancel_method == "0")
                            {
                                isPingcang = true;
                            }
                            else
                            {
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > todayHoldNumber)
                                {
                                    isPingcang = true;
                                }
                            }

                        }
                        else
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                    }


                }
                #endregion


                // Capping to a holding figure can leave a zero quantity, which is logged and
                // dropped.
                if (GlobalFunctions.PaseInt(weituo.orderNumber) == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                // A final check on code, direction and quantity that can stop the order.
                if (!GlobalFunctions.YingSunSetMsg(stock.code, weituo.buySale, weituo.orderNumber))
                {
                    return;
                }
                // Serializes the order now; the open paths send this form unchanged, and the close
                // path below re-serializes after any cap.
                netInfo.infoT = weituo.MyToString();

                #region 其他平仓方式走快速平仓
                // Opening orders go to open-full auto-cancel when its flag is "1"; otherwise they
                // are sent directly.
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    if (common_kaiman_auto_cancel_flag == "1")
                    {
                        do_KaiMan_Auto_Cancel(netInfo, weituo, stock, true, quickOrderFailReason);
                        return;
                    }
                    else
                    {
                        // When selling options is not generally allowed, a sell on an option
                        // product ("O" or its Chinese label) must pass checkSellOption before it
                        // is sent.
                        if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }
                        // Sends the order as a futures order message through InfoHandler.
                        InfoData d = new InfoData();
                        d.Info = netInfo;
                        d.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        InfoHandler(this, new InfoEvent(d));
                    }
                }
                //满足平仓单
                else if (isPingcang && yesterdayCanPingCangNum > 0 && common_pingcang_auto_cancel_flag == "1")
                {
                    // Passes todayHoldNumber as the closable limit; the routine may cancel working
                    // orders first and defer this order.
                    do_PingCang_Auto_Cancel(netInfo, weituo, stock, todayHoldNumber, true, quickOrderFailReason, common_pingcang_cancel_method);
                    return;
                }
                else
                {
                    // 当可平数量不等于0 且下单数量大于可平数量时 取可平数量下单
                    if (todayHoldNumber > 0 && (GlobalFunctions.PaseInt(weituo.orderNumber) > todayHoldNumber) && (GlobalFunctions.PaseInt(weituo.orderNumber) > todayHoldNumber))
                    {
                        // Caps a close at today's closable quantity when that is positive; a zero
                        // or negative figure leaves the quantity as it is.
                        weituo.orderNumber = todayHoldNumber.ToString();
                    }

                    if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
                    {
                        if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                        {
                            if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                            {
                                return;
                            }
                        }
                    }

                    // Serializes again because the quantity may have just been capped.
                    netInfo.infoT = weituo.MyToString();
                    InfoData d = new InfoData();

                    d.Info = netInfo;
                    d.InfoType = InfoType.TradeFutures_Send_OrderInfo; //委托
                    InfoHandler(this, new InfoEvent(d));
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Releases the quick-order lock only if this call took it, including after an
                // exception or an early return.
                if (ownsQuickFlag)
                {
                    waitEndDoQuickFlag = false;
                }
            }
        }



        /// <summary>
        /// Handles a close that may need working orders cancelled first. It acts only when
        /// addReduce is the plain close value; any other value leaves without sending.
        /// canPingCangNum is the closable limit computed by do_Quick.
        /// </summary>
        private void do_PingCang_Auto_Cancel(NetInfo netInfo, OrderInfo weituo, BaseLib.StockInfo stockInfo, int canPingCangNum, bool isQuick, int quickOrderFailReason, string common_pingcang_cancel_method)
        {
            try
            {
                // Scans pending orders from the end. It checks the index again on each pass
                // because the shared list can shrink while the loop runs.
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                {
                    #region 撤单优先平仓  自动撤单
                    //撤销挂单中的同向报单
                    for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        if (GlobalValues.GuaDanDataList.Count - 1 >= i)
                        {
                            // Only orders that are queued or partly filled can still be cancelled.
                            if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) ||
                                GlobalValues.GuaDanDataList[i].status.Equals((GlobalConstants.TRADE_STATUS_BUFEN)))
                            {
                                // Matches orders in the same direction as this one on the same
                                // contract and exchange; getBuySaleByCode turns the "1"/"2" code
                                // into the form the pending list stores.
                                if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) &&
                                    GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) &&
                                    GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(stock.jiaoyisuo))
                                {
                                    var cancelWeiTuo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                    // autoCancelList is shared, so additions are made under its
                                    // lock.
                                    lock (GlobalValues.autoCancelList)
                                    {
                                        GlobalValues.autoCancelList.Add(cancelWeiTuo);
                                    }
                                }
                            }
                        }
                    }
                    // The count covers the whole shared list, not just entries added by this scan.
                    if (GlobalValues.autoCancelList.Count > 0)
                    {
                        GlobalFunctions.logOperation("平仓自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                        // Setting this flag makes do_Quick refuse new quick orders. The close
                        // order is queued in waitEndCancelOrderList instead of being sent now.
                        GlobalValues.waitEndCancelFlag = true;
                        for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                        {
                            // Sends one cancel for each listed order, from the end of the list.
                            cancelOneWeituoInfo(GlobalValues.autoCancelList[i], stock);
                        }
                        lock (GlobalValues.waitEndCancelOrderList)
                        {
                            GlobalValues.waitEndCancelOrderList.Add(netInfo);
                        }

                    }
                    else
                    {
                        // Method "0" only lowers the quantity to the closable limit. Any other
                        // method sets it to the limit outright; for example, an order of 8 with a
                        // limit of 5 becomes 5. A limit of zero or less leaves the quantity
                        // unchanged.
                        if (canPingCangNum > 0)
                        {
                            if (common_pingcang_cancel_method == "0")
                            {
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > canPingCangNum)
                                {
                                    weituo.orderNumber = canPingCangNum.ToString();
                                }
                            }
                            else
                            {
                                weituo.orderNumber = canPingCangNum.ToString();
                            }
                        }



                        // Re-serializes so the sent message carries the adjusted quantity.
                        netInfo.infoT = weituo.MyToString();

                        // Same option-sell check as in do_Quick, applied to the adjusted quantity.
                        if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }

                        InfoData d = new InfoData();
                        d.Info = netInfo;
                        d.InfoType = InfoType.TradeFutures_Send_OrderInfo; //委托
                        InfoHandler(this, new InfoEvent(d));
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles an opening order when open-full auto-cancel is on. Cancels are considered only
        /// when the order is larger than the account can open; otherwise the order goes out as
        /// serialized by do_Quick.
        /// </summary>
        private void do_KaiMan_Auto_Cancel(NetInfo netInfo, OrderInfo weituo, BaseLib.StockInfo stockInfo, bool isQuick, int quickOrderFailReason)
        {
            try
            {
                // Any value other than open leaves the method without sending.
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    #region 开满优先平仓  自动撤单

                    bool isKaiMan = false;
                    // Open-full means the maximum openable quantity at this direction and price is
                    // below the order quantity. For example, a maximum of 3 against an order of 5
                    // counts.
                    if (GlobalFunctions.calMaxOrderNumberFutures(stockInfo.jiaoyisuo, weituo.code, (BuySellDirection)weituo.buySale.Int(), weituo.orderPrice)
                          < GlobalFunctions.PaseInt(weituo.orderNumber))
                    { isKaiMan = true; }

                    if (isKaiMan)
                    {
                        //撤销挂单中的同向报单
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            // Same backward scan with an index recheck as the close routine,
                            // matching queued or partly filled orders in the same direction on the
                            // same contract and exchange.
                            if (GlobalValues.GuaDanDataList.Count - 1 >= i)
                            {
                                if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) ||
                                    GlobalValues.GuaDanDataList[i].status.Equals((GlobalConstants.TRADE_STATUS_BUFEN)))
                                {

                                    if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) &&
                                        GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) &&
                                        GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(stockInfo.jiaoyisuo))
                                    {
                                        var cancelWeiTuo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                        lock (GlobalValues.autoCancelList)
                                        {
                                            GlobalValues.autoCancelList.Add(cancelWeiTuo);
                                        }
                                    }
                                }
                            }
                        }
                        // With cancels pending, the opening order is parked in
                        // waitEndCancelOrderList and quick orders stay blocked by
                        // waitEndCancelFlag.
                        if (GlobalValues.autoCancelList.Count > 0)
                        {
                            GlobalFunctions.logOperation("开满自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                            GlobalValues.waitEndCancelFlag = true;
                            for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                            {
                                cancelOneWeituoInfo(GlobalValues.autoCancelList[i], stock);
                            }
                            lock (GlobalValues.waitEndCancelOrderList)
                            {
                                GlobalValues.waitEndCancelOrderList.Add(netInfo);
                            }
                        }
                        else
                        {
                            #region
                            // No matching working orders were found, so the order is sent now
                            // after the option-sell check.
                            if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
                            {
                                if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                                {
                                    if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                    {
                                        return;
                                    }
                                }
                            }
                            InfoData d = new InfoData();
                            d.Info = netInfo;
                            d.InfoType = InfoType.TradeFutures_Send_OrderInfo; //委托
                            InfoHandler(this, new InfoEvent(d));
                            #endregion
                        }

                    }
                    else
                    {
                        #region
                        // The order fits within the openable maximum, so it is sent without
                        // cancelling anything.
                        if (weituo.buySale == "2" && !GlobalValues.canSellOptionFlag)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }

                        InfoData d = new InfoData();
                        d.Info = netInfo;
                        d.InfoType = InfoType.TradeFutures_Send_OrderInfo; //委托
                        InfoHandler(this, new InfoEvent(d));
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a cancel request for one order. The message type is chosen from the stock's market
        /// type, not from the order itself. A null order or stock does nothing.
        /// </summary>
        public void cancelOneWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            try
            {
                if ((info == null) || (stock == null))
                {
                    return;
                }
                InfoData id = new InfoData();

                // Each market type maps to its own cancel message. An unmatched type leaves
                // InfoType at its default value, and the message is still dispatched.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoStockHK;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoStockCN;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoFutures;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCN;

                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoStockAM;

                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    id.InfoType = InfoType.OrderList_Send_CancelInfoStrategy;
                }
                // The order record itself is the payload the handler cancels.
                id.Info = info;
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Checks the manual futures order inputs in a fixed order and stops at the first failure.
        /// The TradeUtils checks read the form controls directly. Returns true only when every
        /// check passes, including the final one on code, direction and quantity.
        /// </summary>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                if (!GlobalFunctions.TradeLoginValidate(TradeType.Futures))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesContract(comboBox_contract, stock))
                {
                    return false;
                }
                if (!TradeUtils.checkOrderFuturesBuySale(textBox_direct, buySaleFlag))
                {
                    return false;
                }
                if (!TradeUtils.checkOrderFuturesOrderType(comboBox_OrderType_TradeFutures_1, comboBox_ValidDate_TradeFutures_1, stock))
                {
                    return false;
                }
                if (!TradeUtils.checkOrderFuturesOrderPriceTriggerPrice(textBox_OrderPrice, textBox_triggerPrice, textBox_direct, comboBox_OrderType_TradeFutures_1, stock))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesOrderQuantity(textBox_orderQuantity))
                {
                    return false;
                }

                // Only NY-INE gets a holdings check here, and it uses ChiCangDataListIne, a
                // different list from the one do_Quick reads for domestic contracts.
                if (stock.jiaoyisuo == "NY-INE")
                {

                    // The check applies only when the open/close box selects close or close-today;
                    // opening orders skip it.
                    if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGCANG || comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                    {

                        // No holding record for the code means there is nothing to close.
                        var holdInfoInner = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == stock.code);
                        if (holdInfoInner == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"));
                            return false;
                        }
                        // Close-today needs an exchange that supports it and at least one of
                        // today's opposite-side lots.
                        if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                            {
                                // A buy closes shorts, so it needs today's short quantity; a sell
                                // needs today's long quantity.
                                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (holdInfoInner.todayHoldSaleNumber < 1)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (holdInfoInner.todayHoldBuyNumber < 1)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100517"));
                                return false;
                            }
                        }
                        else
                        {
                            // A plain close needs at least one lot in total on the opposite side.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                if (holdInfoInner.totalHoldSaleNumber < 1)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                    return false;
                                }
                            }
                            else
                            {
                                if (holdInfoInner.totalHoldBuyNumber < 1)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                    return false;
                                }
                            }
                        }
                    }

                }

                // The remaining checks cover show quantity, minimum fill, validity, option selling
                // and the final check.
                if (!TradeUtils.checkOrderFuturesShowQuantity(textBox_showVol, textBox_orderQuantity))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesMinFillQuantity(textBox_minFilledVol, textBox_orderQuantity, comboBox_ValidDate_TradeFutures_1))
                {
                    return false;
                }
                if (!TradeUtils.checkOrderFuturesValidate(textBox_minFilledVol, comboBox_ValidDate_TradeFutures_1))
                {
                    return false;
                }

                if (!TradeUtils.checkOrderFuturesSellOption(textBox_direct, textBox_orderQuantity, stock))
                {
                    return false;
                }

                // The quantity text is unformatted before the final check, so display formatting
                // does not reach it.
                return GlobalFunctions.YingSunSetMsg(stock.code, buySaleFlag, GlobalFunctions.getTextUnFomatting(textBox_orderQuantity.Text));



            }
            catch (Exception ex)
            {
                // Any exception while validating counts as a failed check.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

    }
}
