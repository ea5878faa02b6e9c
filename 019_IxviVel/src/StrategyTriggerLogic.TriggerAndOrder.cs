/*
 * Turns quote updates into orders for multi-leg strategies. triggerOrder scans the pending
 * strategy orders of a strategy quote and drops finished ones. For each order that may fire, it
 * works out how much of the first leg is still to be ordered and lets checkStrategyOrderIsTrigger
 * decide the price and mode before calling do_order. do_order only wraps
 * do_order_for_selfstrategy, which builds a child order through initStrategyDetailOrderWeituoInfo,
 * picks the domestic or front-server route, records the child in the strategy order's
 * WeiTuoDataList and in global lists on the UI thread, and sends it on a background task.
 * triggerOrder reads those child lists back on later quotes, and it stops firing an order once
 * triggerZhuDongFlag has been cleared after an active-leg order.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using static BaseLib.GlobalFunctions;
using StockCNLib;
using BaseLib.Bean;
using CommonClassLib;
using ValneNia;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        /// <summary>
        /// 对策略行情触发处理.
        /// </summary>
        /// <param name="stock"></param>
        public void triggerOrder(StockInfo stock)
        {
            try
            {
                // While data is still loading, quotes are ignored outright, not queued, so no
                // strategy order can fire from them.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }

                // A quote that arrives while a scan is running is dropped at once instead of
                // waiting. The flag is cleared at the end of the scan and in the catch block; if
                // it stayed set, no strategy order would ever trigger again.
                if (this.hasStartTriggerFlag)
                {
                    return;
                }
                this.hasStartTriggerFlag = true;

                // Walks the list from the end so that removing the current element does not shift
                // entries still to be visited. With three orders, removing index 2 leaves indices
                // 1 and 0 where they were.
                for (int i = stock.strategyOrderList.Count - 1; i >= 0; i--)
                {
                    BaseLib.Bean.WeiTuoInfo weituoInfo = stock.strategyOrderList[i];

                    // An order in any of these six end states can no longer produce child orders.
                    // It is removed under the list's lock before any other check, and the continue
                    // inside the lock block moves on to the next lower index.
                    if (weituoInfo.status == GlobalConstants.TRADE_STATUS_WANQUAN
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_YIZHONGZHI
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                    {

                        lock (stock.strategyOrderList)
                        {
                            stock.strategyOrderList.Remove(weituoInfo);
                            continue;
                        }
                    }

                    //主动腿策略委托已经触发了，则可以下被动腿.
                    if (weituoInfo.triggerZhuDongFlag && weituoInfo.canTriggerFlagInner && weituoInfo.canTriggerFlagOut
                        && weituoInfo.triggerOrderFlag && weituoInfo.triggerOrderFlagInner && BaseLib.GlobalValues.StrategyTriggerFlag)
                    {
                        // Getting here needs every trigger flag of the strategy order plus the
                        // global StrategyTriggerFlag. do_order_for_selfstrategy clears
                        // triggerZhuDongFlag when the leg it orders has model 1, which keeps the
                        // same order from firing on the next quote.
                        StockInfo zhudongStock = stock.strategyInfo.zhudong;
                        StockInfo beidongStock1 = stock.strategyInfo.beidong1;
                        StockInfo beidongStock2 = null;
                        // A missing active leg or first passive leg skips this order for the
                        // current quote only; it stays in the list and is checked again on a later
                        // quote.
                        if (zhudongStock == null || beidongStock1 == null)
                        {
                            continue;
                        }

                        // A second passive leg is used only when the strategy has exactly three
                        // legs. With two legs beidongStock2 stays null, which selects the shorter
                        // log messages and is passed to the trigger check as null.
                        if (stock.strategyInfo.selfList.Count == 3)
                        {
                            beidongStock2 = stock.strategyInfo.beidong2;
                            if (beidongStock2 == null)
                            {
                                continue;
                            }
                        }

                        //获取主动腿行情最小变动价
                        decimal minChangeNumZhudong = PaseDecimal(getMinPriceChange(zhudongStock));

                        //获取被动腿行情最小变动价
                        decimal minChangeNumBeidong = PaseDecimal(getMinPriceChange(beidongStock1));

                        // Stays 0 for two-leg strategies. All three tick sizes go to
                        // checkStrategyOrderIsTrigger and into the trade logs.
                        decimal minChangeNumBeidong2 = 0;
                        if (beidongStock2 != null)
                        {
                            //获取第二被动腿行情最小变动价
                            minChangeNumBeidong2 = PaseDecimal(getMinPriceChange(beidongStock2));
                        }



                        //根据公式计算出来的下单价格.
                        decimal orderPrice = 0;

                        //策略被动腿下单数量
                        int beidongOrderNum = 0;

                        //是否主动退安全深度下单.
                        bool isSafeOrder = false;

                        //是否主动腿主动区域下单.
                        bool isMainTriggerOrder = false;

                        // Quantity of the first leg still to be ordered, computed from the
                        // strategy quantity and the child orders already filled.
                        int beidongTradeNumber = 0;

                        // Sum of okNumber over the child orders of the first leg, built from the
                        // WeiTuoDataList that do_order_for_selfstrategy fills.
                        int zhudongAlreadyOrderNumber = 0;

                        //主动腿已经交易的数量
                        lock (weituoInfo.WeiTuoDataList)
                        {
                            // The child list is read under its lock because
                            // do_order_for_selfstrategy inserts into it on the UI thread.
                            foreach (BaseLib.Bean.WeiTuoInfo item in weituoInfo.WeiTuoDataList)
                            {
                                // Only children whose code equals the first leg's code are
                                // counted, and those flagged isPingZhuDong are left out.
                                if (item.code == stock.strategyInfo.selfList[0].code && !item.isPingZhuDong)
                                {
                                    zhudongAlreadyOrderNumber += PaseInt(item.okNumber);
                                }
                            }
                        }

                        // Target is the strategy quantity times the first leg's ratio, less what
                        // is already filled. For example, tradeNumber 5, quantity 2 and 4 filled
                        // give 5*2-4 = 6. Any fractional part of the result is dropped by the int
                        // cast.
                        beidongTradeNumber = (int)(PaseInt(weituoInfo.tradeNumber) * stock.strategyInfo.selfList[0].quantity - zhudongAlreadyOrderNumber);
                        // Nothing left to order means the strategy order is done, for example
                        // 5*2-10 = 0. It is removed from the list instead of being checked again.
                        if (beidongTradeNumber <= 0)
                        {
                            lock (stock.strategyOrderList)
                            {
                                stock.strategyOrderList.Remove(weituoInfo);
                                continue;
                            }
                        }


                        // A positive maxNum caps the size of one order, so 6 remaining with maxNum
                        // 3 gives 3. Zero or a negative maxNum leaves the quantity uncapped.
                        int maxOrderNum = stock.strategyInfo.maxNum;
                        if (maxOrderNum > 0)
                        {
                            beidongTradeNumber = beidongTradeNumber >= maxOrderNum ? maxOrderNum : beidongTradeNumber;
                        }
                        // This capped quantity is what goes into the trigger check, the logs and
                        // do_order in every branch below.
                        beidongOrderNum = beidongTradeNumber;


                        // Limit strategies go through the full price check. Market strategies are
                        // handled in the else branch with no price formula.
                        if (weituoInfo.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            // These locals get their values only through the ref arguments of
                            // checkStrategyOrderIsTrigger. If the check leaves them alone, their
                            // empty or zero starting values are what gets logged and passed on.
                            bool isMainTriggerSafeDeep = false;
                            bool isMainTriggerOrderFlag = false;
                            decimal originalPrice = 0;
                            string buysale = "";

                            string mainRangeMin = "";
                            string mainRangeMax = "";

                            decimal fomula = 0;

                            // Nothing is ordered on this quote unless the check sets this to true.
                            bool checkZipSuccess = false;
                            // Decides whether and how to trigger. Through its ref parameters it
                            // returns the direction, the formula value, the base price, the
                            // active-range bounds, the safe-depth and active-range flags and the
                            // order price.
                            checkStrategyOrderIsTrigger(weituoInfo, stock.strategyInfo, zhudongStock, beidongStock1, beidongStock2,
                                                        beidongOrderNum, minChangeNumZhudong, minChangeNumBeidong, minChangeNumBeidong2,
                                                        ref buysale, ref fomula, ref originalPrice, ref mainRangeMin, ref mainRangeMax,
                                                        ref isMainTriggerSafeDeep, ref isMainTriggerOrderFlag,
                                                        ref isSafeOrder, ref orderPrice, ref isMainTriggerOrder, ref checkZipSuccess);

                            if (checkZipSuccess)
                            {
                                // Three exclusive cases in order of priority: safe depth, then
                                // active range, then direct trigger. If both isSafeOrder and
                                // isMainTriggerOrder are set, the safe-depth branch wins.
                                if (isSafeOrder)
                                {
                                    // The two-leg message is chosen when beidongStock2 is null, so
                                    // the second passive leg's quote is never read for a two-leg
                                    // strategy.
                                    if (beidongStock2 == null)
                                    {
                                        // Logs the formula, computed price and quantity, every
                                        // leg's bid and ask, and the strategy order's own
                                        // settings, so each trigger can be traced in the trade
                                        // log.
                                        logTradeData(">>策略主动退安全深度触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }
                                    else
                                    {
                                        // Same fields as the two-leg message, plus the second
                                        // passive leg's bid, ask and tick size.
                                        logTradeData(">>策略主动退安全深度触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "被动腿2买价＝" + beidongStock2.buyPrice + "；" +
                                            "被动腿2卖价＝" + beidongStock2.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "被动腿2最小跳点＝" + minChangeNumBeidong2 + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }

                                    // Orders the first leg (selfList[0]) at the computed price and
                                    // capped quantity. Here isMainTriggerOrder is passed as
                                    // isDirectOrder, and the range bounds go along so an
                                    // active-leg child can be registered with the passive legs.
                                    do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], weituoInfo, orderPrice, beidongOrderNum, null, isSafeOrder, isMainTriggerOrder, mainRangeMin, mainRangeMax);
                                }
                                else if (isMainTriggerOrder)
                                {
                                    // The log for this case has the same fields as the safe-depth
                                    // case; only its heading differs.
                                    if (beidongStock2 == null)
                                    {
                                        logTradeData(">>策略主动腿主动区域触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }
                                    else
                                    {
                                        logTradeData(">>策略主动腿主动区域触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "被动腿2买价＝" + beidongStock2.buyPrice + "；" +
                                            "被动腿2卖价＝" + beidongStock2.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "被动腿2最小跳点＝" + minChangeNumBeidong2 + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }

                                    // An active-range trigger passes isDirectOrder as false, so
                                    // the child order is marked as not direct.
                                    do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], weituoInfo, orderPrice, beidongOrderNum, null, isSafeOrder, false, mainRangeMin, mainRangeMax);
                                }
                                else
                                {
                                    // Reached when the check succeeded but neither the safe-depth
                                    // flag nor the active-range flag is set.
                                    if (beidongStock2 == null)
                                    {
                                        logTradeData(">>策略主动退直接触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }
                                    else
                                    {
                                        logTradeData(">>策略主动退直接触发：" +
                                            "公式=" + stock.strategyInfo.priceFormula + "；" +
                                            "买卖方向=" + buysale + "；" +
                                            "下单价格＝" + orderPrice + "；" +
                                            "下单数量＝" + beidongOrderNum + "；" +
                                            "主动腿买价＝" + zhudongStock.buyPrice + "；" +
                                            "主动腿卖价＝" + zhudongStock.salePrice + "；" +
                                            "被动腿买价＝" + beidongStock1.buyPrice + "；" +
                                            "被动腿卖价＝" + beidongStock1.salePrice + "；" +
                                            "被动腿2买价＝" + beidongStock2.buyPrice + "；" +
                                            "被动腿2卖价＝" + beidongStock2.salePrice + "；" +
                                            "策略下单买卖方向＝" + weituoInfo.buySale + "；" +
                                            "策略下单价格＝" + weituoInfo.tradePrice + "；" +
                                            "策略下单数量＝" + weituoInfo.tradeNumber + "；" +
                                            "策略下单开平＝" + weituoInfo.addReduce + "；" +
                                            "主动腿买卖方向＝" + GlobalFunctions.getBuySaleByCode(stock.strategyInfo.selfList[0].direct + "") + "；" +
                                            "主动腿下单比例＝" + stock.strategyInfo.selfList[0].quantity + "；" +
                                            "主动腿价格容忍度＝" + stock.strategyInfo.selfList[0].priceTolerance + "；" +
                                            "主动区域＝" + stock.strategyInfo.mainRange + "；" +
                                            "安全深度＝" + stock.strategyInfo.safeDeep + "；" +
                                            "主动区域基准价＝" + originalPrice + "；" +
                                            "主动区域最小价＝" + mainRangeMin + "；" +
                                            "主动区域最大价＝" + mainRangeMax + "；" +
                                            "主动腿最小跳点＝" + minChangeNumZhudong + "；" +
                                            "被动腿最小跳点＝" + minChangeNumBeidong + "；" +
                                            "被动腿2最小跳点＝" + minChangeNumBeidong2 + "；" +
                                            "策略行情买价＝" + stock.buyPrice + "；" +
                                            "策略行情卖价＝" + stock.salePrice + "；" +
                                            "是否安全深度下单＝" + isSafeOrder + "；" +
                                            "是否主动区域下单＝" + isMainTriggerOrder, null, null);
                                    }

                                    // A direct trigger passes isDirectOrder as true, with the same
                                    // range bounds as the other two cases.
                                    do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], weituoInfo, orderPrice, beidongOrderNum, null, isSafeOrder, true, mainRangeMin, mainRangeMax);
                                }
                            }
                        }
                        else if (weituoInfo.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_MARKET)
                        {
                            // For market strategies orderPrice stays 0 and isSafeOrder stays
                            // false. The only gate is that the opposite side of the strategy quote
                            // is nonzero after getMarketHideData: the ask for a buy, the bid for a
                            // sale.
                            if (weituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                // A zero result skips the order for this quote only; the strategy
                                // order stays in the list for the next one.
                                if (PaseDecimal(getMarketHideData(stock.salePrice)) != 0)
                                {
                                    // Empty range bounds are passed here, and
                                    // do_order_for_selfstrategy tests them with isNull before it
                                    // registers passive-leg monitoring.
                                    do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], weituoInfo, orderPrice, beidongOrderNum, null, isSafeOrder, true, "", "");
                                }
                            }
                            else if (weituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                if (PaseDecimal(getMarketHideData(stock.buyPrice)) != 0)
                                {
                                    do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], weituoInfo, orderPrice, beidongOrderNum, null, isSafeOrder, true, "", "");
                                }
                            }
                        }
                    }
                }
                // Cleared only after the whole list has been scanned, so the next quote can start
                // a new scan.
                this.hasStartTriggerFlag = false;
            }
            catch (Exception ex)
            {
                // An exception ends the scan for this quote, but the flag is still reset so later
                // quotes are not blocked.
                BaseLib.GlobalFunctions.logException(ex);
                this.hasStartTriggerFlag = false;
            }
        }

        /// <summary>
        /// 根据策略的参数来下单.
        /// </summary>
        /// <param name="stockInfoStrategy"></param>
        /// <param name="strategyInfo"></param>
        /// <param name="weituoInfo"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderNumber"></param>
        /// <param name="zhudongWeituoInfo"></param>
        /// <param name="isSafeOrder"></param>
        /// <param name="isDirectOrder"></param>
        public void do_order(StockInfo stockInfoStrategy, BaseLib.StrategyCombination strategyInfo, BaseLib.StrategyDetailDef detailInfo,
            BaseLib.Bean.WeiTuoInfo weituoInfo, decimal orderPrice, int orderNumber, BaseLib.Bean.WeiTuoInfo zhudongWeituoInfo, bool isSafeOrder, bool isDirectOrder, string zhudongMin, string zhudongMax)
        {
            // Calls do_order_for_selfstrategy with isZhuiDan set to false and no canceled order,
            // so the follow-up linking there is skipped. Any exception is logged and not rethrown.
            try
            {
                this.do_order_for_selfstrategy(stockInfoStrategy, strategyInfo, detailInfo, weituoInfo, orderPrice, orderNumber, zhudongWeituoInfo, isSafeOrder, isDirectOrder, false, null, zhudongMin, zhudongMax);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化策略明细委托对象.
        /// </summary>
        /// <param name="strategyWeituoInfo">  策略委托对象</param>
        /// <param name="strategyStockInfo"> 策略行情对象</param>
        /// <param name="strategyStockDetailInfo"> 策略明细行情对象</param>
        /// <param name="detailInfo"> 策略明细对象</param>
        public BaseLib.Bean.WeiTuoInfo initStrategyDetailOrderWeituoInfo(BaseLib.Bean.WeiTuoInfo strategyWeituoInfo, StockInfo strategyStockInfo, StockInfo strategyStockDetailInfo, BaseLib.StrategyDetailDef detailInfo)
        {
            // Builds a new child order for one leg from the strategy order and the leg definition.
            // Returns null if anything throws, and do_order_for_selfstrategy treats null as
            // failure.
            try
            {
                BaseLib.Bean.WeiTuoInfo weituoInfo = new BaseLib.Bean.WeiTuoInfo();
                // Without the leg's quote, the name, currency, exchange and code fields stay
                // unset, while the rest of the order is still filled in.
                if (strategyStockDetailInfo != null)
                {
                    weituoInfo.name = strategyStockDetailInfo.name;
                    weituoInfo.currencyNo = strategyStockDetailInfo.currencyNo;
                    weituoInfo.currencyName = strategyStockDetailInfo.currencyName;
                    weituoInfo.jiaoyisuo_code = strategyStockDetailInfo.jiaoyisuo;
                    weituoInfo.code = strategyStockDetailInfo.code;
                }

                // The child's strategyId is built from the parent's localNo followed by the
                // parent's strategyId. do_order_for_selfstrategy may append more to it for passive
                // legs.
                weituoInfo.strategyId = strategyWeituoInfo.localNo + strategyWeituoInfo.strategyId;

                // Every child starts in the TRADE_STATUS_YIQINGQIU state. Later failure checks can
                // overwrite it with TRADE_STATUS_ZHILING_FAIL.
                weituoInfo.status = BaseLib.GlobalConstants.TRADE_STATUS_YIQINGQIU;
                // For a buy strategy, the leg's direct code is mapped through getBuySaleByCode.
                // For a sale strategy the code decides directly: direct 1 gives sale, any other
                // value gives buy.
                if (strategyWeituoInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)//策略是买，被动腿和策略方向一样。
                {
                    weituoInfo.buySale = BaseLib.GlobalFunctions.getBuySaleByCode(detailInfo.direct + "");
                }
                else //策略是卖，被动腿和策略方向相反。
                {
                    if (detailInfo.direct == 1) //卖
                    {
                        weituoInfo.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        weituoInfo.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }

                // Only limit strategies let the leg's priceType pick the child's order type; every
                // other strategy order type gives a market child.
                if (strategyWeituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    weituoInfo.orderType = BaseLib.GlobalFunctions.getOrderTypeByCd(detailInfo.priceType + "");
                }
                else
                {
                    weituoInfo.orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                }

                // priceType is derived from the orderType chosen above, so it has to be set after
                // it.
                weituoInfo.priceType = GlobalFunctions.getOrderTypeByName(weituoInfo.orderType);
                // Fixed defaults follow: fill type "1", valid for today only, nothing filled yet,
                // and the current date and time.
                weituoInfo.fillType = "1";
                weituoInfo.validDate = GlobalConstants.VALIDATE_TODAY;
                weituoInfo.okNumber = "0";
                weituoInfo.date = BaseLib.GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                weituoInfo.time = BaseLib.GlobalFunctions.getCurrentTime();
                return weituoInfo;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据策略的参数来下单.
        /// </summary>
        /// <param name="stockInfoStrategy"></param>
        /// <param name="strategyInfo"></param>
        /// <param name="weituoInfoStrategy"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderNumber"></param>
        /// <param name="zhudongWeituo"></param>
        /// <param name="isSafeOrder"></param>
        /// <param name="isDirectOrder"></param>
        public void do_order_for_selfstrategy(StockInfo stockInfoStrategy, BaseLib.StrategyCombination strategyInfo, BaseLib.StrategyDetailDef detailInfo,
            BaseLib.Bean.WeiTuoInfo weituoInfoStrategy, decimal orderPrice, int orderNumber, BaseLib.Bean.WeiTuoInfo zhudongWeituo, bool isSafeOrder, bool isDirectOrder, bool isZhuiDan, BaseLib.Bean.WeiTuoInfo canceledWeituoInfo, string zhudongMin, string zhudongMax, int TimerOrderPriceTriggeredNum = 0)
        {
            try
            {
                // If the strategy order is already marked triggered, the method returns before
                // building or sending anything.
                if (weituoInfoStrategy.triggeredFlag)
                {
                    BaseLib.GlobalFunctions.logTradeData("策略已经触发过了！", null, null);
                    return;
                }

                // The leg's quote is needed for the price precision, the domestic and energy
                // checks, and the routing below.
                StockInfo stock = BaseLib.GlobalFunctions.getStockInfoByStrategyDetailInfo(detailInfo);
                if (stock == null)
                {
                    BaseLib.GlobalFunctions.logTradeData("策略明细和约行情不存在！code=" + detailInfo.code, null, null);
                    return;
                }

                // Number of decimal places used when the price string is formatted.
                int jingdu = BaseLib.GlobalFunctions.getMoneyDotLength(stock, 0);

                // A null result means building the child threw, so nothing is listed or sent.
                BaseLib.Bean.WeiTuoInfo weituo = initStrategyDetailOrderWeituoInfo(weituoInfoStrategy, stockInfoStrategy, stock, detailInfo);
                if (weituo == null)
                {
                    BaseLib.GlobalFunctions.logTradeData("策略明细和约初始化委托数据失败！", null, null);
                    return;
                }

                // Carried over from the caller; it is 0 when the call comes through do_order.
                weituo.TimerOrderPriceTriggeredNum = TimerOrderPriceTriggeredNum;

                // This flag is only ever switched on here; when isSafeOrder is false the child
                // keeps whatever value the new object holds.
                if (isSafeOrder)
                {
                    weituo.isSafeOrder = true;
                }

                #region 主动腿报价成交指令新增加被动腿的策略ID，用于双腿没法同时成功取消另外一条指令设置参数
                if (detailInfo.model == 2 && zhudongWeituo != null)
                {
                    // A passive-leg (model 2) child placed for a known active-leg order gets ";",
                    // the active order's orderNo, ";" and then 1 or 0 for that order's safe-depth
                    // flag appended to its strategyId.
                    weituo.strategyId += ";" + zhudongWeituo.orderNo + ";" + (zhudongWeituo.isSafeOrder ? "1" : "0");
                }
                #endregion

                // isDirectOrder can only lower the child's flag to false; a true argument leaves
                // the value set when the object was created.
                if (!isDirectOrder)
                {
                    weituo.isDirectOrder = false;
                }

                // Quantity and price are stored as strings, and the price is then reformatted to
                // the leg's decimal places.
                weituo.tradeNumber = orderNumber + "";
                weituo.tradePrice = orderPrice + "";
                //处理格式化
                weituo.tradePrice = getFormatMoney(weituo.tradePrice, jingdu);

                // A market strategy on a domestic futures or energy-exchange contract is rewritten
                // by updateInnerMarketOrderData. Any other market child just has its price
                // cleared.
                if ((GlobalFunctions.isInnerFuturesContract(stock) || GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                    && weituoInfoStrategy.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    //内盘有市价发市价指令
                    updateInnerMarketOrderData(ref weituo, stock);
                }
                else if (weituo.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    weituo.tradePrice = "";
                }

                // Back link from the child to its parent strategy order.
                weituo.strategyWeituoInfo = weituoInfoStrategy;

                // net stays null on the domestic path. The send task below tests the same
                // condition as the branch here before using net, so the two conditions must stay
                // the same.
                NetInfo net = null;
                bool isOrder = true;
                // Domestic futures use the domestic connection unless InnerTradeFlag is set. In
                // that case they take the front-server path below along with other contracts.
                if (GlobalFunctions.isInnerFuturesContract(stock) && !GlobalValues.InnerTradeFlag)
                {
                    #region 国内期货
                    // A missing login marks the child as failed, but it still gets a local number,
                    // an account and an open/close value, so it can be listed and reported.
                    if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                    {
                        //标识为下单失败
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "没有登录内盘不能交易";
                        isOrder = false;

                        logTradeData("没有登录国内期货，策略下单失败！", null, null);
                    }
                    // Local numbers on this path come from the domestic futures sequence.
                    weituo.localNo = getNextLocalNumberFuturesCN();
                    weituo.accountNo = GlobalValues.CurrentUserFuturesInner;
                    weituo.addReduce = weituoInfoStrategy.addReduce;

                    //设置开平方向.
                    weituo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weituo);
                    // If setKaiPingByWeiTuoInfo cannot settle the open/close direction, the child
                    // fails as well and is not sent.
                    if (GlobalFunctions.isNull(weituo.addReduce))
                    {
                        //标识为下单失败
                        isOrder = false;
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";

                        logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
                    }
                    #endregion
                }
                else
                {
                    #region 国际期货.

                    // Same login check for the front-server path; the child is still numbered and
                    // registered below even when the check fails.
                    if (GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                    {
                        weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituo.responseInfo = "该用户当前不能交易";
                        isOrder = false;

                        logTradeData("没有登录国际期货，策略下单失败！", null, null);
                    }

                    #region 如果是内盘 设置开平.
                    // Domestic and energy-exchange contracts sent through the front server still
                    // need the open/close direction and use the domestic number sequence. All
                    // other contracts use the futures sequence.
                    if (GlobalFunctions.isInnerFuturesContract(stock) || GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                    {

                        weituo.addReduce = weituoInfoStrategy.addReduce;

                        //设置开平方向.
                        weituo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weituo);
                        if (GlobalFunctions.isNull(weituo.addReduce))
                        {
                            //标识为下单失败
                            isOrder = false;
                            weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                            weituo.responseInfo = "无法区分是平今还是平昨，请指定开平方向";

                            logTradeData("国内期货开平判断不了，策略下单失败！", null, null);
                        }
                        weituo.localNo = getNextLocalNumberFuturesCN();
                    }
                    else
                    {
                        weituo.localNo = getNextLocalNumberFutures();
                    }
                    #endregion

                    // The front-server message is built from the child, so it comes after localNo
                    // and addReduce are set.
                    net = generateOrderInfoByWeituoInfo(weituo);

                    #region 增加委托数据到本地委托词典.
                    // The child is registered by local number, and domestic futures also go into
                    // the domestic dictionary. An existing entry with the same key is left in
                    // place. The domestic path above does not register here.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                    }

                    if (GlobalFunctions.isInnerFuturesContract(stock))
                    {
                        if (!GlobalValues.weituoDataDicInner.ContainsKey(weituo.localNo))
                        {
                            GlobalValues.weituoDataDicInner.TryAdd(weituo.localNo, weituo);
                        }
                    }
                    #endregion

                    #endregion
                }

                #region 策略触发的是主动退,则下单成功以后还需要添加策略被动腿的监控.是为了好歹投成交都能同时撤销主动腿和被动腿的委托.
                // Only an active-leg (model 1) child with range bounds gets them stored. It is
                // then added to the ModifyOrderList of every passive-leg (model 2) quote in the
                // strategy, where processing of those quotes can find it. Market triggers pass
                // empty bounds.
                if (!GlobalFunctions.isNull(zhudongMax) && detailInfo.model == 1)
                {
                    // The bounds come from the trigger check as strings and are parsed to decimals
                    // here.
                    weituo.zhudongMax = GlobalFunctions.PaseDecimal(zhudongMax);
                    weituo.zhudongMin = GlobalFunctions.PaseDecimal(zhudongMin);

                    foreach (BaseLib.StrategyDetailDef item in stockInfoStrategy.strategyInfo.selfList)
                    {
                        if (item.model == 2)
                        {
                            StockInfo beidongStockInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(item);
                            if (beidongStockInfo != null)
                            {
                                lock (beidongStockInfo.ModifyOrderList)
                                {
                                    beidongStockInfo.ModifyOrderList.Add(weituo);
                                }
                            }
                        }
                    }
                }
                #endregion

                // Clearing triggerZhuDongFlag closes the gate in triggerOrder, so the strategy
                // order does not fire again. A status of not yet triggered moves to triggered.
                if (detailInfo.model == 1)
                {
                    weituoInfoStrategy.triggerZhuDongFlag = false;

                    if (weituoInfoStrategy.status == BaseLib.GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        weituoInfoStrategy.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHUFA;
                    }
                }
                else
                {
                    // A passive-leg child keeps a reference to the active-leg order it belongs to;
                    // this is null when the caller passed none.
                    weituo.zhudongWeituoInfo = zhudongWeituo;
                }

                #region 对策略追单报价指令进行处理
                // For a follow-up order, the canceled order's beidongWeituoInfo2 partner and the
                // new child are linked to each other in both directions.
                if (isZhuiDan && canceledWeituoInfo != null)
                {
                    BaseLib.Bean.WeiTuoInfo beidongWeituoInfo2 = canceledWeituoInfo.beidongWeituoInfo2;
                    beidongWeituoInfo2.beidongWeituoInfo2 = weituo;
                    weituo.beidongWeituoInfo2 = beidongWeituoInfo2;
                }
                #endregion

                // Invoke runs these list updates on the UI thread and waits for them. The child is
                // therefore listed before it is sent, including children that have already failed.
                main.Invoke(new Action(() =>
                {
                    lock (weituoInfoStrategy.WeiTuoDataList)
                    {
                        // The order index is set from the current list before the child is
                        // inserted at its front.
                        setWeiTuoInfoOrderIndex(weituo, weituoInfoStrategy.WeiTuoDataList);
                        weituoInfoStrategy.WeiTuoDataList.Insert(0, weituo);
                    }

                    // The energy-exchange test comes first, so those contracts go to
                    // WeiTuoDataListIne even if they also pass the domestic futures test.
                    if (GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                    {
                        lock (GlobalValues.WeiTuoDataListIne)
                        {
                            GlobalValues.WeiTuoDataListIne.Insert(0, weituo);
                        }
                    }
                    else if (GlobalFunctions.isInnerFuturesContract(stock))
                    {
                        lock (GlobalValues.WeiTuoDataListFuturesCN)
                        {
                            GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weituo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.WeiTuoDataList)
                        {
                            GlobalValues.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                }));

                // Only children that passed the login and open/close checks are sent; the others
                // go to updateStrategyOrderDataByDetailWeiTuoInfo instead.
                if (isOrder)
                {
                    // Sending runs on a new task, so this method does not wait for the network
                    // call. The logging and trigger registration below may run while the send is
                    // still under way.
                    System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
                      {
                          //国内期货下单
                          if (GlobalFunctions.isInnerFuturesContract(stock) && !GlobalValues.InnerTradeFlag)
                          {
                              // The domestic route hands the child order object itself to the
                              // domestic connection; the other route sends the prebuilt net
                              // message.
                              main.frontServerConnectionObj_CITT.requestOrder(weituo);
                          }
                          else
                          {
                              //发送下单指示
                              main.mainLogicObj.SendDataToFrontServer(net, false, true);
                          }

                      });
                    // The task is created unstarted and started here.
                    t.Start();

                    // The logged action follows the leg model: 1 is logged as an active-leg order,
                    // 2 as a passive-leg order, and any other value is not logged.
                    if (detailInfo.model == 1)
                    {
                        //记录策略触发动作操作
                        logOrder(weituo, strategyInfo, detailInfo, StrategyActionType.ZhuDongOrder, "", "");
                    }
                    else if (detailInfo.model == 2)
                    {
                        //记录策略触发动作操作
                        logOrder(weituo, strategyInfo, detailInfo, StrategyActionType.BeiDongOrder, "", "");
                    }

                    // isZhuiDanOrder is set after the send task has already started.
                    weituo.isZhuiDanOrder = isZhuiDan;
                    //增加策略委托的做多触发.
                    addTriggerToWeiTuo(weituo, detailInfo, strategyInfo, stock, true);
                }
                else
                {
                    // A failed child is passed here instead of being sent, so its failure status
                    // and response text can be applied to the strategy order's data.
                    updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Lists and dictionaries updated before the
                // failure keep their entries.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
