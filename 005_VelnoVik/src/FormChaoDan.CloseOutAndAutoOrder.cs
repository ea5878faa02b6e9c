/*
 * Closes the form's futures position and runs price-triggered automatic orders for one contract.
 * The market close and the opposing-quote close both first cancel working opposite orders and
 * scheduled close entries. Each then builds a WeiTuoInfo, puts it at the front of three shared
 * order lists, registers it in weituoDataDicLocal by local number and passes the message to
 * InfoHandler. A 500 ms UI timer drives the trigger check: each side (buy, sale) keeps its
 * previous price and fires only when the chosen quote crosses its trigger price. After firing, the
 * side stays disarmed until resetAutoOrder sees its order again. The methods share chicangInfo,
 * stockInfo, the two conditions, their trigger flags and their previous prices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormChaoDan : DummyDoc, FormInterface
    {
        #region 平仓

        /// <summary>
        /// 市价平仓
        /// </summary>
        private void button_pingcang_market_Click(object sender, EventArgs e)
        {
            try
            {
                // The operation is logged before any check, so a click refused during auto
                // ordering still leaves a log entry.
                GlobalFunctions.logOperation("炒单手窗体市价平仓按钮操作");
                // Manual closing is blocked while auto ordering runs, so it cannot race the
                // automatic orders.
                if (isStartAutoOrder)
                {
                    return;
                }
                // A position is closed only when one is known and the volume shown is above zero.
                if (chicangInfo != null&&GlobalFunctions.PaseInt(textBox_holdVol.Text)>0)
                {
                    // The locals keep the rest of the method on the same position and quote
                    // objects that passed the check above.
                    var chicang = chicangInfo;
                    var stock = stockInfo;
                    // dotLength is the number of price decimals for this contract, taken from the
                    // quote and its current price. Every price string below is formatted with it,
                    // while the fee uses the global GlobalValues.moneyDotLen instead.
                    int dotLength = GlobalFunctions.getMoneyDotLength(stock, GlobalFunctions.PaseDecimal(stock.currPrice));
                    // Closing at market is refused for LME and HKEX positions, and only a message
                    // is shown.
                    if (chicang.jiaoyisuo_code == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143", null));
                        return;
                    }
                    else if (chicang.jiaoyisuo_code == "HKEX")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100144", null));
                        return;
                    }
                    // Pending opposite orders are cancelled before the close is sent, so the
                    // volume already working does not add to the close quantity.
                    do_cancel_for_pingcang();
                    // orderNo and systemNo stay empty here, so at this point only localNo
                    // identifies the order locally.
                    BaseLib.Bean.WeiTuoInfo weituo = new BaseLib.Bean.WeiTuoInfo();
                    weituo.orderNo = "";
                    weituo.accountNo = chicang.accountNo;
                    // The trigger and stop fields get neutral values ("无" and zero) because this
                    // close carries no trigger of its own.
                    weituo.triggerMethod = "无";
                    weituo.triggerCondition = "无";
                    weituo.triggerPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                    weituo.triggerCancelFlag = "0";
                    weituo.triggerCancelSeconds = "0";
                    weituo.triggerReOrderFlag = "0";
                    weituo.stopAddPrice = "0";
                    weituo.stopReducePrice = "0";
                    weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                    // This local number keys weituoDataDicLocal below. It is also what stop-loss
                    // entries and resetAutoOrder match orders against.
                    weituo.localNo = GlobalFunctions.getNextLocalNumberFutures();
                    weituo.systemNo = "";
                    weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                    weituo.addReduce = "";
                    // The close goes opposite to the position, for the whole held quantity on that
                    // side.
                    if (chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        weituo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        // Example: a long position with totalHoldBuyNumber 3 gives a sale order
                        // for 3. The figure in textBox_holdVol only decides whether the close runs
                        // at all; it never sets the quantity.
                        weituo.tradeNumber = chicang.totalHoldBuyNumber;
                    }
                    else
                    {
                        weituo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        weituo.tradeNumber = chicang.totalHoldSaleNumber;
                    }
                    // The order starts in TRADE_STATUS_YIQINGQIU. do_cancel_for_pingcang only
                    // cancels orders in BUFEN or YIPAIDUI, so a fresh close like this one is never
                    // among the orders it cancels.
                    weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                    weituo.code = chicang.code;
                    weituo.currencyName = stock.currencyName;
                    weituo.currencyNo = stock.currencyNo;
                    // The order date is today's date as text in the yyyy-MM-dd form.
                    weituo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                    weituo.fillType = "1";
                    weituo.htsType = "0";
                    weituo.jiaoyisuo_code = chicang.jiaoyisuo_code;
                    weituo.name = chicang.name;
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                    weituo.okNumber = "0";
                    // Price type "2" gives the market order type used by this close.
                    weituo.priceType = "2";
                    // orderType is not set directly; getOrderTypeByCd derives it from the
                    // priceType code just assigned.
                    weituo.orderType = GlobalFunctions.getOrderTypeByCd(weituo.priceType);
                    weituo.tradeAccountNo = chicang.accountNo;
                    weituo.userId = GlobalValues.CurrentUserFutures;
                    // validDate comes from code "1" through getValidateByCode, whereas
                    // do_auto_order assigns GlobalConstants.VALIDATE_TODAY directly.
                    weituo.validDate = GlobalFunctions.getValidateByCode("1");
                    weituo.xiadanUser = weituo.userId;
                    NetInfo orderInfo = null;
                    orderInfo = GlobalFunctions.generateOrderInfoByWeituoInfo(weituo);//这里不需要设置委托状态
                    // The new order goes to the front of every list and is registered by local
                    // number, so replies matching that number can find it. Only then is it sent.
                    GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
                    GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
                    // WeiTuoDataList is changed only while holding a lock on the list object
                    // itself.
                    lock (GlobalValues.WeiTuoDataList)
                    {
                        GlobalValues.WeiTuoDataList.Insert(0, weituo);
                    }
                    // ContainsKey followed by TryAdd keeps the first order stored under a local
                    // number; a second order with the same number leaves the earlier entry in
                    // place.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                    }
                    InfoData info = new InfoData();
                    info.Info = orderInfo;
                    info.InfoType = InfoType.ChaoDan_Send_OrderInfo;
                    // Nothing here waits for a reply. After InfoHandler returns, the order sits in
                    // the lists with its initial status.
                    InfoHandler(this, new InfoEvent(info));
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed click leaves the form
                // running.
                GlobalFunctions.logException(ex);
            }


        }



        /// <summary>
        /// 平仓之前的撤单操作
        /// </summary>
        public void do_cancel_for_pingcang()
        {
            // Runs in two passes. The first cancels working opposite-direction orders in this
            // form's list and drops their pending stop-loss presets. The second sends delete
            // requests for matching scheduled close entries. It reads chicangInfo throughout, and
            // both callers shown check that it is not null before calling.
            try
            {
                for (int i = 0; i < GlobalValues.WeiTuoDataList_chaodan.Count; i++)
                {
                    var weituo = GlobalValues.WeiTuoDataList_chaodan[i];
                    // Only orders in the opposite direction are cancelled. Those are the ones that
                    // would also close the position and could over-close it together with the new
                    // close order.
                    if (weituo.buySale != chicangInfo.buySale)
                    {
                        // Only orders in status BUFEN or YIPAIDUI get a cancel request. An order
                        // in YIQINGQIU or any other status is left alone even if its direction
                        // matches.
                        if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN || weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                        {
                            InfoData info = new InfoData();
                            info.InfoType = InfoType.ChaoDan_Send_CancelInfoFutures;
                            info.Info = weituo;
                            // The cancel request carries the order object itself rather than a
                            // NetInfo built from it.
                            InfoHandler(this, new InfoEvent(info));
                            //急速下单撤单后要删除预设的盈损设置信息
                            BaseLib.bean.YingSunSetInfo ysSetInfoOjb = GlobalValues.yingsunsetDataList_chaodan.FirstOrDefault(p => p.localNo == weituo.localNo && p.contractNo == weituo.code);
                            if (ysSetInfoOjb != null)
                            {
                                lock (GlobalValues.yingsunsetDataList_chaodan)
                                {
                                    GlobalValues.yingsunsetDataList_chaodan.Remove(ysSetInfoOjb);
                                }
                            }
                        }
                    }
                }

                //清除已经存在的预约平仓单
                for (int i = 0; i < GlobalValues.yingsunsetDataList.Count; i++)
                {
                    var ysSetInfo = GlobalValues.yingsunsetDataList[i];
                    // Only entries in status code "1" that carry a chaodanSystemNo and match this
                    // contract and direction are deleted. Other scheduled entries are left
                    // untouched.
                    if (ysSetInfo.status == GlobalFunctions.getYingSunSetStatusNameByCode("1") && !GlobalFunctions.isNull(ysSetInfo.chaodanSystemNo) && ysSetInfo.contractNo == chicangInfo.code && ysSetInfo.buySale == chicangInfo.buySale)
                    {
                        // The delete request names the entry by yingsunNo alone. It is sent as
                        // text from MyToString in the infoT field of a DELYINGSUN command.
                        YingSunDelRequestInfo requestInfo = new YingSunDelRequestInfo();
                        requestInfo.yingsunNo = ysSetInfo.yingsunNo;
                        CommonClassLib.NetInfo netInfo = new CommonClassLib.NetInfo();
                        netInfo.code = CommonClassLib.CommandCode.DELYINGSUN;
                        // accountNo is the current futures user here, not the account of the
                        // position.
                        netInfo.accountNo = GlobalValues.CurrentUserFutures;
                        netInfo.todayCanUse = "0";
                        netInfo.infoT = requestInfo.MyToString();
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = InfoType.ChaoDan_Send_DelYingSunFutures;
                        infoData.Info = netInfo;
                        // Entries are not removed from yingsunsetDataList here; this loop only
                        // sends the delete requests.
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// 重置自动平仓状态
        /// </summary>
        public void resetAutoOrder(BaseLib.Bean.WeiTuoInfo weituo)
        {
            // Given an order, re-arms the buy or sale side whose condition holds that order's
            // local number. It sets the side's trigger flag and clears the stored number, so a
            // second call with the same order finds no match. Nothing happens when auto ordering
            // is off or neither side matches.
            try
            {
                if (isStartAutoOrder)
                {
                    // Buy is checked first. If both sides hold the same local number, only the buy
                    // side is re-armed.
                    if (autoBuyOrderInfo != null && autoBuyOrderInfo.tjLocalNo == weituo.localNo)
                    {
                        // With the flag true again, triggerOrderByConditionInfo stops merely
                        // following the price for this side and tests crossings once more.
                        needTriggerAutoBuyOrderFlag = true;
                        autoBuyOrderInfo.tjLocalNo = "";
                    }
                    else if (autoSaleOrderInfo != null && autoSaleOrderInfo.tjLocalNo == weituo.localNo)
                    {
                        needTriggerAutoSaleOrderFlag = true;
                        autoSaleOrderInfo.tjLocalNo = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region 对价平仓
        /// <summary>
        /// 点击对价平仓按钮
        /// </summary>
        private void button_pingcang_duijia_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the market close, the click is logged before the auto-order guard below.
                GlobalFunctions.logOperation("炒单手窗体对价平仓按钮操作");
                // The same guard as the market close: nothing is done while auto ordering runs.
                if (isStartAutoOrder)
                {
                    return;
                }
                chaodanDuijiaPingcang();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Closes the form's current position at the opposing quote, after the same pre-close
        /// cancellation used by the market close. It does nothing without a known position or when
        /// the volume box does not parse to more than zero. It has no auto-order guard of its own;
        /// the button handler supplies that check.
        /// </summary>
        public void chaodanDuijiaPingcang()
        {
            try
            {
                if (chicangInfo != null&&GlobalFunctions.PaseInt(textBox_holdVol.Text) > 0)
                {
                    do_cancel_for_pingcang();
                    chaodanDuijiaPingcangByChicangInfo(chicangInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        /// <summary>
        /// 对某持仓信息进行对价平仓
        /// </summary>
        /// <param name="chicang"></param>
        public void chaodanDuijiaPingcangByChicangInfo(BaseLib.ChiCangInfo chicang)
        {
            // Builds and sends one close order for the given position. It runs no volume check, no
            // exchange check and no cancellation itself; its caller does the cancellation
            // beforehand.
            try
            {
                // The quote is looked up by code and exchange, so this method also works for a
                // position that is not shown on the form.
                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(chicang.code, chicang.jiaoyisuo_code);
                // dotLength comes from the looked-up quote, so the bid or ask price below is
                // formatted with that contract's decimals.
                int dotLength = GlobalFunctions.getMoneyDotLength(stock, GlobalFunctions.PaseDecimal(stock.currPrice));
                BaseLib.Bean.WeiTuoInfo weituo = new BaseLib.Bean.WeiTuoInfo();
                // chaodanPingCangFlag is set on this close, and the market close does not set it.
                weituo.chaodanPingCangFlag = true;
                weituo.orderNo = "";
                weituo.accountNo = chicang.accountNo;
                weituo.triggerMethod = "无";
                weituo.triggerCondition = "无";
                weituo.triggerPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituo.triggerCancelFlag = "0";
                weituo.triggerCancelSeconds = "0";
                weituo.triggerReOrderFlag = "0";
                weituo.stopAddPrice = "0";
                weituo.stopReducePrice = "0";
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                weituo.localNo = GlobalFunctions.getNextLocalNumberFutures();
                weituo.systemNo = "";
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                // addReduce is TRADE_KAIPING_PINGCANG here, whereas the market close leaves it
                // empty.
                weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                // Closing against the opposing quote: a long position sells at the bid, and a
                // short position buys at the ask.
                if (chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    weituo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    weituo.tradeNumber = chicang.totalHoldBuyNumber;
                    // Example: a long of 2 lots becomes a sale of 2 at the bid. getMarketHideData
                    // is applied to stock.buyPrice first, and the result is then formatted to
                    // dotLength decimals.
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.buyPrice), dotLength);
                }
                else
                {
                    weituo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    weituo.tradeNumber = chicang.totalHoldSaleNumber;
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.salePrice), dotLength);
                }
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.code = chicang.code;
                // Currency comes from the position here, while the market close takes it from the
                // quote.
                weituo.currencyName = chicang.currencyName;
                weituo.currencyNo = chicang.currencyNo;
                weituo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                weituo.fillType = "1";
                weituo.htsType = "0";
                weituo.jiaoyisuo_code = chicang.jiaoyisuo_code;
                weituo.name = chicang.name;
                weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituo.okNumber = "0";
                // Price type "1" gives the order type that carries the opposing-quote price set
                // above.
                weituo.priceType = "1";
                // String.Format yields the same string "1", so this lookup is the same as
                // getOrderTypeByCd(weituo.priceType).
                weituo.orderType = GlobalFunctions.getOrderTypeByCd(String.Format("{0}", weituo.priceType));
                weituo.tradeAccountNo = chicang.accountNo;
                weituo.userId = GlobalValues.CurrentUserFutures;
                weituo.validDate = GlobalFunctions.getValidateByCode("1");
                weituo.xiadanUser = weituo.userId;
                NetInfo orderInfo = null;
                orderInfo = GlobalFunctions.generateOrderInfoByWeituoInfo(weituo);//这里不需要设置委托状态
                GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
                GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
                lock (GlobalValues.WeiTuoDataList)
                {
                    GlobalValues.WeiTuoDataList.Insert(0, weituo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                InfoData info = new InfoData();
                info.Info = orderInfo;
                info.InfoType = InfoType.ChaoDan_Send_OrderInfo;
                InfoHandler(this, new InfoEvent(info));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 时间处理

        /// <summary>
        /// Runs every 500 ms on the UI thread, from the Windows Forms timer created in
        /// FormChaoDan_Load. It copies bid, last and ask into the form and lets the manual limit
        /// price follow the chosen quote. It runs the trigger checks while the auto-order tab is
        /// selected and refreshes the position display. When stockInfo is null, only updateChicang
        /// runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (stockInfo != null)
                {
                    textBox_buyPrice.Text = stockInfo.buyPrice;
                    textBox_currPrice.Text = stockInfo.currPrice;
                    textBox_salePrice.Text = stockInfo.salePrice;


                    //如果是限价手动单
                    if (comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex == 0 && checkBox_follow.Checked)
                    {
                        //根据不同的触发方式 赋值
                        if (comboBox_triggerMethod_manual.SelectedIndex == 0)
                        {//最新
                            // Follow applies only when order type index 0 is chosen and the follow
                            // box is checked. A trigger-method index outside 0 to 2 leaves the
                            // price box as typed.
                            textBox_orderPrice.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                        }
                        else if (comboBox_triggerMethod_manual.SelectedIndex == 1)
                        {//买入
                            textBox_orderPrice.Text = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                        }
                        else if (comboBox_triggerMethod_manual.SelectedIndex == 2)
                        {//卖出
                            textBox_orderPrice.Text = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                        }
                    }
                    // isTriggeringAutoOrderFlag stops a second run while a trigger is still being
                    // processed. Triggers are checked only while the auto-order tab is selected.
                    if (tabControl_order.SelectedIndex == 1 && needTriggerAutoOrderFlag && !isTriggeringAutoOrderFlag)
                    {
                        // The flag is cleared after do_triggerOrder returns. do_triggerOrder
                        // catches its own exceptions, so an error inside it cannot leave this flag
                        // stuck at true.
                        isTriggeringAutoOrderFlag = true;
                        do_triggerOrder();
                        isTriggeringAutoOrderFlag = false;
                    }

                }

                // updateChicang runs on every tick, including when stockInfo is null or the
                // triggers were skipped.
                updateChicang(chicangInfo);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }



        #endregion

        #region 急速手工单处理
        /// <summary>
        /// Checks the buy condition first and then the sale condition, once each per tick. Either
        /// may be null. Each is handled on its own, against its own previous price and trigger
        /// flag.
        /// </summary>
        public void do_triggerOrder()
        {
            try
            {
                if (autoBuyOrderInfo != null)
                {
                    triggerOrderByConditionInfo(autoBuyOrderInfo);
                }
                if (autoSaleOrderInfo != null)
                {
                    triggerOrderByConditionInfo(autoSaleOrderInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Fires a condition's order only when the chosen quote crosses the trigger price between
        /// two ticks, not merely when it sits beyond it. Condition buySale "1" uses
        /// oldBuyMarketPrice and "2" uses oldSaleMarketPrice; tjTriggerMethod "1", "2" and "3" pick
        /// last, bid and ask. Example with compare "1" (&gt;=) and trigger 100: previous 99.5 and
        /// current 100.2 fires, while previous 100.2 and current 100.5 does not.
        /// </summary>
        public void triggerOrderByConditionInfo(ConditionReqInfo autoOrderInfo)
        {
            try
            {
                if (autoOrderInfo != null)
                {
                    // oldPrice is read before this tick changes the stored value, so the crossing
                    // below compares the previous tick with the current one.
                    decimal oldPrice = 0;
                    if (autoOrderInfo.buySale == "1")
                    {
                        oldPrice = oldBuyMarketPrice;

                    }
                    else if (autoOrderInfo.buySale == "2")
                    {
                        oldPrice = oldSaleMarketPrice;
                    }
                    decimal currPrice = 0;
                    // An unknown tjTriggerMethod leaves currPrice at 0, which the check below
                    // treats as no price.
                    if (autoOrderInfo.tjTriggerMethod == "1")
                    {//最新
                        currPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                    }
                    else if (autoOrderInfo.tjTriggerMethod == "2")
                    {//买入
                        // The last price is parsed as it stands, while bid and ask go through
                        // getMarketHideData first.
                        currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                    }
                    else if (autoOrderInfo.tjTriggerMethod == "3")
                    {//卖出
                        currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                    }
                    // A price of 0 means the chosen quote is empty or could not be parsed, so the
                    // tick is skipped and the stored previous price stays as it was.
                    if (currPrice == 0)
                    {
                        return;
                    }
                    // While a side waits for its last order (needTrigger...Flag is false), its
                    // previous price keeps following the market. When the flag is set again, the
                    // crossing test compares against the latest price, not a stale one.
                    if (autoOrderInfo.buySale == "1" && !needTriggerAutoBuyOrderFlag)
                    {
                        oldBuyMarketPrice = currPrice;
                        return;
                    }
                    if (autoOrderInfo.buySale == "2" && !needTriggerAutoSaleOrderFlag)
                    {
                        oldSaleMarketPrice = currPrice;
                        return;
                    }
                    //如果是买单
                    if (autoOrderInfo.buySale == "1" && oldBuyMarketPrice == 0)
                    {
                        // A stored previous price of 0 means this side has no recorded tick yet.
                        // The first usable price is only stored and cannot fire, because a
                        // crossing needs two ticks.
                        oldBuyMarketPrice = currPrice;
                        oldPrice = oldBuyMarketPrice;
                        return;
                    }//如果是卖单
                    if (autoOrderInfo.buySale == "2" && oldSaleMarketPrice == 0)
                    {
                        oldSaleMarketPrice = currPrice;
                        oldPrice = oldSaleMarketPrice;
                        return;
                    }

                    // A tjTriggerCompare other than "1" or "2" never fires and leaves the stored
                    // previous price unchanged for this tick.
                    if (autoOrderInfo.tjTriggerCompare == "1")
                    {//条件为>=
                        if (oldPrice < autoOrderInfo.tjTriggerPrice
                            && currPrice >= autoOrderInfo.tjTriggerPrice
                            )
                        {//触发的时候
                            if (autoOrderInfo.buySale == "1")
                            {//如果是买单
                                oldBuyMarketPrice = currPrice;
                            }
                            else if (autoOrderInfo.buySale == "2")
                            {//如果是卖单
                                oldSaleMarketPrice = currPrice;
                            }
                            // The previous price is written before do_auto_order runs. Even if
                            // sending fails, the next tick therefore compares against this price,
                            // and the same crossing is not tested again.
                            do_auto_order(autoOrderInfo);
                        }
                        else
                        {
                            if (autoOrderInfo.buySale == "1")
                            {//如果是买单
                                oldBuyMarketPrice = currPrice;
                            }
                            else if (autoOrderInfo.buySale == "2")
                            {//如果是卖单
                                oldSaleMarketPrice = currPrice;
                            }
                        }
                    }
                    else if (autoOrderInfo.tjTriggerCompare == "2")
                    {//条件为<=
                        // Example with <= and trigger 50: previous 50.3 and current 49.8 fires.
                        // Previous 49.8 and current 49.5 does not, because the price was already
                        // at or below the trigger.
                        if (oldPrice > autoOrderInfo.tjTriggerPrice
                            && currPrice <= autoOrderInfo.tjTriggerPrice
                            )
                        {//触发的时候
                            if (autoOrderInfo.buySale == "1")
                            {//如果是买单
                                oldBuyMarketPrice = currPrice;
                            }
                            else if (autoOrderInfo.buySale == "2")
                            {//如果是卖单
                                oldSaleMarketPrice = currPrice;
                            }
                            do_auto_order(autoOrderInfo);
                        }
                        else
                        {
                            if (autoOrderInfo.buySale == "1")
                            {//如果是买单
                                oldBuyMarketPrice = currPrice;
                            }
                            else if (autoOrderInfo.buySale == "2")
                            {//如果是卖单
                                oldSaleMarketPrice = currPrice;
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
        /// Builds one order for the form's contract from a condition's direction, quantity, order
        /// type and price, and attaches any stop-loss or take-profit preset. It then disarms that
        /// side and sends the order through the same list-and-send path as the manual closes. The
        /// contract always comes from stockInfo, never from the condition.
        /// </summary>
        public void do_auto_order(ConditionReqInfo autoOrderInfo)
        {
            try
            {
                int dotLength = GlobalFunctions.getMoneyDotLength(stockInfo, GlobalFunctions.PaseDecimal(stockInfo.currPrice));
                BaseLib.Bean.WeiTuoInfo weituo = new BaseLib.Bean.WeiTuoInfo();
                // chaodanFlag is set on automatic orders; the opposing-quote close sets
                // chaodanPingCangFlag instead.
                weituo.chaodanFlag = true;
                weituo.orderNo = "";
                weituo.triggerMethod = "无";
                weituo.triggerCondition = "无";
                weituo.triggerPrice = "0";
                weituo.triggerCancelFlag = "0";
                weituo.triggerCancelSeconds = "0";
                weituo.triggerReOrderFlag = "0";
                weituo.systemNo = "";
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                weituo.code = stockInfo.code;
                weituo.name = stockInfo.name;
                weituo.currencyNo = stockInfo.currencyNo;
                weituo.currencyName = stockInfo.currencyName;
                weituo.jiaoyisuo_code = stockInfo.jiaoyisuo;


                weituo.localNo = GlobalFunctions.getNextLocalNumberFutures();
                // The local number is stored on the condition so that resetAutoOrder can match the
                // order when it comes back and re-arm this side.
                autoOrderInfo.tjLocalNo = weituo.localNo;


                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                // tjOrderDirect "1" gives a buy, and any other value gives a sale.
                if (autoOrderInfo.tjOrderDirect == "1")
                {
                    weituo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else
                {
                    weituo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                weituo.tradeNumber = autoOrderInfo.tjOrderQuentity.ToString();
                weituo.orderType = GlobalFunctions.getOrderTypeByCd(autoOrderInfo.tjOrderType);
                // The condition's tjOrderType code is used both as priceType and, through
                // getOrderTypeByCd, as orderType.
                weituo.priceType = autoOrderInfo.tjOrderType;
                weituo.fillType = "1";
                // A price is set only for limit orders. Other order types are sent without
                // tradePrice.
                if (weituo.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(autoOrderInfo.tjOrderPrice.ToString(), dotLength);
                }
                weituo.validDate = GlobalConstants.VALIDATE_TODAY;
                weituo.okNumber = "0";

                weituo.okNumber.Equals("0");
                weituo.code2 = "";

                weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituo.reduceType = "";

                weituo.xiadanUser = GlobalValues.CurrentUserFutures;
                weituo.userId = weituo.xiadanUser;

                weituo.chedanUser = "";
                weituo.chedanTime = "";

                weituo.stopAddPrice = "0";
                weituo.stopReducePrice = "0";
                // The fee here is formatted with the contract's dotLength, where the closes use
                // GlobalValues.moneyDotLen.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", dotLength);
                // A preset is built when either stop price is given. Each stop dot is copied only
                // together with its own price, so a dot given without its price is dropped.
                if (!GlobalFunctions.isNull(autoOrderInfo.stopLossPrice) || !GlobalFunctions.isNull(autoOrderInfo.stopProfitPrice))
                {//止盈止损设置
                    BaseLib.bean.YingSunSetInfo setInfo = new BaseLib.bean.YingSunSetInfo();
                    setInfo.contractNo = weituo.code;
                    setInfo.localNo = weituo.localNo;
                    setInfo.orderType = autoOrderInfo.orderType;
                    setInfo.triggerType = autoOrderInfo.triggerType;
                    if (!GlobalFunctions.isNull(autoOrderInfo.stopLossPrice))
                    {
                        setInfo.stopLossPrice = autoOrderInfo.stopLossPrice;
                        if (!GlobalFunctions.isNull(autoOrderInfo.stopLossDot))
                        {
                            setInfo.stopLossDot = autoOrderInfo.stopLossDot;
                        }
                    }
                    if (!GlobalFunctions.isNull(autoOrderInfo.stopProfitPrice))
                    {
                        setInfo.stopProfitPrice = autoOrderInfo.stopProfitPrice;
                        if (!GlobalFunctions.isNull(autoOrderInfo.stopProfitDot))
                        {
                            setInfo.stopProfitDot = autoOrderInfo.stopProfitDot;
                        }
                    }
                    // The stop-loss and take-profit entry is keyed by local number and contract
                    // code. do_cancel_for_pingcang uses the same key to remove it when this order
                    // is cancelled.
                    GlobalValues.yingsunsetDataList_chaodan.Add(setInfo);
                    // The preset's values are copied onto the order before
                    // generateOrderInfoByWeituoInfo builds the message from it. The order type and
                    // trigger type are stored as names converted from their codes.
                    weituo.stopLossDot = setInfo.stopLossDot;
                    weituo.stopLossPrice = setInfo.stopLossPrice;
                    weituo.stopProfitDot = setInfo.stopProfitDot;
                    weituo.stopProfitPrice = setInfo.stopProfitPrice;
                    weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(setInfo.orderType);
                    weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(setInfo.triggerType);
                }

                #region 测试账户冻结标志本地判断
                // When the user is frozen, the order is marked failed and nothing is sent or
                // listed. The trigger flag is left set, so a later crossing can try again.
                if (GlobalValues.isUserFrozenFlagFutures)
                {
                    weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    weituo.responseInfo = "该用户当前不能交易";
                    return;
                }
                #endregion

                // This disarms the side before sending, so later ticks only follow the price until
                // resetAutoOrder sets the flag again.
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    needTriggerAutoBuyOrderFlag = false;
                }
                else
                {
                    needTriggerAutoSaleOrderFlag = false;
                }
                NetInfo orderInfo = null;
                orderInfo = GlobalFunctions.generateOrderInfoByWeituoInfo(weituo);//这里不需要设置委托状态
                ((Control)this).Invoke(new Action(() => { GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo); GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo); lock (GlobalValues.WeiTuoDataList)
                {
                    GlobalValues.WeiTuoDataList.Insert(0, weituo);
                } }
                ));
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }


                InfoData info = new InfoData();
                info.Info = orderInfo;
                info.InfoType = InfoType.ChaoDan_Send_OrderInfo;
                InfoHandler(this, new InfoEvent(info));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #endregion


        /// <summary>
        /// Sets up the form for stockInfo's contract and shows its exchange, commodity and code. It
        /// starts the 500 ms refresh timer, trims the order-type lists and builds the compare list.
        /// It then fills the order grid with this contract's orders, picks up an existing position
        /// and runs both clear handlers.
        /// </summary>
        private void FormChaoDan_Load(object sender, EventArgs e)
        {
            try
            {
                textBox_exchange.Text = stockInfo.jiaoyisuo;
                textBox_Commodity.Text = stockInfo.commodityNo;
                textBox_code.Text = stockInfo.code;
                this.timerFreshData = new System.Windows.Forms.Timer();
                // This timer refreshes quotes, follows the price and checks triggers every 500 ms.
                this.timerFreshData.Interval = 500;
                this.timerFreshData.Enabled = true;
                // The handler is timer1_Tick, attached to this new timer; FormChaoDan_FormClosing
                // stops and disposes it.
                this.timerFreshData.Tick += new System.EventHandler(timer1_Tick);
                timerFreshData.Start();

                #region 下拉框处理
                // Entries 3 and 2 are removed in that order so that removing the first does not
                // shift the index of the second. Each list must have more than three items.
                var comboxSource = comboBox_OrderType_TradeFutures_manualYingsun.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource != null && comboxSource.Count > 3)
                {
                    comboxSource.RemoveAt(3);
                    comboxSource.RemoveAt(2);
                }
                var comboxSource1 = comboBox_OrderType_TradeFutures_manualOrder.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource1 != null && comboxSource1.Count > 3)
                {
                    comboxSource1.RemoveAt(3);
                    comboxSource1.RemoveAt(2);
                }
                var comboxSource2 = comboBox_OrderType_TradeFutures_buyorder.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource2 != null && comboxSource2.Count > 3)
                {
                    comboxSource2.RemoveAt(3);
                    comboxSource2.RemoveAt(2);
                }
                var comboxSource3 = comboBox_OrderType_TradeFutures_buyYingSun.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource3 != null && comboxSource3.Count > 3)
                {
                    comboxSource3.RemoveAt(3);
                    comboxSource3.RemoveAt(2);
                }
                var comboxSource5 = comboBox_OrderType_TradeFutures_saleorder.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource5 != null && comboxSource5.Count > 3)
                {
                    comboxSource5.RemoveAt(3);
                    comboxSource5.RemoveAt(2);
                }
                var comboxSource6 = comboBox_OrderType_TradeFutures_saleYingSun.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                if (comboxSource6 != null && comboxSource6.Count > 3)
                {
                    comboxSource6.RemoveAt(3);
                    comboxSource6.RemoveAt(2);
                }

                // The values "1" and "2" are the tjTriggerCompare codes that
                // triggerOrderByConditionInfo tests.
                BindingList<BaseLib.Bean.ComboboxInfo> compareItems = new BindingList<BaseLib.Bean.ComboboxInfo>();
                BaseLib.Bean.ComboboxInfo atLeast = new BaseLib.Bean.ComboboxInfo();
                atLeast.key = ">=";
                atLeast.value = "1";
                compareItems.Add(atLeast);
                BaseLib.Bean.ComboboxInfo atMost = new BaseLib.Bean.ComboboxInfo();
                atMost.key = "<=";
                atMost.value = "2";
                compareItems.Add(atMost);
                // Both compare boxes are bound to the same list object. DisplayMember shows the
                // symbol, while value holds the code.
                comboBox_compare_buy.DataSource = compareItems;
                comboBox_compare_buy.DisplayMember = "key";
                comboBox_compare_sale.DataSource = compareItems;
                comboBox_compare_sale.DisplayMember = "key";
                // The tab-change handler is run once here with null sender and arguments.
                tabControl_order_SelectedIndexChanged(null, null);
                #endregion
                if (stockInfo != null)
                {
                    bool needFlag = false;
                    // The form's order list holds only this contract. If it holds another
                    // contract, it is rebuilt from the full list.
                    if (GlobalValues.WeiTuoDataList_chaodan.Count > 0)
                    {
                        // Only the code of the first entry is compared to decide whether the list
                        // must be rebuilt.
                        if (stockInfo.code != GlobalValues.WeiTuoDataList_chaodan[0].code)
                        {
                            GlobalValues.WeiTuoDataList_chaodan.Clear();
                            needFlag = true;
                        }
                    }
                    else
                    {
                        needFlag = true;
                    }
                    if (needFlag)
                    {
                        // FindAll keeps the order of WeiTuoDataList_chaodan_all, where new orders
                        // are inserted at index 0, so the newest orders come first in the grid.
                        var datas = GlobalValues.WeiTuoDataList_chaodan_all.FindAll(p => p.code == stockInfo.code);
                        if (datas != null && datas.Count > 0)
                        {
                            foreach (var item in datas)
                            {
                                GlobalValues.WeiTuoDataList_chaodan.Add(item);
                            }
                        }
                    }

                    // The grid is bound to the shared WeiTuoDataList_chaodan object, the same list
                    // the order methods insert into.
                    DataGridView_OrderList.DataSource = GlobalValues.WeiTuoDataList_chaodan;
                    // Only the first position with this code is taken. When none matches,
                    // chicangInfo keeps whatever value it already had.
                    var chicangItem = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == stockInfo.code);
                    if (chicangItem != null)
                    {
                        chicangInfo = chicangItem;
                        updateChicang(chicangItem);
                    }

                    // Both clear-button handlers are run once with null arguments.
                    button_clear_manual_Click(null, null);
                    button_clear_auto_Click(null, null);
                    textBox_buyPrice.ForeColor = GlobalValues.buyForeColor;
                    textBox_salePrice.ForeColor = GlobalValues.saleForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Logs the close and calls GlobalFunctions.RemoveForm with AddKey before the timers are
        /// stopped. Setting each timer field to null makes the null checks skip it if this handler
        /// runs again.
        /// </summary>
        private void FormChaoDan_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("炒单手窗体关闭操作");
                GlobalFunctions.RemoveForm(AddKey);
                // Both timers are stopped and released so that no tick runs against a closed form.
                if (timer1 != null)
                {
                    timer1.Stop();
                    timer1.Dispose();
                    timer1 = null;
                }
                if (timerFreshData != null)
                {
                    timerFreshData.Stop();
                    timerFreshData.Dispose();
                    timerFreshData = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }



    }
}
