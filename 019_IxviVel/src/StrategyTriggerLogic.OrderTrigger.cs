/*
 * Checks one instrument's pending strategy orders against its latest quotes and acts on the orders
 * whose price has been passed. Four per-instrument lists are handled in a fixed order. Chase
 * orders call OpenStrategyZhuiDanFailWin when the opposite quote passes their price. Stop-loss
 * chase orders are repriced, or cancelled on inner futures contracts. Stop-loss close-active
 * orders are cancelled. Active-leg orders are cancelled outside the active range or repriced
 * inside it. Each list is locked and walked from its last index. An order is dropped once handled,
 * or once its status, strategy or leg data rules it out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BaseLib;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        #region 策略委托单的触发处理

        /// <summary>
        /// Reads this instrument's own bid and ask through getMarketHideData for the first three
        /// lists, while the fourth also reads the strategy's leg instruments. Nothing is returned.
        /// Every effect is a modify, a cancel, a log entry or a removal from one of the lists.
        /// </summary>
        public void doStrategyOrderTrigger(StockInfo stock)
        {
            try
            {
                // Returning here leaves every queued order in its list untouched, so it is checked
                // on a later call once both flags are set.
                if (!GlobalValues.isStrategyOnLocalFlag)//只有本地单才处理
                {
                    return;
                }
                // StrategyTriggerFlag is a second, independent switch, and both flags must be true
                // before any list is touched.
                if (!GlobalValues.StrategyTriggerFlag)
                {
                    return;
                }

                #region 策略追单的处理

                // Count is read before the lock is taken, so an empty list costs no lock and the
                // loop runs only when an entry was present at that moment.
                if (stock.ZhuiDanOrderIsFilledList.Count > 0)//有追单
                {
                    // The lock is held for the whole walk, which keeps other code that locks the
                    // same list from changing it mid-loop. Walking from the last index means
                    // removing the current entry shifts only entries at higher indices, which were
                    // already visited.
                    lock (stock.ZhuiDanOrderIsFilledList)
                    {
                        //从后向前循环，因为可能有一个在List中，但是后面的如果都成交了，会导致删除
                        for (int indexOder = stock.ZhuiDanOrderIsFilledList.Count - 1; indexOder >= 0; indexOder--)
                        {
                            WeiTuoInfo weituo = stock.ZhuiDanOrderIsFilledList[indexOder];
                            // Orders still in the requested status are left in the list and tested
                            // again on a later call after their status changes.
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                // Any status other than queued or partly filled means the chase
                                // test no longer applies, so the entry is dropped and logged.
                                if (weituo.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && weituo.status != GlobalConstants.TRADE_STATUS_BUFEN)//已排队或部分成交的订单状态才可以处理
                                {
                                    stock.ZhuiDanOrderIsFilledList.Remove(weituo);//非已排队或部分成交状态的移除
                                    GlobalFunctions.logTradeData("订单状态不是已排队和部分成交，从追单是否成功列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }
                                //从缓存的策略信息取出
                                //根据成交回报的带回来的策略id取出最新的
                                StrategyCombination sInfo = GlobalFunctions.getStrategyInfoByStrategyId(weituo.strategyWeituoInfo.strategyId);

                                // The strategy is looked up by the id on the linked strategy
                                // order, not by weituo.strategyId. A missing definition drops the
                                // entry for good.
                                if (sInfo == null)
                                {
                                    stock.ZhuiDanOrderIsFilledList.Remove(weituo);
                                    GlobalFunctions.logTradeData("没有找到策略定义数据，从追单是否成功列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }

                                // A buy counts as passed when the ask has risen above its price,
                                // and a sell when the bid has fallen below it. For example, a buy
                                // at 100 with an ask of 100.5 sets the flag, and an ask of exactly
                                // 100 does not. Both sides are compared as decimals.
                                bool isPriceBeaten = false;//是否走价
                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买的话就超价，否则走价
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) > GlobalFunctions.PaseDecimal(weituo.tradePrice))
                                    {
                                        isPriceBeaten = true;
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) < GlobalFunctions.PaseDecimal(weituo.tradePrice))
                                    {
                                        isPriceBeaten = true;
                                    }
                                }
                                // Only a passed order is reported and removed. One still at or
                                // inside the opposite quote stays queued for the next call.
                                if (isPriceBeaten)
                                {
                                    GlobalFunctions.logOperation("追单价格已经超出行情对盘价：code=" + weituo.code + ";orderPrice="
                                            + weituo.tradePrice + ";orderNum=" + weituo.tradeNumber + ";localNo="
                                            + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" + stock.currPrice + ";buyPrice=" + stock.buyPrice + ";salePrice=" + stock.salePrice);
                                    //弹追单失败窗口
                                    OpenStrategyZhuiDanFailWin(weituo);
                                    // Removing the entry after opening the window means each
                                    // passed chase order is reported once.
                                    stock.ZhuiDanOrderIsFilledList.Remove(weituo);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 策略自动止损触发追单、再平主动（对盘价按照止损点数委托）

                // Stop-loss chase: a resting order whose opposite quote has moved past its price
                // by more than autoZhiSunDot ticks is repriced beyond that quote by a number of
                // slippage ticks.
                if (stock.zhisunOrderList.Count > 0)
                {
                    lock (stock.zhisunOrderList)
                    {
                        //从后向前循环，因为可能有一个在List中，但是后面的如果都成交了，会导致删除
                        for (int indexOder = stock.zhisunOrderList.Count - 1; indexOder >= 0; indexOder--)
                        {
                            WeiTuoInfo weituo = stock.zhisunOrderList[indexOder];
                            // Uses the same status filter as the chase list. Requested orders
                            // wait, queued or partly filled orders are tested, and everything else
                            // is removed.
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                if (weituo.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && weituo.status != GlobalConstants.TRADE_STATUS_BUFEN)//已排队或部分成交的订单状态才可以处理
                                {
                                    // Monitor locks are re-entrant in C#, so taking the list lock
                                    // again on the same thread succeeds at once.
                                    lock (stock.zhisunOrderList)
                                    {
                                        stock.zhisunOrderList.Remove(weituo);//非已排队或部分成交状态的移除
                                    }
                                    GlobalFunctions.logTradeData("订单状态不是已排队和部分成交，从止损追单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }
                                //从缓存的策略信息取出
                                //根据成交回报的带回来的策略id取出最新的
                                StrategyCombination sInfo = GlobalFunctions.getStrategyInfoByStrategyId(weituo.strategyWeituoInfo.strategyId);

                                // Uses the same drop rule as the chase list: with no strategy
                                // definition there is no stop-loss handling.
                                if (sInfo == null)
                                {
                                    lock (stock.zhisunOrderList)
                                    {
                                        stock.zhisunOrderList.Remove(weituo);
                                    }
                                    GlobalFunctions.logTradeData("没有找到策略定义数据，从止损追单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }

                                //新的撤单改单滑点触发追单数
                                decimal newWithDrawOrderPrice = 0;
                                //最小跳点
                                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                                // Stop-loss distance in price units is autoZhiSunDot ticks times
                                // this instrument's tick size, e.g. 4 ticks at 0.5 gives 2.0.
                                decimal sldp = sInfo.autoZhiSunDot * minPriceChange;
                                //这里是止损滑点，不是平主动滑点
                                int slhd = 5;
                                StrategyDetailDef strategyInfo = null;
                                //策略不为空才能查询止损滑点参数
                                if (sInfo != null)
                                {
                                    // The detail row must match this order's code. Without it the
                                    // order is dropped below rather than handled with default
                                    // settings.
                                    strategyInfo = sInfo.selfList.FirstOrDefault(p => p.code == weituo.code);
                                    if (strategyInfo != null)
                                    {
                                        // Because a missing detail row always leads to the
                                        // continue below, slhd is always taken from
                                        // autoZhiSunZhuiBeiDongDots by the time it enters the
                                        // price formula.
                                        slhd = sInfo.autoZhiSunZhuiBeiDongDots;
                                    }
                                    else
                                    {
                                        //将此委托从缓存队列移除
                                        lock (stock.zhisunOrderList)
                                        {
                                            stock.zhisunOrderList.Remove(weituo);
                                        }
                                        GlobalFunctions.logTradeData("没有找到策略明细定义数据，从止损追单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                }

                                // Traced for a buy at 100 with tick 0.5, sldp 2.0 and slhd 5: an
                                // ask of 102.5 exceeds 102, so the new price is 102.5 + 2.5 = 105.
                                // A sell mirrors this, triggering when the bid is below price
                                // minus sldp and pricing at bid minus slhd ticks. Reaching the
                                // threshold exactly does not trigger.
                                bool needZhiSunFlag = false;
                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) > GlobalFunctions.PaseDecimal(weituo.tradePrice) + sldp)
                                    {
                                        //买的话对盘价卖度*最小跳点+滑点数*最小跳点
                                        newWithDrawOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + slhd * minPriceChange;
                                        needZhiSunFlag = true;
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) < GlobalFunctions.PaseDecimal(weituo.tradePrice) - sldp)
                                    {
                                        //买的话对盘价卖度*最小跳点+滑点数*最小跳点
                                        newWithDrawOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - slhd * minPriceChange;
                                        needZhiSunFlag = true;
                                    }
                                }

                                // BeiDongDealedFlag is tested before it is set. An order already
                                // handled by this or the close-active section is only dropped,
                                // never repriced or cancelled a second time.
                                if (needZhiSunFlag)
                                {
                                    //被动腿已经触发止损了
                                    if (weituo.BeiDongDealedFlag)
                                    {
                                        lock (stock.zhisunOrderList)
                                        {
                                            stock.zhisunOrderList.Remove(weituo);
                                        }
                                        GlobalFunctions.logTradeData("被动腿单腿已经处理过，从止损追单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                    // The flags are set before the modify or cancel call so the
                                    // order carries them when that call runs. isZhiSunZhuiDan
                                    // separates this stop-loss chase from the ordinary chase.
                                    weituo.BeiDongDealedFlag = true;
                                    weituo.isZhuiDan = true;
                                    weituo.isZhiSunZhuiDan = true;//为了区分策略的自动追单，自动止损追单
                                    //根据对盘价修改被动腿委托
                                    //考虑到是内盘单可能需先撤单再改
                                    if (!GlobalFunctions.isInnerFuturesContract(stock))
                                    {
                                        // Contracts that are not inner futures are modified in
                                        // place to the new price. Inner futures contracts take the
                                        // cancel branch below, where no new price is sent.
                                        modifyOrderByNewPrice(weituo, newWithDrawOrderPrice.ToString());
                                        // weituoWork copies code, side, price type and quantity,
                                        // and holds the new price formatted with getDotLen(0).
                                        // Only its tradePrice is used afterwards, in the modify
                                        // log entry.
                                        WeiTuoInfo weituoWork = new WeiTuoInfo();
                                        weituoWork.code = weituo.code;
                                        weituoWork.buySale = weituo.buySale;
                                        weituoWork.priceType = weituo.priceType;
                                        weituoWork.tradeNumber = weituo.tradeNumber;
                                        weituoWork.tradePrice = GlobalFunctions.getFormatMoney(newWithDrawOrderPrice.ToString(), stock.getDotLen(0));
                                        //插入日志
                                        logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongAutoZhiSunZhuiDan, "", "");
                                        logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongModify, weituoWork.tradePrice, "");
                                        GlobalFunctions.logTradeData("自动止损追单触发直接改单：code=" + weituo.code + ";orderPrice="
                                                + weituo.tradePrice + ";orderNum=" + weituo.tradeNumber + ";localNo="
                                                + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" + stock.currPrice + ";buyPrice=" + stock.buyPrice + ";salePrice=" + stock.salePrice + ";止损点数=" + sInfo.autoZhiSunDot + ";滑点数=" + slhd + ";最小跳点=" + minPriceChange, null, null);
                                    }
                                    else//在内盘需要先撤单再改单
                                    {
                                        //接口会让WeituoInfo的操作标记都设为false
                                        main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                        // The cancel is logged first as the stop-loss trigger and
                                        // then as the passive-leg cancel. This method places no
                                        // repriced order for this branch.
                                        logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongAutoZhiSunZhuiDan, "", "");
                                        logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongCancel, "", "");
                                        GlobalFunctions.logTradeData("自动止损追单触发先撤单：code=" + weituo.code + ";orderPrice="
                                                + weituo.tradePrice + ";orderNum=" + weituo.tradeNumber + ";localNo="
                                                + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" + stock.currPrice + ";buyPrice=" + stock.buyPrice + ";salePrice=" + stock.salePrice + ";止损点数=" + sInfo.autoZhiSunDot + ";滑点数=" + slhd + ";最小跳点=" + minPriceChange, null, null);
                                    }
                                    //当前委托只处理一次就够了
                                    lock (stock.zhisunOrderList)
                                    {
                                        // The entry is removed whichever branch ran, so a
                                        // triggered order is processed once even if the market
                                        // keeps moving.
                                        stock.zhisunOrderList.Remove(weituo);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 策略自动止损区分主动腿被动腿，主动腿先撤单被动腿号外围报对盘价（报平主动滑点数）

                // Stop-loss close-active: applies the same threshold test as the stop-loss chase,
                // but cancels the order instead of repricing it, on every contract type.
                if (stock.zhisunPingZhuDongList.Count > 0)//有自动止损追单
                {
                    lock (stock.zhisunPingZhuDongList)
                    {
                        //从后向前循环，因为可能有一个在List中，但是后面的如果都成交了，会导致删除
                        for (int indexOder = stock.zhisunPingZhuDongList.Count - 1; indexOder >= 0; indexOder--)
                        {
                            WeiTuoInfo weituo = stock.zhisunPingZhuDongList[indexOder];
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                if (weituo.status != GlobalConstants.TRADE_STATUS_YIPAIDUI
                                    && weituo.status != GlobalConstants.TRADE_STATUS_BUFEN)//已排队或部分成交的订单状态才可以处理
                                {
                                    lock (stock.zhisunPingZhuDongList)
                                    {
                                        stock.zhisunPingZhuDongList.Remove(weituo);//非已排队或部分成交状态的移除
                                    }
                                    GlobalFunctions.logTradeData("订单状态不是已排队和部分成交，从止损平主动列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }
                                //从缓存的策略信息取出
                                //根据成交回报的带回来的策略id取出最新的
                                StrategyCombination sInfo = GlobalFunctions.getStrategyInfoByStrategyId(weituo.strategyWeituoInfo.strategyId);

                                // A missing strategy definition drops the order from the
                                // close-active list in the same way.
                                if (sInfo == null)
                                {
                                    lock (stock.zhisunPingZhuDongList)
                                    {
                                        stock.zhisunPingZhuDongList.Remove(weituo);
                                    }
                                    GlobalFunctions.logTradeData("没有找到策略定义数据，从止损平主动列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                    continue;
                                }

                                //最小跳点
                                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                                // Uses the same stop-loss distance as the stop-loss chase:
                                // autoZhiSunDot ticks times this instrument's tick size.
                                decimal sldp = sInfo.autoZhiSunDot * minPriceChange;
                                StrategyDetailDef strategyInfo = null;
                                // ppd is replaced by autoZhiSunPingZhuDongDots when the detail row
                                // exists; otherwise the order is dropped. In this section ppd
                                // appears only in the trade log, never in a price.
                                int ppd = 5;
                                //策略不为空才能查询止损滑点参数
                                if (sInfo != null)
                                {
                                    strategyInfo = sInfo.selfList.FirstOrDefault(p => p.code == weituo.code);
                                    if (strategyInfo != null)
                                    {
                                        ppd = sInfo.autoZhiSunPingZhuDongDots;
                                    }
                                    else
                                    {
                                        //将此委托从缓存队列移除
                                        lock (stock.zhisunPingZhuDongList)
                                        {
                                            stock.zhisunPingZhuDongList.Remove(weituo);
                                        }
                                        GlobalFunctions.logTradeData("没有找到策略明细定义数据，从止损平主动列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                }

                                // The threshold test matches the stop-loss chase: a buy triggers
                                // when ask > price + sldp, and a sell when bid < price − sldp. No
                                // new price is computed here.
                                bool needZhiSunFlag = false;
                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) > GlobalFunctions.PaseDecimal(weituo.tradePrice) + sldp)
                                    {
                                        needZhiSunFlag = true;
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) < GlobalFunctions.PaseDecimal(weituo.tradePrice) - sldp)
                                    {
                                        needZhiSunFlag = true;
                                    }
                                }

                                // This section shares BeiDongDealedFlag with the stop-loss chase
                                // section. The same order object is therefore acted on by
                                // whichever section triggers first and only dropped by the other.
                                if (needZhiSunFlag)
                                {
                                    //被动腿的情况
                                    if (weituo.BeiDongDealedFlag)
                                    {
                                        lock (stock.zhisunPingZhuDongList)
                                        {
                                            stock.zhisunPingZhuDongList.Remove(weituo);
                                        }
                                        GlobalFunctions.logTradeData("被动腿已经处理过，从止损平主动列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }

                                    // isZhuiDan is cleared and both close-active flags are set
                                    // before the cancel, so the cancelled order is marked as a
                                    // stop-loss close-active rather than a chase.
                                    weituo.BeiDongDealedFlag = true;
                                    weituo.isZhuiDan = false;
                                    weituo.isPingZhuDong = true;//为了区分策略的自动追单，自动止损追单
                                    weituo.isPingZhuDongAutoZhiSun = true;
                                    // Inner futures contracts cancel through
                                    // doCancelOrderFuturesCN and all others through
                                    // doCancelOrderFutures.
                                    if (GlobalFunctions.isInnerFuturesContract(stock))
                                    {
                                        main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                    }
                                    else
                                    {
                                        main.frontServerObj.doCancelOrderFutures(weituo);
                                    }
                                    // Logged as the close-active trigger and then the passive-leg
                                    // cancel. The trade log also carries ppd and the tick size.
                                    logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongAutoZhiSunPingZhuDong, "", "");
                                    logOrder(weituo, sInfo, strategyInfo, StrategyActionType.BeiDongCancel, "", "");
                                    GlobalFunctions.logTradeData("自动止损平主动触发先撤被动腿订单：code=" + weituo.code + ";orderPrice="
                                      + weituo.tradePrice + ";orderNum=" + weituo.tradeNumber + ";localNo="
                                      + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" + stock.currPrice + ";buyPrice=" + stock.buyPrice + ";salePrice=" + stock.salePrice + ";止损点数=" + sInfo.autoZhiSunDot + ";平主动滑点数=" + ppd + ";最小跳点=" + minPriceChange, null, null);
                                    //当前委托只处理一次就够了
                                    lock (stock.zhisunPingZhuDongList)
                                    {
                                        stock.zhisunPingZhuDongList.Remove(weituo);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 主动腿改单的处理（没有设置主动腿主动区域的情况才做此处理）

                // Active-leg repricing: each resting active-leg order is run through
                // checkStrategyOrderIsTrigger against the current prices of every leg. It is then
                // cancelled if it lies outside the active range, or modified to the recomputed
                // price if it lies inside.
                if (stock.ModifyOrderList.Count > 0)//有改单了
                {
                    lock (stock.ModifyOrderList)
                    {
                        //从后向前循环，因为可能有一个在List中，但是后面的如果都成交了，会导致删除
                        for (int indexOder = stock.ModifyOrderList.Count - 1; indexOder >= 0; indexOder--)
                        {
                            WeiTuoInfo weituo = stock.ModifyOrderList[indexOder];
                            // Requested, queued and partly filled orders stay in the list. Any
                            // other status falls to the else branch at the end and is removed
                            // without a log entry.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIQINGQIU
                                || weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                                || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)//已排队或部分成交的订单状态才可以处理
                            {
                                // Only queued orders are evaluated. Requested and partly filled
                                // ones stay in the list unchanged on this call.
                                if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                                {
                                    // This check comes before the strategy lookup because the
                                    // lookup id is read from strategyWeituoInfo.
                                    if (weituo.strategyWeituoInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略委托单数据，从主动区域改单列表移除！code=" + weituo.code + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                    //从缓存的策略信息取出
                                    //根据成交回报的带回来的策略id取出最新的
                                    StrategyCombination sInfo = GlobalFunctions.getStrategyInfoByStrategyId(weituo.strategyWeituoInfo.strategyId);

                                    if (sInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略定义数据，从主动区域改单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }

                                    //对应策略合约
                                    StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(sInfo.fCode);
                                    // The strategy's own instrument is looked up by fCode only to
                                    // confirm that it exists. A missing one drops the order.
                                    if (stockInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略行情数据，从主动区域改单列表移除！code=" + sInfo.fCode + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }

                                    WeiTuoInfo strategyWeiTuoInfo = weituo.strategyWeituoInfo;
                                    if (strategyWeiTuoInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略委托单数据，从主动区域改单列表移除！code=" + sInfo.fCode + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                    //对应主动腿明细
                                    StrategyDetailDef strategyInfo = sInfo.selfList.FirstOrDefault(p => p.code == weituo.code);
                                    // The detail row matching this order's code is needed for the
                                    // logOrder calls below.
                                    if (strategyInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略明细定义数据，从主动区域改单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }

                                    //策略主动腿的记录
                                    StockInfo strategyMainStockInfo = sInfo.zhudong;

                                    // Besides a missing active-leg instrument, a null
                                    // GlobalValues.strategySelfDefineList also drops the order.
                                    if (strategyMainStockInfo == null || GlobalValues.strategySelfDefineList == null || strategyWeiTuoInfo == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略明细行情数据，从主动区域改单列表移除！code=" + weituo.code + ";status=" + weituo.status + ";systemno=" + weituo.systemNo + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }

                                    //为了匹配腿应该以明细设定为准，是否有第三腿根据选择的合约设定为准
                                    StockInfo slaveStockInfo1 = sInfo.beidong1;
                                    // A second leg is always required. The log entry for a missing
                                    // one reads its code from selfList[1].
                                    if (slaveStockInfo1 == null)
                                    {
                                        lock (stock.ModifyOrderList)
                                            stock.ModifyOrderList.Remove(weituo);
                                        GlobalFunctions.logTradeData("没有找到策略第二腿明细行情数据，从主动区域改单列表移除！code=" + sInfo.selfList[1].code + ";strategyid=" + weituo.strategyId, null, null);
                                        continue;
                                    }
                                    StockInfo slaveStockInfo2 = null;
                                    // A third leg is required only when the strategy has exactly
                                    // three detail rows; otherwise slaveStockInfo2 stays null.
                                    if (sInfo.selfList.Count == 3)
                                    {
                                        slaveStockInfo2 = sInfo.beidong2;
                                        if (slaveStockInfo2 == null)
                                        {
                                            lock (stock.ModifyOrderList)
                                                stock.ModifyOrderList.Remove(weituo);
                                            GlobalFunctions.logTradeData("没有找到策略第三腿明细行情数据，从主动区域改单列表移除！code=" + sInfo.selfList[2].code + ";strategyid=" + weituo.strategyId, null, null);
                                            continue;
                                        }
                                    }
                                    //主动腿、第二腿、第三腿的最小跳点
                                    decimal minPriceChangeMain = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(strategyMainStockInfo));
                                    // Each leg's tick size is read from its own instrument, so
                                    // legs with different tick sizes are priced independently in
                                    // the check.
                                    decimal minPriceChangeBeidong1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(slaveStockInfo1));
                                    // With no third leg this tick stays 0, and that is the value
                                    // passed to checkStrategyOrderIsTrigger for the missing leg.
                                    decimal minPriceChangeBeidong2 = 0;
                                    if (slaveStockInfo2 != null)
                                    {
                                        minPriceChangeBeidong2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(slaveStockInfo2));
                                    }

                                    //最新的主动腿的基准价
                                    decimal mainBasePrice = 0;
                                    decimal triggerPrice = 0;
                                    //推算的基准对盘价
                                    string baseDPPrice = "";
                                    //推算的最新委托价
                                    decimal newWithDrawOrderPrice = 0;

                                    // These locals are filled by checkStrategyOrderIsTrigger.
                                    // inMainRangeFlag chooses between cancel and modify,
                                    // newWithDrawOrderPrice is the modify target, and aqsdxd and
                                    // zdjxxd only reach the logs.
                                    bool aqsdxd = false;
                                    bool zdjxxd = false;
                                    int orderNum = GlobalFunctions.PaseInt(weituo.tradeNumber);
                                    string logInfo = "";
                                    string outSimInfo = "";
                                    bool isTrigger = false;
                                    bool isSlipTrigger = false;
                                    bool inMainRangeFlag = false;

                                    // checkStrategyOrderIsTrigger fills every ref argument from
                                    // the linked strategy order, the three leg instruments, the
                                    // quantity and the tick sizes. The mainBasePrice it returns is
                                    // overwritten just below.
                                    checkStrategyOrderIsTrigger(strategyWeiTuoInfo, sInfo, strategyMainStockInfo, slaveStockInfo1, slaveStockInfo2, orderNum, minPriceChangeMain,
                                        minPriceChangeBeidong1, minPriceChangeBeidong2, ref baseDPPrice, ref triggerPrice, ref mainBasePrice,
                                        ref outSimInfo, ref logInfo, ref isTrigger, ref isSlipTrigger, ref aqsdxd, ref newWithDrawOrderPrice, ref zdjxxd, ref inMainRangeFlag);
                                    //按照主动腿价格都需要下单
                                    if (sInfo.mainRange == 0)
                                    {
                                        // With mainRange 0 the base is the opposite quote: the ask
                                        // for a buy and the bid for a sell. Otherwise it is the
                                        // same-side quote. The range bounds are base ± mainRange
                                        // ticks, e.g. base 100, mainRange 3 and tick 0.2 give 99.4
                                        // to 100.6.
                                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                        {
                                            mainBasePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyMainStockInfo.salePrice));
                                        }
                                        else
                                        {
                                            mainBasePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyMainStockInfo.buyPrice));
                                        }
                                    }
                                    else
                                    {
                                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                        {
                                            mainBasePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyMainStockInfo.buyPrice));
                                        }
                                        else
                                        {
                                            mainBasePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyMainStockInfo.salePrice));
                                        }
                                    }
                                    //最新的主动腿的最大主动区域
                                    decimal newMaxMainRange = mainBasePrice + sInfo.mainRange * minPriceChangeMain;
                                    //最新的主动腿的最小主动区域
                                    decimal newMinMainRange = mainBasePrice - sInfo.mainRange * minPriceChangeMain;
                                    //安全深度触发，滑点触发忽略，滑点主动腿只会通过灰色单出现
                                    if (!inMainRangeFlag)
                                    {
                                        // Outside the active range the order is cancelled once.
                                        // canCancelFlag guards the call and is cleared before
                                        // sending, so repeated calls do not cancel again while the
                                        // flag stays false.
                                        if (weituo.canCancelFlag)
                                        {
                                            GlobalFunctions.logTradeData("策略主动腿超出主动区域撤单：合约=" + weituo.code + ";委托价=" + weituo.tradePrice + ";买卖=" + weituo.buySale + ";订单号=" + weituo.orderNo + ";主动区域=" + sInfo.mainRange
                                                + ";行情买价=" + stock.buyPrice + ";行情卖价=" + stock.salePrice + ";主动基准价=" + mainBasePrice + ";新推算的价格="
                                                + newWithDrawOrderPrice + ";是否安全深度下单=" + aqsdxd.ToString() + ";是否主动区域下单=" + zdjxxd.ToString(), null, null);
                                            weituo.canCancelFlag = false;
                                            // The cancel API is chosen by whether the instrument
                                            // passed in, not the strategy's active leg, is an
                                            // inner futures contract.
                                            if (GlobalFunctions.isInnerFuturesContract(stock))
                                            {
                                                main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                            }
                                            else
                                            {
                                                main.frontServerObj.doCancelOrderFutures(weituo);
                                            }
                                            // The order is not removed here. It leaves the list on
                                            // a later call once its status is no longer requested,
                                            // queued or partly filled.
                                            logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongCancelOutMainRange, "", "");
                                            logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongCancel, "", "");
                                        }
                                    }
                                    else
                                    {
                                        //只要没有处于主动区域外则其它情况都要改单以便重均价
                                        if (newWithDrawOrderPrice != GlobalFunctions.PaseDecimal(weituo.tradePrice) && weituo.canModifyFlag)
                                        {
                                            // Inside the range the order is repriced only when the
                                            // recomputed price differs from its current price and
                                            // canModifyFlag allows it. For example, resting at 100
                                            // with a new price of 100.2 triggers, and a new price
                                            // of 100 does not.
                                            GlobalFunctions.logTradeData("策略主动区域内主动腿改单：code=" + weituo.code + ";买卖 = " + weituo.buySale + ";原价格 = " + weituo.tradePrice + ";新价格=" + newWithDrawOrderPrice
                                                + ";订单号=" + weituo.orderNo + ";主动区域=" + sInfo.mainRange + ";行情买价=" + stock.buyPrice + ";行情卖价=" + stock.salePrice + ";是否安全深度下单=" + aqsdxd.ToString() + ";是否主动区域下单=" + zdjxxd.ToString(), null, null);
                                            //标记为自动改单
                                            weituo.isAutoModify = true;
                                            // Clearing canModifyFlag before sending stops later
                                            // calls from issuing another modify for this order
                                            // while the flag stays false.
                                            weituo.canModifyFlag = false;

                                            // Inner futures contracts are repriced by cancelling.
                                            // The new price is kept in originalPrice and only the
                                            // cancel is sent; this method places no replacement
                                            // order.
                                            if (GlobalFunctions.isInnerFuturesContract(stock))
                                            {
                                                //必须先撤掉挂单再修改价格
                                                weituo.originalPrice = newWithDrawOrderPrice.ToString();
                                                GlobalFunctions.logTradeData("策略主动区域内内盘主动腿改单先撤单：" + weituo.tradePrice + ";订单号=" + weituo.orderNo, null, null);
                                                // From here both cancel and modify are blocked for
                                                // this order on later calls. The auto-reorder flag
                                                // marks the cancel as an automatic reprice.
                                                weituo.canCancelFlag = false;
                                                //内盘中FormMain中会循环查询所有文华自有系统委托，重新获取原始的固定价格，这里就可以阻止这个操作了
                                                weituo.isAutoZhudongCancelAndReorder = true;//用于ZhuiDanManage的内盘单处理
                                                //截取需要撤单的内盘合约进行撤单操作（新单由策略列表的定时触发重新触发新单）
                                                main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                                // Logged as the in-range modify followed by an
                                                // active-leg cancel, which matches the request
                                                // actually sent.
                                                logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongModifyInMainRange, "", "");
                                                logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongCancel, "", "");
                                            }
                                            else
                                            {
                                                // Other contracts are modified in place. The log
                                                // records the new price formatted with getDotLen(0).
                                                modifyOrderByNewPrice(weituo, newWithDrawOrderPrice.ToString());
                                                logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongModifyInMainRange, "", "");
                                                logOrder(weituo, sInfo, strategyInfo, StrategyActionType.ZhuDongModify, GlobalFunctions.getFormatMoney(newWithDrawOrderPrice.ToString(), stock.getDotLen(0)), "");
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Orders with a status outside the accepted three are removed here
                                // without a log entry, unlike the other sections.
                                lock (stock.ModifyOrderList)
                                    stock.ModifyOrderList.Remove(weituo);
                                continue;
                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, and the held locks are released as the
                // lock blocks unwind. The remaining sections are skipped for this call, and the
                // lists keep whatever state they had reached.
                GlobalFunctions.logException(e);
            }
        }

        #endregion
    }
}
