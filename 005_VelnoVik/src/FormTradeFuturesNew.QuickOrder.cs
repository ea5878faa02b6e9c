/*
 * Builds and sends futures quick orders from the trade form, and validates manually entered
 * futures orders. do_Quick checks the current stock, trading time, login and two busy flags. It
 * then fills a NetInfo envelope and an OrderInfo body, scales the default quantity by the rate box
 * and gets a price. It decides open or close from the holdings and either raises an InfoEvent
 * through InfoHandler or hands the order to one of two auto-cancel helpers. The helpers gather
 * live resting orders into GlobalValues.autoCancelList, send a cancel for each through
 * cancelOneWeituoInfo, set GlobalValues.waitEndCancelFlag and park the envelope in
 * waitEndCancelOrderList; when nothing matches, they send at once. checkData runs the TradeUtils
 * field checks in order, adds a position check for NY-INE closes and returns false at the first
 * failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using WeiTuoInfo = BaseLib.Bean.WeiTuoInfo;


namespace VelnoVik
{
    public partial class FormTradeFuturesNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Busy flag for do_Quick. While it is true, a further call returns before building
        /// anything, and the finally block of the call that set it clears it again.
        /// </summary>
        private bool waitEndDoQuickFlag = false;

        /// <summary>
        /// 输入代码
        /// </summary>
        private BaseLib.Input.ZDTextBox zdTextBox_Code;

        /// <summary>
        /// 快捷下单执行函数
        /// </summary>
        /// <param name="type">下单类型 buy=买入 sale=卖出 1=对价下单，2=挂单下单</param>
        /// <param name="Beyond">当价格涨出涨停或跌出跌停价时，是否忽略检查--Y/N</param>
        public void do_Quick(string type, string Beyond = "")
        {
            // Records whether this call took waitEndDoQuickFlag. Without it, a call that returned
            // on the busy check would clear the flag in finally while the earlier call was still
            // running.
            bool ownsQuickFlag = false;
            try
            {
                //当前没有股票信息
                if (stock == null)
                {
                    // These first three checks run before the busy flag is taken, so failing any
                    // of them leaves waitEndDoQuickFlag as it was.
                    return;
                }
                //时间不符
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                //账号信息输入不完全
                if (!GlobalFunctions.TradeLoginValidate(TradeType.Futures))
                {
                    return;
                }

                // Recorded and passed on to the auto-cancel helpers, but the early returns on the
                // two busy flags exit before it is used.
                int quickOrderFailReason = 0;
                //上一次快捷下单或撤单未结束时不下单
                if (waitEndDoQuickFlag)
                {
                    quickOrderFailReason = 1;
                    return;
                }
                // Set by the auto-cancel paths below while resting orders are being cancelled; no
                // quick order is placed until it is cleared elsewhere.
                if (GlobalValues.waitEndCancelFlag)
                {
                    quickOrderFailReason = 2;
                    return;
                }
                // Set only after the busy checks pass, so a second quick order while this one runs
                // is dropped rather than queued.
                waitEndDoQuickFlag = true;
                ownsQuickFlag = true;

                NetInfo netInfo = new NetInfo();
                ZiJinInfo money = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                // With no funds account for the stock's currency, the user sees a message and
                // nothing is sent. The finally block still releases the busy flag, because it was
                // taken just above.
                if (money == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                // The envelope carries the account, exchange, command, user and a new local
                // number. The order itself travels later as the text produced by
                // weituo.MyToString() in infoT.
                netInfo.accountNo = money.accountNo;
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.ORDER;
                netInfo.clientNo = GlobalValues.CurrentUserFutures;
                netInfo.todayCanUse = FormTradeFutures.userType;
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();

                // The order body takes its exchange and contract from the form's current stock.
                // Side, size, price and open/close are filled in further down.
                OrderInfo weituo = new OrderInfo();
                weituo.exchangeCode = stock.jiaoyisuo;
                weituo.code = stock.code;
                // The side is picked by prefix and stored as "1" for buy and "2" for sell. Every
                // later comparison on weituo.buySale uses these two codes.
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
                    // Any type that starts with neither prefix is only logged and the call ends
                    // without a message to the user.
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // Stays "0" for any type other than the four listed, which then fails the
                // zero-count check after scaling.
                string number = "0";
                // buy1 and buy2 ask for the same default buy quantity, and sale1 and sale2 for the
                // same sell quantity. The full type string is passed on later to
                // getFuturesQuickPrice.
                if (type == "buy1")
                {
                    number = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else if (type == "buy2")
                {
                    number = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else if (type == "sale1")
                {
                    number = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
                else if (type == "sale2")
                {
                    number = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }

                //快捷下单倍数为空或0时，确认后默认为1
                if (System.String.IsNullOrEmpty(textBox_quickorder_rate.Text) || textBox_quickorder_rate.Text.Trim() == "0")
                {
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200026");

                    // Cancel is the default button, so pressing Enter leaves the rate box focused
                    // and drops the order. Only OK writes 1 into the box and carries on with rate
                    // 1.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100530"), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        textBox_quickorder_rate.Focus();
                        return;
                    }
                    textBox_quickorder_rate.Text = "1";
                }

                // Catches negative or unparsable rates that were not caught by the empty/"0" check
                // above.
                if (GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }

                //倍数四舍五入
                number = ((int)(GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(number), 0))).ToString("#");
                // Guard against a rate so small that the rounded count is zero.
                if (number == "0")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // The size is the rate times the default quantity, rounded to whole lots. For
                // example, a default of 2 lots at rate 1.5 gives 3. The closing branches below may
                // lower it to what is held.
                weituo.orderNumber = number.ToString();
                // Beyond is passed through unchanged. An empty price ends the call with only a log
                // entry and no message box.
                string price = GlobalFunctions.getFuturesQuickPrice(stock, type, Beyond);
                if (price == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                weituo.orderPrice = price;
                weituo.priceType = "1";
                weituo.FIsRiskOrder = "C";		//快速下单设置成风控单
                weituo.accountNo = netInfo.accountNo;
                weituo.validDate = "1";															//默认下为当日有效
                weituo.userId = netInfo.clientNo;
                // On the domestic path buy_quick_number is never assigned and stays 0. Because of
                // that, the close-side auto-cancel further down is never chosen for domestic or
                // NY-INE contracts, even when isCanPingCang is true.
                int buy_quick_number = 0;
                int quickCanPingCangNum = 0;
                int quickShouCeng = 0;
                int quickKongCeng = 0;

                // Fills the two queued-quantity totals for this contract. Further down, the first
                // out value is paired with buy orders and the second with sell orders.
                GlobalFunctions.calContractPaiDuiNumberFutures(stock.jiaoyisuo, stock.code, out quickKongCeng, out quickShouCeng);
                bool isCanPingCang = false;
                // The three settings are compared as strings: the cancel method against "0" and
                // the two switches against "1". Any other value, including an empty one, takes the
                // non-matching path.
                string common_pingcang_cancel_method = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);		//撤单方式
                string common_kaiman_auto_cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", GlobalValues.SelfParamSetConfig);	//开满平仓自动撤单开关
                string common_pingcang_auto_cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", GlobalValues.SelfParamSetConfig);//委托平仓自动撤单开关
                // Domestic exchanges and NY-INE take the open/close decision from the domestic
                // position list; every other exchange uses the netted futures holdings in the else
                // branch.
                if (GlobalFunctions.isInnerFuturesContract(stock.jiaoyisuo) || stock.jiaoyisuo == "NY-INE")
                {
                    // Takes the first domestic holding with the same contract code. The exchange
                    // is not part of this match.
                    HoldInfoInner innerHoldInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);

                    if (innerHoldInfo != null)
                    {
                        if (weituo.buySale == "2")       //快速下单为卖出
                        {
                            //下单方向相反情况
                            if (innerHoldInfo.totalHoldBuyNumber > 0)
                            {
                                //上期所才有平今、平昨
                                if (innerHoldInfo.todayHoldBuyNumber > 0 && stock.jiaoyisuo == "SHFE")
                                {
                                    // On SHFE with longs opened today, the sell closes today's
                                    // position and is capped at that amount. Example: 5 lots
                                    // ordered with 3 long today and 8 long in total sends 3 as
                                    // close-today.
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > innerHoldInfo.todayHoldBuyNumber)
                                    {
                                        weituo.orderNumber = innerHoldInfo.todayHoldBuyNumber.ToString();
                                    }
                                    quickCanPingCangNum = innerHoldInfo.todayHoldBuyNumber;
                                }
                                else
                                {
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    // The order size is capped at the total opposite position, so
                                    // a close never exceeds what is held.
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > innerHoldInfo.totalHoldBuyNumber)
                                    {
                                        weituo.orderNumber = innerHoldInfo.totalHoldBuyNumber.ToString();
                                    }
                                    quickCanPingCangNum = innerHoldInfo.totalHoldBuyNumber;
                                }
                            }
                            else
                            {
                                // With no long position to close, the sell opens a short at the
                                // full scaled size.
                                weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                            }
                        }
                        else
                        {
                            // The buy side mirrors the sell side, using short holdings. Example:
                            // on a non-SHFE exchange, 4 lots ordered against 2 shorts in total
                            // sends a close of 2.
                            if (innerHoldInfo.totalHoldSaleNumber > 0)
                            {
                                //上期所才有平今、平昨
                                if (innerHoldInfo.todayHoldSaleNumber > 0 && stock.jiaoyisuo == "SHFE")
                                {
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > innerHoldInfo.todayHoldSaleNumber)
                                    {
                                        weituo.orderNumber = innerHoldInfo.todayHoldSaleNumber.ToString();
                                    }
                                    quickCanPingCangNum = innerHoldInfo.todayHoldSaleNumber;
                                }
                                else
                                {
                                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    if (GlobalFunctions.PaseInt(weituo.orderNumber) > innerHoldInfo.totalHoldSaleNumber)
                                    {
                                        weituo.orderNumber = innerHoldInfo.totalHoldSaleNumber.ToString();
                                    }
                                    quickCanPingCangNum = innerHoldInfo.totalHoldSaleNumber;
                                }
                            }
                            else
                            {
                                weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                            }
                        }
                        // Only cancel method "0" marks a domestic close as eligible for
                        // auto-cancel; here the size has already been capped to the holding.
                        if (weituo.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG && common_pingcang_cancel_method == "0")
                        {
                            isCanPingCang = true;
                        }
                    }
                    else
                    {
                        //内盘没有持仓数据
                        weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }
                }
                else
                {

                    //外盘取期货的持仓数据
                    int xinChicangS = 0;
                    int xinChicangB = 0;
                    // The out values come back as long holdings first, then short holdings, for
                    // this contract on this exchange.
                    GlobalFunctions.calContractHoldNumberFutures(stock.jiaoyisuo, stock.code, out xinChicangB, out xinChicangS);
                    // Nets the two sides against each other so only one side stays non-zero.
                    // Example: 5 long and 3 short become 2 long and 0 short; equal holdings leave
                    // both at 0, so the order opens.
                    if (xinChicangS > xinChicangB)
                    {
                        xinChicangS -= xinChicangB;          //扣除净持仓
                        xinChicangB = 0;
                    }
                    else
                    {
                        xinChicangB -= xinChicangS;
                        xinChicangS = 0;
                    }

                    if (weituo.buySale == "1")
                    {
                        // Records the quantity already resting in the queue on this order's side;
                        // the close-side auto-cancel only runs when it is above zero.
                        buy_quick_number = quickKongCeng;
                        if (xinChicangS > 0)
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            // Closable quantity is the opposite holding minus what already rests
                            // in the queue on the order's own side. Example: 5 short held with 2
                            // resting buys leaves 3; the result can be zero or negative.
                            quickCanPingCangNum = xinChicangS - quickKongCeng;
                            if (common_pingcang_cancel_method == "0")
                            {
                                isCanPingCang = true;
                            }
                            // Even with cancel method other than "0", an order larger than the
                            // closable quantity still qualifies for the auto-cancel path.
                            if (isCanPingCang == false)
                            {
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > quickCanPingCangNum)
                                {
                                    isCanPingCang = true;
                                }
                            }
                        }
                        else
                        {
                            // With no net short left after netting, the buy opens a position even
                            // if some shorts are held, as long as longs are at least as large.
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                    }
                    else
                    {
                        // Sell-side mirror: the second queued value counts, and closing is against
                        // net longs. Example: 4 net long with 1 queued sell leaves 3 closable;
                        // ordering 5 makes the order eligible for auto-cancel.
                        buy_quick_number = quickShouCeng;
                        if (xinChicangB > 0)
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            quickCanPingCangNum = xinChicangB - quickShouCeng;
                            if (common_pingcang_cancel_method == "0")
                            {
                                isCanPingCang = true;
                            }
                            if (isCanPingCang == false)
                            {
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > quickCanPingCangNum)
                                {
                                    isCanPingCang = true;
                                }
                            }
                        }
                        else
                        {
                            weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                    }
                }

                // A cap to a zero holding or a zero scaled count ends the order here, before any
                // confirmation or sending.
                if (GlobalFunctions.PaseInt(weituo.orderNumber) == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                // YingSunSetMsg receives the size after any capping above. A false result drops
                // the order before any confirmation or sending.
                if (!GlobalFunctions.YingSunSetMsg(stock.code, weituo.buySale, weituo.orderNumber))
                {
                    return;
                }

                // Serialized now for the open paths; the close path below serializes again after
                // the size may be trimmed.
                netInfo.infoT = weituo.MyToString();
                //开仓不能平仓
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {

                    // With the open-full switch on, the send is handed to the auto-cancel helper,
                    // which may cancel resting orders before sending.
                    if (common_kaiman_auto_cancel_flag == "1")
                    {
                        // The helper does its own sell-option check before any direct send. When
                        // it parks the order for cancels instead, no option check runs at this
                        // point.
                        do_KaiMan_Auto_Cancel(netInfo, weituo, stock, true, quickOrderFailReason);
                    }
                    else
                    {
                        // Selling options needs a separate check unless option selling is already
                        // allowed; a failed check drops the order.
                        if (weituo.buySale == "2" && GlobalValues.canSellOptionFlag == false)
                        {
                            // A product type of "O" or the Chinese label for options marks an
                            // option contract. Other products skip checkSellOption.
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }
                        // The order leaves this form as an InfoEvent raised through InfoHandler.
                        // TradeFutures_Send_OrderInfo marks the payload as a futures order to
                        // send.
                        InfoData data = new InfoData();
                        data.Info = netInfo;
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        InfoHandler(this, new InfoEvent(data));
                    }
                }
                else
                {
                    // The close-side auto-cancel runs only when the order qualifies, there is
                    // resting quantity on the order's side, and the switch is "1"; otherwise the
                    // order is trimmed and sent directly.
                    if (isCanPingCang && buy_quick_number > 0 && common_pingcang_auto_cancel_flag == "1")
                    {
                        // The helper receives the untrimmed order and the closable count. It trims
                        // only if it ends up sending directly rather than parking the order.
                        do_PingCang_Auto_Cancel(netInfo, weituo, stock, quickCanPingCangNum, true, quickOrderFailReason, common_pingcang_cancel_method);
                    }
                    else
                    {
                        //平仓手数超出可平数量时调整下单数量
                        if (quickCanPingCangNum > 0 && GlobalFunctions.PaseInt(weituo.orderNumber) > quickCanPingCangNum)
                        {
                            // The outer test already found the size larger than the closable
                            // count, so both branches set it to that count. Example: 7 ordered
                            // with 4 closable sends 4. A closable count of 0 or less skips
                            // trimming, and the full size goes out as a close.
                            if (common_pingcang_cancel_method == "0")
                            {
                                if (GlobalFunctions.PaseInt(weituo.orderNumber) > quickCanPingCangNum)
                                {
                                    weituo.orderNumber = quickCanPingCangNum.ToString();
                                }
                            }
                            else
                            {
                                weituo.orderNumber = quickCanPingCangNum.ToString();
                            }
                        }
                        // Runs after trimming, so the option check sees the size that will
                        // actually be sent.
                        if (weituo.buySale == "2" && GlobalValues.canSellOptionFlag == false)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }

                        // Re-serialized because the order size may have changed since the earlier
                        // serialization.
                        netInfo.infoT = weituo.MyToString();
                        InfoData data = new InfoData();
                        data.Info = netInfo;
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        InfoHandler(this, new InfoEvent(data));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in building or dispatching is logged and the order is not
                // sent. The finally block still runs.
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The finally clears the busy flag only when this call set it; a call that set it
                // never leaves it set after returning, whether it completes, returns early or throws.
                if (ownsQuickFlag)
                {
                    waitEndDoQuickFlag = false;
                }
            }
        }

        /// <summary>
        /// Cancels resting orders on the same side, contract and exchange before a close. If any
        /// are queued, the close is parked in the wait list instead of sent; otherwise it is
        /// trimmed to the closable quantity and sent at once.
        /// </summary>
        private void do_PingCang_Auto_Cancel(NetInfo netInfo, OrderInfo weituo, StockInfo stockInfo, int canPingCangNum, bool isQuick, int quickOrderFailReason, string common_pingcang_cancel_method)
        {
            try
            {
                // Only plain close orders are handled; close-today orders fall through and nothing
                // is sent.
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                {
                    //平仓自动撤单
                    //选中榜单
                    for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        // The index is compared with the current count before each read. If the
                        // list got shorter during the backward walk, indices that are gone are
                        // skipped rather than read past the end.
                        if (GlobalValues.GuaDanDataList.Count - 1 >= i)
                        {
                            // Only queued or partly filled orders are still live and can be
                            // cancelled.
                            if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) || GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                            {
                                // A match needs the same side as the new order (converted from its
                                // "1"/"2" code), the same contract code, and the exchange of the
                                // form's stock field rather than the stockInfo argument.
                                if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) && GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) && GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(stock.jiaoyisuo))
                                {
                                    WeiTuoInfo tempWeiTuoInfo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                    // Entries are appended to the shared list under its lock but
                                    // are not removed here. The Count tested below therefore
                                    // includes anything the list already held.
                                    lock (GlobalValues.autoCancelList)
                                    {
                                        GlobalValues.autoCancelList.Add(tempWeiTuoInfo);
                                    }
                                }
                            }
                        }
                    }
                    //撤单
                    if (GlobalValues.autoCancelList.Count > 0)
                    {
                        GlobalFunctions.logOperation("平仓自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                        // Blocks further quick orders until the pending cancels are finished and
                        // the parked order is handled elsewhere.
                        GlobalValues.waitEndCancelFlag = true;
                        // Walks the list from the end and sends one cancel request per entry for
                        // the form's current stock.
                        for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                        {
                            cancelOneWeituoInfo(GlobalValues.autoCancelList[i], stock);
                        }
                        // The parked envelope still holds the body serialized in do_Quick, with
                        // the size from before any trimming.
                        lock (GlobalValues.waitEndCancelOrderList)
                        {
                            GlobalValues.waitEndCancelOrderList.Add(netInfo);
                        }
                    }
                    else
                    {
                        // A closable count of 0 or less leaves the size untouched. With method
                        // "0", only a larger size is lowered.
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
                                // With any other method the size is set to the closable count
                                // outright. From do_Quick this branch is reached only when the
                                // order is larger than that count, so it lowers the size.
                                weituo.orderNumber = canPingCangNum.ToString();
                            }
                        }

                        // Serialized again here so the sent envelope carries the trimmed size.
                        netInfo.infoT = weituo.MyToString();

                        if (weituo.buySale == "2" && GlobalValues.canSellOptionFlag == false)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }

                        InfoData data = new InfoData();
                        data.Info = netInfo;
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        InfoHandler(this, new InfoEvent(data));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so do_Quick continues to its finally block
                // as if the helper had returned normally.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Before an open, compares the order size with the maximum that can be opened; if it is
        /// larger, resting orders on the same side, contract and exchange are cancelled and the
        /// order is parked, otherwise it is sent at once.
        /// </summary>
        private void do_KaiMan_Auto_Cancel(NetInfo netInfo, OrderInfo weituo, StockInfo stockInfo, bool isQuick, int quickOrderFailReason)
        {
            try
            {
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    bool isCancel = false;
                    // The direction is the "1"/"2" side code cast to BuySellDirection, and the
                    // order price is used in the limit. Example: a maximum of 3 with 5 lots
                    // ordered goes to the cancel step; a maximum of 5 with 5 ordered sends
                    // directly.
                    long maxOrder = GlobalFunctions.calMaxOrderNumberFutures(stockInfo.jiaoyisuo, weituo.code, (BuySellDirection)weituo.buySale.Int(), weituo.orderPrice);
                    // The cancel step runs only when the order size is greater than the computed
                    // maximum.
                    if (maxOrder < GlobalFunctions.PaseInt(weituo.orderNumber))
                    {
                        isCancel = true;
                    }

                    if (isCancel)
                    {
                        //开仓自动撤单
                        //选中榜单
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            if (GlobalValues.GuaDanDataList.Count - 1 >= i)
                            {
                                if (GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) || GlobalValues.GuaDanDataList[i].status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                                {
                                    if (GlobalValues.GuaDanDataList[i].buySale.Equals(GlobalFunctions.getBuySaleByCode(weituo.buySale)) && GlobalValues.GuaDanDataList[i].code.Equals(weituo.code) && GlobalValues.GuaDanDataList[i].jiaoyisuo_code.Equals(stockInfo.jiaoyisuo))
                                    {
                                        WeiTuoInfo tempWeiTuoInfo = GlobalFunctions.changeGuaDanToWeiTuo(GlobalValues.GuaDanDataList[i]);
                                        lock (GlobalValues.autoCancelList)
                                        {
                                            GlobalValues.autoCancelList.Add(tempWeiTuoInfo);
                                        }
                                    }
                                }
                            }
                        }
                        //撤单
                        if (GlobalValues.autoCancelList.Count > 0)
                        {
                            GlobalFunctions.logOperation("开满自动撤单开始！撤单数=" + GlobalValues.autoCancelList.Count);
                            // The flag stays set after this method returns, so do_Quick refuses
                            // further quick orders until other code clears it.
                            GlobalValues.waitEndCancelFlag = true;
                            for (int i = GlobalValues.autoCancelList.Count - 1; i >= 0; i--)
                            {
                                // Uses the form's current stock rather than the stockInfo
                                // parameter.
                                cancelOneWeituoInfo(GlobalValues.autoCancelList[i], stock);
                            }
                            lock (GlobalValues.waitEndCancelOrderList)
                            {
                                GlobalValues.waitEndCancelOrderList.Add(netInfo);
                            }
                        }
                        else
                        {
                            // If no resting order matches, the order is still sent at its full
                            // size, even though it is above the computed maximum.
                            if (weituo.buySale == "2" && GlobalValues.canSellOptionFlag == false)
                            {
                                if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                                {
                                    if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                    {
                                        return;
                                    }
                                }
                            }

                            InfoData data = new InfoData();
                            data.Info = netInfo;
                            data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                            InfoHandler(this, new InfoEvent(data));
                        }
                    }
                    else
                    {
                        // Within the maximum, the order goes out directly after the same
                        // sell-option check used on every send path.
                        if (weituo.buySale == "2" && GlobalValues.canSellOptionFlag == false)
                        {
                            if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                            {
                                if (!GlobalFunctions.checkSellOption(stock, weituo.orderNumber))
                                {
                                    return;
                                }
                            }
                        }

                        InfoData data = new InfoData();
                        data.Info = netInfo;
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        InfoHandler(this, new InfoEvent(data));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a cancel request whose message type depends on the market; a null order or stock
        /// does nothing.
        /// </summary>
        public void cancelOneWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            try
            {
                if (info == null || stock == null)
                {
                    return;
                }
                InfoData data = new InfoData();
                // The cancel message type follows the stock's MarketType. The futures helpers
                // above pass the form's current stock, so a futures contract picks one of the two
                // futures types.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockHK;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockCN;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFutures;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCN;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStockAM;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    data.InfoType = InfoType.OrderList_Send_CancelInfoStrategy;
                }

                // If MarketType matches none of the six branches, InfoType keeps whatever value a
                // new InfoData has, and the event is still raised.
                data.Info = info;
                InfoHandler(this, new InfoEvent(data));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates a manually entered futures order field by field and stops at the first
        /// failure; any exception counts as failure.
        /// </summary>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                //账号信息输入不完全
                if (!GlobalFunctions.TradeLoginValidate(TradeType.Futures))
                {
                    return false;
                }

                //合约输入检查
                if (!TradeUtils.checkOrderFuturesContract(zdTextBox_Code, stock))
                {
                    return false;
                }
                //买卖方向
                if (!TradeUtils.checkOrderFuturesBuySale(textBox_direct, buySaleFlag))
                {
                    return false;
                }
                //检查报价方式，有效期
                if (!TradeUtils.checkOrderFuturesOrderType(comboBox_OrderType_TradeFutures_1, comboBox_ValidDate_TradeFutures_1, stock))
                {
                    return false;
                }
                //检查下单价格、触发价格
                if (!TradeUtils.checkOrderFuturesOrderPriceTriggerPrice(textBox_OrderPrice, textBox_triggerPrice,
                    textBox_direct, comboBox_OrderType_TradeFutures_1, stock))
                {
                    return false;
                }
                //下单数量
                if (!TradeUtils.checkOrderFuturesOrderQuantity(textBox_orderQuantity))
                {
                    return false;
                }

                // Close and close-today orders on NY-INE are checked against the NY-INE position
                // list, and at least one opposite lot must be held.
                if (stock.jiaoyisuo == "NY-INE")
                {
                    // The open/close choice is read from comboBox_KaiPing_Buy, whichever direction
                    // textBox_direct shows. Open orders skip this whole block.
                    if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGCANG || comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                    {

                        // NY-INE closes are checked against ChiCangDataListIne here, while
                        // do_Quick looks NY-INE contracts up in ChiCangDataCNList.
                        HoldInfoInner holdInfoInner = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == stock.code);

                        if (holdInfoInner == null)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"));
                            return false;
                        }
                        if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            // Close-today is refused outright on an exchange that does not support
                            // it.
                            if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                            {
                                // Close-today needs at least one lot on the opposite side opened
                                // today. A buy needs today's shorts and a sell needs today's
                                // longs, or the user gets a message and validation fails.
                                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (holdInfoInner.todayHoldSaleNumber < 1)
                                    {
                                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (holdInfoInner.todayHoldBuyNumber < 1)
                                    {
                                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100517"));
                                return false;
                            }
                        }
                        else
                        {
                            // A plain close needs at least one opposite lot in total, counting
                            // today's and earlier positions together.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                if (holdInfoInner.totalHoldSaleNumber < 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                    return false;
                                }
                            }
                            else
                            {
                                if (holdInfoInner.totalHoldBuyNumber < 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                    return false;
                                }
                            }
                        }
                    }
                }
                //检查可见数量
                if (!TradeUtils.checkOrderFuturesShowQuantity(textBox_showVol, textBox_orderQuantity))
                {
                    // The later checks compare the visible and minimum-fill quantities with the
                    // order quantity box, so those checks assume the quantity has already passed
                    // its own check above.
                    return false;
                }
                //检查最小成交量
                if (!TradeUtils.checkOrderFuturesMinFillQuantity(textBox_minFilledVol, textBox_orderQuantity, comboBox_ValidDate_TradeFutures_1))
                {
                    return false;
                }
                //检查有效期
                if (!TradeUtils.checkOrderFuturesValidate(textBox_minFilledVol, comboBox_ValidDate_TradeFutures_1))
                {
                    // The validity check also receives the minimum-fill box, so a validity choice
                    // can fail depending on whether a minimum fill was entered.
                    return false;
                }
                //期权卖出的下单数量确认框
                if (!TradeUtils.checkOrderFuturesSellOption(textBox_direct, textBox_orderQuantity, stock))
                {
                    return false;
                }
                //验证提示
                return GlobalFunctions.YingSunSetMsg(stock.code, buySaleFlag, GlobalFunctions.getTextUnFomatting(textBox_orderQuantity.Text));

            }
            catch (Exception ex)
            {
                // Any exception in the checks is logged and treated as a failed validation, so the
                // caller never sends an order from a check that threw.
                GlobalFunctions.logException(ex);
                return false;
            }

        }
    }
}
