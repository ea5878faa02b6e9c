/*
 * Decides, on each quote for a spread instrument, whether to send the active-leg order for each
 * pending strategy order, and at what price and size. triggerOrder walks stock.strategyOrderList
 * from the end, removes orders that are finished or fully filled, and sizes the active leg from
 * its unfilled remainder. It then asks StockInfo.setBasePrice or setBasePrice2 for the passive-leg
 * base prices. For limit orders it checks passive-leg queue size (on the bid when the strategy
 * direction matches the active leg's direction, on the offer otherwise), falls back to safety-tick
 * prices, computes the active price and tries three placement routes through do_order. Market
 * orders go straight to do_order. Every call shares the hasStartTriggerFlag field, and the order
 * list is locked only around removals.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 前置连接对象
    /// </summary>
    public partial class FrontServerObj : ClientConnectionBase
    {
        #region 移动触发及update事件
        /// <summary>
        /// Runs on each quote move for a spread order book: drops finished strategy orders, sizes
        /// the active leg (selfList[0]) from the unfilled remainder, checks passive-leg depth and
        /// safety ticks, and places at most one active-leg order per strategy order per call.
        /// Assumes strategyInfo.selfList has two or three legs; fewer than two throws at the
        /// selfList[1] lookup and lands in the catch.
        /// </summary>
        public void triggerOrder(StockInfo stock)
        {
            // Both early returns below come before hasStartTriggerFlag is set, so they need no
            // cleanup. From the point the flag is set onward, any exception is caught at the end
            // of this method. That includes exceptions from resolving legs, parsing quote text or
            // placing orders, and the catch also clears the flag.
            try
            {
                // Quotes arriving while data is still loading are ignored, not queued, so the
                // first trigger after loading works from the next quote only.
                if(GlobalValues.IsLoadingDataFlag)
                {
                    //还处于加载数据中，取消后续处理
                    return;
                }
                // Re-entry guard: a second call while a pass is running returns at once instead of
                // waiting, so that quote is not evaluated. The flag is a plain field, so two
                // threads can both pass this test before either sets it.
                if(hasStartTriggerFlag)
                {
                    // The pass already running owns the flag and clears it when it finishes, so
                    // this return leaves the flag as it is. The quote that caused this call is
                    // simply not evaluated.
                    return;
                }

                // Every exit path must clear this flag (end of the loop and the catch below); a
                // return added between here and the end would leave triggering blocked for good.
                hasStartTriggerFlag = true;

                // Walks backwards so Remove inside the loop never shifts an index still to be
                // visited.
                for (int di = stock.strategyOrderList.Count - 1; di >= 0; di--)
                {
                    // The four readiness flags tested in the else branch are read fresh from this
                    // object on every quote. Code that sets or clears them elsewhere therefore
                    // takes effect on the next pass without touching the list.
                    WeiTuoInfo stratWt = stock.strategyOrderList[di];
                    // Orders in any finished state (complete, cancelled, remainder cancelled, fill
                    // exception, or either stopped state) are dropped. Any other status stays in
                    // the list and is evaluated again on the next quote.
                    if (stratWt.status == GlobalConstants.TRADE_STATUS_WANQUAN || stratWt.status == GlobalConstants.TRADE_STATUS_YICHEDAN || stratWt.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN || stratWt.status == GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION || stratWt.status == GlobalConstants.TRADE_STATUS_YIZHONGZHI || stratWt.status == GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                    {
                        //当委托完全，已撤单，已拆余单，主动错误及主动退已中指，主动退确退中状态时，移除
                        lock (stock.strategyOrderList)
                        {
                            // The lock covers only the Remove; the reads and the loop itself run
                            // outside it, so writers elsewhere must not rely on this lock for the
                            // whole pass.
                            stock.strategyOrderList.Remove(stratWt);
                        }
                    }
                    else
                    {
                        // All four flags must be true; if any is false the order is kept but
                        // skipped for this quote.
                        if (stratWt.triggerZhuDongFlag && stratWt.canTriggerFlag && stratWt.triggerOrderFlag && stratWt.triggerOrderFlagInner)
                        {

                            // Leg 0 is the active leg and leg 1 the first passive leg. A leg whose
                            // contract is not found skips only this strategy order.
                            StockInfo selfStock = GlobalFunctions.getStockInfoFutures(stock.strategyInfo.selfList[0].code);
                            // compitStock is the first passive leg's quote. Its best bid or offer
                            // and the size there feed the depth checks below, its minimum price
                            // change sets the safety-tick step, and it is passed to setBasePrice
                            // for the passive base price.
                            StockInfo compitStock = GlobalFunctions.getStockInfoFutures(stock.strategyInfo.selfList[1].code);
                            // compitStock2 stays null for two-leg strategies. Every later read of
                            // it sits inside a Count == 3 test, so that null is not dereferenced
                            // on the two-leg path.
                            StockInfo compitStock2 = null;
                            // These lookups come before any sizing or pricing. A missing quote
                            // therefore leaves the strategy order unchanged in the list, neither
                            // removed nor placed, and it is tried again on the next quote.
                            if (compitStock == null || selfStock == null)
                            {
                                // continue moves straight to the next lower index. Nothing has
                                // been computed for this order yet, so no per-order state is left
                                // half set.
                                continue;
                            }
                            // The second passive leg is required only for three-leg strategies,
                            // and it is resolved only then.
                            if (stock.strategyInfo.selfList.Count == 3)
                            {
                                // Index 2 is read only inside this Count == 3 test, so a two-leg
                                // strategy never reaches it.
                                compitStock2 = GlobalFunctions.getStockInfoFutures(stock.strategyInfo.selfList[2].code);
                                if (compitStock2 == null)
                                {
                                    // Same outcome as a missing first or second leg: the order
                                    // stays in the list untouched and is revisited on the next
                                    // quote.
                                    continue;
                                }
                            }

                            // Stays 0 unless setBasePrice fills it, and it is used later as the
                            // centre of the active price range.
                            decimal selfBasePrice = 0;
                            // selfOrderPrice receives the active-leg price by ref from
                            // calStrategyZhuDongOrderPrice or calStrategyZhuDongOrderPrice2. It is
                            // then compared with basePriceCompit and with the range bounds, and it
                            // is the price handed to do_order and written to the log.
                            decimal selfOrderPrice = 0;
                            int self_orderNumber = 0;
                            //description:标识是否按强制跳点下单
                            bool isSafeDeepCanTrigger = false;

                            // tradeNumber_self is first the whole unfilled remainder, then is cut
                            // to at most maxNum. That capped value is the quantity passed to every
                            // do_order call and the base from which both passive-leg sizes are
                            // scaled.
                            int tradeNumber_self = 0;
                            // Both passive sizes start at 0 and are filled only once the remainder
                            // is known to be positive. An order removed for a zero remainder never
                            // computes them.
                            int tradeNumber_compit = 0;
                            int tradeNumber_compit2 = 0;
                            //下单后，部分下单的记录：买1单，策略下单数量20，比例1.3，约定成交个数为20，实际下了26个单，
                            //则之后不再下单，直接将改策略单状态置成完全 CHANGE 20150305
                            int tTotalNumber = 0;
                            // Filled quantity of the active leg only. Closing fills
                            // (isPingZhuDong) and fills on other legs are excluded, so they do not
                            // reduce the remainder.
                            foreach (WeiTuoInfo wt in stratWt.WeiTuoDataList)
                            {
                                // The sum is rebuilt from WeiTuoDataList on every quote rather
                                // than carried between passes, so it reflects whatever fill counts
                                // that list holds at this moment.
                                if (wt.code == stock.strategyInfo.selfList[0].code && !wt.isPingZhuDong)
                                {
                                    // okNumber is stored as text and parsed per record. For
                                    // example, two leg-0 records with okNumber 10 and 6, where the
                                    // 6 is a closing fill, give tTotalNumber 10.
                                    tTotalNumber = tTotalNumber + GlobalFunctions.PaseInt(wt.okNumber);
                                }
                            }
                            // Remainder on the active leg = strategy quantity times leg-0 ratio,
                            // minus what has already filled. For example, tradeNumber 20, ratio
                            // 1.3 and 26 filled gives 26 - 26 = 0. A fractional product is
                            // truncated before the int result is kept.
                            tradeNumber_self = (int)(GlobalFunctions.PaseInt(stratWt.tradeNumber) * stock.strategyInfo.selfList[0].quantity - tTotalNumber);
                            // A zero or negative remainder (overfill) removes the order.
                            if (tradeNumber_self <= 0)
                            {
                                //个数为0的，直接将改委托单移除 CHANGE
                                lock (stock.strategyOrderList)
                                {
                                    // The order leaves this list with no change to its status, and
                                    // the pricing and placement branch below is skipped for it.
                                    stock.strategyOrderList.Remove(stratWt);
                                }
                            }
                            else
                            {
                                // A positive maxNum caps each single placement, so a large
                                // remainder is worked off across several triggers. Zero or below
                                // means no cap.
                                int maxNumber = stock.strategyInfo.maxNum;
                                // maxNum is read from strategyInfo on each pass, so a changed cap
                                // applies from the next quote on.
                                if (maxNumber > 0)
                                {
                                    // Example: remainder 26 and maxNum 10 give 10 for this
                                    // placement. The remainder subtracts only filled quantity, so
                                    // a placed but still unfilled 10 counts as remaining when the
                                    // next quote recomputes it.
                                    tradeNumber_self = tradeNumber_self >= maxNumber ? maxNumber : tradeNumber_self;
                                }
                                self_orderNumber = tradeNumber_self;

                                // Passive size is scaled by the leg ratio and rounded with
                                // ChinaRound. For example, remainder 10, leg-1 ratio 2 and leg-0
                                // ratio 1 gives 20. A leg-0 ratio of 0 would divide by zero and
                                // end the pass through the catch.
                                tradeNumber_compit = (int)(GlobalFunctions.ChinaRound(tradeNumber_self * stock.strategyInfo.selfList[1].quantity / stock.strategyInfo.selfList[0].quantity, 0));

                                // Passive-leg queue size = passive size times SuportQuantity
                                // divided by the leg ratio, rounded up by the next step. For
                                // example, 20 * 3 / 2 = 30.
                                decimal tc1 = ((decimal)tradeNumber_compit * (decimal)stock.strategyInfo.selfList[1].SuportQuantity) / (decimal)stock.strategyInfo.selfList[1].quantity;
                                // Rounds a positive fraction up to the next whole number. For
                                // example, 7.5 becomes 8.5, then truncates to 8. A negative
                                // fraction fails the > 0 test and is only truncated toward zero.
                                if (tc1 % 1 > 0)
                                    tc1 = tc1 + 1;

                                // soc1 and soc2 are copied into tempO below but are not used in
                                // any decision here.
                                int soc1 = (int)tc1;

                                // Reset to 0 so a two-leg strategy carries 0 for the second
                                // passive leg. The three-leg block below is the only place that
                                // sets it.
                                tradeNumber_compit2 = 0;
                                // tc2 and soc2 likewise stay 0 when there is no third leg.
                                decimal tc2 = 0;
                                int soc2 = 0;

                                // Leg 2 is sized in the same two steps as leg 1: scale by the leg
                                // ratio with ChinaRound, then turn the result into a queue size
                                // rounded up.
                                if (stock.strategyInfo.selfList.Count == 3)
                                {
                                    // Same ratio scaling for the second passive leg; computed only
                                    // when the strategy has three legs.
                                    tradeNumber_compit2 = (int)(GlobalFunctions.ChinaRound(tradeNumber_self * stock.strategyInfo.selfList[2].quantity / stock.strategyInfo.selfList[0].quantity, 0));

                                    // Example: tradeNumber_compit2 5, SuportQuantity 4 and leg-2
                                    // ratio 3 give 20 / 3, about 6.67, which the next step rounds
                                    // up to 7. A SuportQuantity of 0 gives 0 here.
                                    tc2 = ((decimal)tradeNumber_compit2 * (decimal)stock.strategyInfo.selfList[2].SuportQuantity) / (decimal)stock.strategyInfo.selfList[2].quantity;
                                    // Same round-up rule as tc1. A whole number such as 6 has a
                                    // remainder of 0 and is kept as it is.
                                    if (tc2 % 1 > 0)
                                        tc2 = tc2 + 1;
                                    soc2 = (int)tc2;
                                }

                                // basePriceCompit is the reference for the second placement route.
                                // There the computed active price is compared with it in the
                                // direction given by compitOrderPriceType.
                                decimal basePriceCompit = 0;
                                // compitOrderPrice holds leg 1's price from setBasePrice or
                                // setBasePrice2. A safety-tick path below may replace it before it
                                // goes into the active-price calculation and the log.
                                decimal compitOrderPrice = 0;
                                // compitOrderPrice2 is the leg-2 counterpart. It is set only by
                                // setBasePrice2 or by a leg-2 safety-tick path, and it is passed
                                // only to calStrategyZhuDongOrderPrice2.
                                decimal compitOrderPrice2 = 0;
                                //退价类型
                                string compitOrderPriceType = "";

                                // The base price routine is chosen by leg count and fills
                                // basePriceCompit, the passive prices, the direction string and
                                // selfBasePrice by ref. With any other leg count all of these stay
                                // 0 or "".
                                if (stock.strategyInfo.selfList.Count == 2)
                                {
                                    // Runs afresh for each strategy order on each quote, so the
                                    // base and passive prices follow the latest quotes of the
                                    // active and passive legs.
                                    stock.setBasePrice(stratWt, stock.strategyInfo, selfStock, compitStock, ref basePriceCompit, ref compitOrderPrice, ref compitOrderPriceType, ref selfBasePrice);   
                                }
                                else if (stock.strategyInfo.selfList.Count == 3)
                                {
                                    // The three-leg variant also takes compitStock2 and
                                    // additionally fills compitOrderPrice2; it writes the same set
                                    // of ref outputs as the two-leg call otherwise.
                                    stock.setBasePrice2(stratWt, stock.strategyInfo, selfStock, compitStock, compitStock2, ref basePriceCompit, ref compitOrderPrice, ref compitOrderPrice2, ref compitOrderPriceType, ref selfBasePrice);
                                }

                                //针对市价中顺行情变化下单功能 CHANGE 20150430
                                if (stratWt.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                                {
                                    // Each flag means that passive leg is ready: either it has
                                    // enough displayed size, or a safety-tick price has been set
                                    // for it. Leg 2 is forced ready when there is no third leg or
                                    // its SuportQuantity is 0.
                                    bool tFlag_buy1 = false;
                                    // tFlag_buy2 is the readiness of the second passive leg. The
                                    // side checked follows the pair of directions: when
                                    // stratWt.buySale equals leg 0's SaleBuy the passive legs are
                                    // checked on the bid, and when they differ, on the offer. A
                                    // direction value matching none of the four pairings leaves
                                    // both flags false, so nothing is placed.
                                    bool tFlag_buy2 = false;
                                    //买主动腿，卖被动腿
                                    if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_BUY && stock.strategyInfo.selfList[0].SaleBuy == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        //第一腿
                                        if (stock.strategyInfo.selfList[0].SuportQuantity == 0 && stock.strategyInfo.selfList[1].SuportQuantity == 0)
                                        {
                                            //无需顺延
                                            tFlag_buy1 = true;
                                        }
                                        else
                                        {
                                            // Only leg 1's SuportQuantity is tested, even when the
                                            // skip condition above was entered because leg 0's
                                            // SuportQuantity is non-zero. If leg 1's value is 0,
                                            // leg 1 never becomes ready in this branch and nothing
                                            // is placed.
                                            if (stock.strategyInfo.selfList[1].SuportQuantity != 0)
                                            {
                                                //腿的挂单数量顺延设置成非0，步骤一
                                                //step1:判断当前腿买1实盘数量是否不小于腿的挂单数量
                                                if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.buyNumber)) >= stock.strategyInfo.selfList[1].SuportQuantity)
                                                {
                                                    // Enough best-bid size on the passive leg; its price
                                                    // from setBasePrice is kept unchanged.
                                                    tFlag_buy1 = true;
                                                }
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy1 && stock.strategyInfo.selfList[1].SuportQuantity != 0 && stock.strategyInfo.selfList[1].safeDeep != 0)
                                            {
                                                // tempO and tradeDepth are read but not used in any
                                                // decision in this block.
                                                int tempO = soc1;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.buyNumber));
                                                decimal tPrice = 0;

                                                // Both price-type groups give the same formula here:
                                                // best bid minus safeDeep ticks. For example, bid
                                                // 3500, safeDeep 2 and tick 1 gives 3498. A price
                                                // type in neither group leaves tPrice at 0, and that
                                                // 0 still replaces the passive price below.
                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.buyPrice)) - stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.buyPrice)) - stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }

                                                // Always true, so reaching this point always
                                                // overrides the passive price and marks the leg
                                                // ready.
                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    compitOrderPrice = tPrice;
                                                    tFlag_buy1 = true;
                                                    // Shared across both passive legs: if either leg
                                                    // went through the safety-tick path, the active
                                                    // order is placed with this flag set.
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }

                                        // Same readiness test for the second passive leg, against
                                        // its own best bid.
                                        if (stock.strategyInfo.selfList.Count == 3 && stock.strategyInfo.selfList[2].SuportQuantity != 0)
                                        {
                                            //第二腿
                                            //step1:判断当前腿买1实盘数量是否不小于腿的挂单数量
                                            if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.buyNumber)) >= stock.strategyInfo.selfList[2].SuportQuantity)
                                            {
                                                // Enough best-bid size on leg 2 keeps
                                                // compitOrderPrice2 from setBasePrice2 and leaves
                                                // isSafeDeepCanTrigger as it was.
                                                tFlag_buy2 = true;
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy2 && stock.strategyInfo.selfList[2].SuportQuantity != 0 && stock.strategyInfo.selfList[2].safeDeep != 0)
                                            {
                                                int tempO = soc2;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.buyNumber));
                                                // Leg 2 safety prices use compitStock2's own minimum
                                                // price change, so the two passive legs can step by
                                                // different tick sizes.
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.buyPrice)) - stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.buyPrice)) - stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // Only the leg-2 price is replaced here. Leg 1's
                                                    // price, whether it came from setBasePrice2 or from
                                                    // its own safety-tick path, stays as already set.
                                                    compitOrderPrice2 = tPrice;
                                                    tFlag_buy2 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No third leg, or the third leg needs no queue check,
                                            // so it counts as ready.
                                            tFlag_buy2 = true;
                                        }
                                    }
                                    else if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_BUY && stock.strategyInfo.selfList[0].SaleBuy == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        //卖主动腿，买被动腿
                                        //卖市价，主动腿卖5，方向买，下买市价单
                                        if (stock.strategyInfo.selfList[0].SuportQuantity == 0 && stock.strategyInfo.selfList[1].SuportQuantity == 0)
                                        {
                                            //无需顺延
                                            tFlag_buy1 = true;
                                        }
                                        else
                                        {
                                            // This direction pair checks the passive leg's best
                                            // offer instead of its best bid.
                                            if (stock.strategyInfo.selfList[1].SuportQuantity != 0)
                                            {
                                                //腿的挂单数量顺延设置成非0，步骤一
                                                //step1:判断当前腿卖1实盘数量是否不小于腿的挂单数量
                                                if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.saleNumber)) >= stock.strategyInfo.selfList[1].SuportQuantity)
                                                {
                                                    // Enough best-offer size on leg 1 keeps its price
                                                    // from setBasePrice. If the offer is short and
                                                    // safeDeep is 0, the flag stays false, the step
                                                    // below is skipped and the order waits for a later
                                                    // quote.
                                                    tFlag_buy1 = true;
                                                }
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy1 && stock.strategyInfo.selfList[1].SuportQuantity != 0 && stock.strategyInfo.selfList[1].safeDeep != 0)
                                            {
                                                int tempO = soc1;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.saleNumber));
                                                decimal tPrice = 0;

                                                // On the offer side the safety ticks are added: best
                                                // offer plus safeDeep ticks. For example, offer
                                                // 3500, safeDeep 2 and tick 1 gives 3502.
                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.salePrice)) + stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.salePrice)) + stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // The offer-side safety price replaces leg 1's price
                                                    // here, mirroring the bid-side path in the first
                                                    // pairing.
                                                    compitOrderPrice = tPrice;
                                                    tFlag_buy1 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }

                                        if (stock.strategyInfo.selfList.Count == 3 && stock.strategyInfo.selfList[2].SuportQuantity != 0)
                                        {
                                            //第二腿
                                            //step1:判断当前腿卖1实盘数量是否不小于腿的挂单数量
                                            if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.saleNumber)) >= stock.strategyInfo.selfList[2].SuportQuantity)
                                            {
                                                // Enough best-offer size on leg 2 keeps
                                                // compitOrderPrice2 from setBasePrice2 unchanged.
                                                tFlag_buy2 = true;
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy2 && stock.strategyInfo.selfList[2].SuportQuantity != 0 && stock.strategyInfo.selfList[2].safeDeep != 0)
                                            {
                                                int tempO = soc2;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.saleNumber));
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.salePrice)) + stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.salePrice)) + stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // Offer-side safety price for leg 2. For example,
                                                    // offer 5000, safeDeep 3 and tick 2 give 5006.
                                                    compitOrderPrice2 = tPrice;
                                                    tFlag_buy2 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // As in the first pairing, leg 2 counts as ready when
                                            // it is absent or unchecked. For a two-leg strategy
                                            // the final readiness test reads only tFlag_buy1, so
                                            // this value matters only with three legs.
                                            tFlag_buy2 = true;
                                        }
                                    }
                                    else if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_SALE && stock.strategyInfo.selfList[0].SaleBuy == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        //买主动腿，卖被动腿
                                        //买市价，主动腿买5，方向卖，下卖市价单
                                        if (stock.strategyInfo.selfList[0].SuportQuantity == 0 && stock.strategyInfo.selfList[1].SuportQuantity == 0)
                                        {
                                            //无需顺延
                                            tFlag_buy1 = true;
                                        }
                                        else
                                        {
                                            // In this pairing (strategy sell, active leg buy) the
                                            // directions differ, so leg 1 is checked on its best
                                            // offer, the same side as the pairing above.
                                            if (stock.strategyInfo.selfList[1].SuportQuantity != 0)
                                            {
                                                //腿的挂单数量顺延设置成非0，步骤一
                                                //step1:判断当前腿卖1实盘数量是否不小于腿的挂单数量
                                                if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.saleNumber)) >= stock.strategyInfo.selfList[1].SuportQuantity)
                                                {
                                                    // Enough best-offer size on leg 1. With a short
                                                    // offer and safeDeep 0 the flag stays false and the
                                                    // order is not placed on this quote.
                                                    tFlag_buy1 = true;
                                                }
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy1 && stock.strategyInfo.selfList[1].SuportQuantity != 0 && stock.strategyInfo.selfList[1].safeDeep != 0)
                                            {
                                                int tempO = soc1;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.saleNumber));
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.salePrice)) + stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.salePrice)) + stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // Offer plus ticks. For example, offer 200.5,
                                                    // safeDeep 1 and tick 0.5 give 201, which replaces
                                                    // leg 1's price.
                                                    compitOrderPrice = tPrice;
                                                    tFlag_buy1 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }

                                        if (stock.strategyInfo.selfList.Count == 3 && stock.strategyInfo.selfList[2].SuportQuantity != 0)
                                        {
                                            //第二腿
                                            //step1:判断当前腿卖1实盘数量是否不小于腿的挂单数量
                                            if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.saleNumber)) >= stock.strategyInfo.selfList[2].SuportQuantity)
                                            {
                                                // Enough best-offer size on leg 2 keeps its price
                                                // from setBasePrice2.
                                                tFlag_buy2 = true;
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy2 && stock.strategyInfo.selfList[2].SuportQuantity != 0 && stock.strategyInfo.selfList[2].safeDeep != 0)
                                            {
                                                int tempO = soc2;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.saleNumber));
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.salePrice)) + stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.salePrice)) + stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // For example, offer 64, safeDeep 2 and tick 0.5
                                                    // give 65, which replaces compitOrderPrice2.
                                                    compitOrderPrice2 = tPrice;
                                                    tFlag_buy2 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Default readiness for a missing or unchecked leg 2,
                                            // the same as in the other pairings.
                                            tFlag_buy2 = true;
                                        }
                                    }
                                    else if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_SALE && stock.strategyInfo.selfList[0].SaleBuy == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        //买主动腿，买被动腿
                                        //卖市价，主动腿卖5，方向卖，下买市价单
                                        if (stock.strategyInfo.selfList[0].SuportQuantity == 0 && stock.strategyInfo.selfList[1].SuportQuantity == 0)
                                        {
                                            //无需顺延
                                            tFlag_buy1 = true;
                                        }
                                        else
                                        {
                                            // Strategy sell with active leg sell: the directions
                                            // match, so leg 1 is checked on its best bid as in the
                                            // first pairing.
                                            if (stock.strategyInfo.selfList[1].SuportQuantity != 0)
                                            {
                                                //腿的挂单数量顺延设置成非0，步骤一
                                                //step1:判断当前腿买1实盘数量是否不小于腿的挂单数量
                                                if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.buyNumber)) >= stock.strategyInfo.selfList[1].SuportQuantity)
                                                {
                                                    // Enough best-bid size on leg 1 keeps the price from
                                                    // setBasePrice and leaves isSafeDeepCanTrigger false
                                                    // unless leg 2 sets it.
                                                    tFlag_buy1 = true;
                                                }
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy1 && stock.strategyInfo.selfList[1].SuportQuantity != 0 && stock.strategyInfo.selfList[1].safeDeep != 0)
                                            {
                                                int tempO = soc1;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock.buyNumber));
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.buyPrice)) - stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock.buyPrice)) - stock.strategyInfo.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // Bid minus ticks. For example, bid 120, safeDeep 4
                                                    // and tick 0.2 give 119.2, which replaces leg 1's
                                                    // price.
                                                    compitOrderPrice = tPrice;
                                                    tFlag_buy1 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }

                                        // Leg 2 is checked only when its SuportQuantity is
                                        // non-zero. If its bid is short and its safeDeep is 0,
                                        // tFlag_buy2 stays false and the three-leg readiness test
                                        // below fails for this quote.
                                        if (stock.strategyInfo.selfList.Count == 3 && stock.strategyInfo.selfList[2].SuportQuantity != 0)
                                        {
                                            //第二腿
                                            //step1:判断当前腿买1实盘数量是否不小于腿的挂单数量
                                            if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.buyNumber)) >= stock.strategyInfo.selfList[2].SuportQuantity)
                                            {
                                                // Enough best-bid size on leg 2 keeps
                                                // compitOrderPrice2 from setBasePrice2.
                                                tFlag_buy2 = true;
                                            }

                                            //step2:判断腿顺延安全深度是否为0
                                            if (!tFlag_buy2 && stock.strategyInfo.selfList[2].SuportQuantity != 0 && stock.strategyInfo.selfList[2].safeDeep != 0)
                                            {
                                                int tempO = soc2;
                                                int tradeDepth = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(compitStock2.buyNumber));
                                                decimal tPrice = 0;

                                                if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU ||
                                                    stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                                {
                                                    //差价次主
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.buyPrice)) - stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }
                                                else if (stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI ||
                                                         stock.strategyInfo.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                                {
                                                    //差价主次
                                                    tPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(compitStock2.buyPrice)) - stock.strategyInfo.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(compitStock2));
                                                }

                                                bool tFlag_hq = true;

                                                if (tFlag_hq)
                                                {
                                                    // For example, bid 80, safeDeep 1 and tick 0.1 give
                                                    // 79.9, which replaces compitOrderPrice2.
                                                    compitOrderPrice2 = tPrice;
                                                    tFlag_buy2 = true;
                                                    isSafeDeepCanTrigger = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Default readiness for a missing or unchecked leg 2
                                            // in the last pairing.
                                            tFlag_buy2 = true;
                                        }
                                    }

                                    // Active pricing runs only when every passive leg present is
                                    // ready. With leg count 2 only tFlag_buy1 matters.
                                    if ((stock.strategyInfo.selfList.Count == 2 && tFlag_buy1 == true) || (stock.strategyInfo.selfList.Count == 3 && tFlag_buy1 != false && tFlag_buy2 == true))
                                    {
                                        //变量为true过滤
                                        if (stock.strategyInfo.selfList.Count == 2)
                                        {
                                            // Works out the active-leg price from the passive
                                            // prices chosen above, including any safety-tick
                                            // override.
                                            stock.calStrategyZhuDongOrderPrice(ref selfOrderPrice, stratWt, stock.strategyInfo, compitOrderPrice, selfStock, compitOrderPriceType);
                                        }
                                        else if (stock.strategyInfo.selfList.Count == 3)
                                        {
                                            // The three-leg calculation also receives
                                            // compitOrderPrice2, so a leg-2 safety-tick price
                                            // feeds into the active price as well.
                                            stock.calStrategyZhuDongOrderPrice2(ref selfOrderPrice, stratWt, stock.strategyInfo, compitOrderPrice, compitOrderPrice2, selfStock, compitOrderPriceType);
                                        }

                                        //20150724 计算主动区域的最大价与最小价
                                        string zhudongRange_max = "";
                                        // Range bounds are carried as strings, and an empty string
                                        // means no range. For example, base 3500, mainRange 3 and
                                        // tick 1 gives 3497 to 3503.
                                        string zhudongRange_min = "";

                                        // The range is centred on selfBasePrice from the
                                        // base-price step, not on the computed selfOrderPrice. It
                                        // marks how far the active price may sit from that base
                                        // for the third route to place.
                                        if (stock.strategyInfo.selfList[0].mainRange != 0)
                                        {
                                            // Each side of the range is mainRange ticks of the
                                            // active leg's own minimum price change. For example,
                                            // mainRange 2 and tick 0.5 add 1.0 above the base.
                                            zhudongRange_max = (selfBasePrice + stock.strategyInfo.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selfStock))).ToString();
                                            zhudongRange_min = (selfBasePrice - stock.strategyInfo.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selfStock))).ToString();
                                        }

                                        // Set by the first route that places the order. The second
                                        // and third routes check it before doing anything, and the
                                        // log block at the end reads it.
                                        bool hasTriggerSelfOrder = false;

                                        // First route, the critical-tick check: if the strategy's
                                        // own price already crosses the strategy quote's opposite
                                        // side, the order is placed at once with the last flag
                                        // true.
                                        if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                        {
                                            //临界跳触发检查
                                            if (GlobalFunctions.PaseDecimal(stratWt.tradePrice) >= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)))
                                            {
                                                // Example: a buy strategy with tradePrice 3505 and
                                                // strategy offer 3503 gives 3505 >= 3503. The order
                                                // is placed at selfOrderPrice, not at tradePrice.
                                                // The range bounds go along and are empty when
                                                // mainRange is 0.
                                                this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, true, zhudongRange_min, zhudongRange_max);
                                                hasTriggerSelfOrder = true;
                                            }
                                        }
                                        else
                                        {
                                            // Example: a sell strategy with tradePrice 3500 and
                                            // strategy bid 3502 gives 3500 <= 3502, so the order
                                            // is placed.
                                            if (GlobalFunctions.PaseDecimal(stratWt.tradePrice) <= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)))
                                            {
                                                this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, true, zhudongRange_min, zhudongRange_max);
                                                hasTriggerSelfOrder = true;
                                            }
                                        }

                                        // Second route: the computed active price has reached the
                                        // passive base price in the direction given by
                                        // compitOrderPriceType. That comparison uses the direction
                                        // string, not stratWt.buySale.
                                        if (!hasTriggerSelfOrder)
                                        {
                                            // compitOrderPriceType comes from the base-price step.
                                            // Any value other than the buy constant, an empty
                                            // string included, takes the <= comparison.
                                            if (compitOrderPriceType == GlobalConstants.TRADE_BUYSALE_BUY)
                                            {
                                                // Example: direction buy, selfOrderPrice 3502 and
                                                // basePriceCompit 3500 give 3502 >= 3500, so this
                                                // route fires.
                                                if (selfOrderPrice >= basePriceCompit)
                                                {
                                                    hasTriggerSelfOrder = true;
                                                }
                                            }
                                            else
                                            {
                                                // Example: direction sell, selfOrderPrice 3498 and
                                                // basePriceCompit 3500 give 3498 <= 3500, so this
                                                // route fires. An equal price fires in either
                                                // direction.
                                                if (selfOrderPrice <= basePriceCompit)
                                                {
                                                    hasTriggerSelfOrder = true;
                                                }
                                            }

                                            // The order is sent here, after the comparison, so the
                                            // choice of the last do_order argument below applies
                                            // to this route only.
                                            if (hasTriggerSelfOrder)
                                            {
                                                // The last argument is false only when the
                                                // safety-tick path was used; otherwise this route
                                                // places the order the same way as the first route.
                                                if (isSafeDeepCanTrigger)
                                                {
                                                    // Safety-tick path was used: the arguments are the
                                                    // same as in the other branch except the last one,
                                                    // which is false.
                                                    this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, false, zhudongRange_min, zhudongRange_max);
                                                }
                                                else
                                                {
                                                    this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, true, zhudongRange_min, zhudongRange_max);
                                                }
                                            }
                                        }

                                        // Third route: place the order if the price falls inside
                                        // the active range, both bounds inclusive. It is skipped
                                        // when mainRange is 0.
                                        if (!hasTriggerSelfOrder)
                                        {
                                            //非跳点内下单
                                            if (stock.strategyInfo.selfList[0].mainRange != 0)
                                            {
                                                // The bounds are parsed back from the strings built
                                                // above. For example, a range of 3497 to 3503
                                                // accepts selfOrderPrice 3497 and 3503 but not 3504.
                                                if (selfOrderPrice <= GlobalFunctions.PaseDecimal(zhudongRange_max) && selfOrderPrice >= GlobalFunctions.PaseDecimal(zhudongRange_min))
                                                {
                                                    // The range route passes false as its last argument
                                                    // whether or not the safety-tick path was used.
                                                    this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, false, zhudongRange_min, zhudongRange_max);
                                                    // Marks the placement so the log block below runs.
                                                    hasTriggerSelfOrder = true;
                                                }
                                            }
                                        }

                                        // The log line is written only when an order was placed.
                                        // Its buy or sell wording follows compitOrderPriceType,
                                        // not stratWt.buySale.
                                        if (hasTriggerSelfOrder)
                                        {
                                            // This branch only writes the log and does not affect
                                            // placement.
                                            if (compitOrderPriceType == GlobalConstants.TRADE_BUYSALE_BUY)
                                            {
                                                // Quote fields in the log are written as stored on
                                                // the StockInfo objects, while the decisions above
                                                // read them through getMarketHideData first.
                                                GlobalFunctions.logOperation(">>策略主动退触发：下买单价格＝" + selfOrderPrice + "；对盘卖价＝" + selfStock.salePrice + "；被动腿买价＝" + compitStock.buyPrice + "；" + compitOrderPrice + "策略下单价格＝" + stratWt.tradePrice
                                                    + "；主动区域＝" + stock.strategyInfo.selfList[0].mainRange + "；主动区域基准价＝" + selfBasePrice + "；主动区域最小价＝" + zhudongRange_min + "；主动区域最大价＝" + zhudongRange_max
                                                    + "；最小跳点＝" + GlobalFunctions.getMinPriceChange(selfStock) + "；策略行情买价＝" + stock.buyPrice + "；策略行情卖价＝" + stock.salePrice + "；是否安全深度下单＝" + isSafeDeepCanTrigger.ToString());
                                            }
                                            else
                                            {
                                                // The sell wording logs the active leg's bid and the
                                                // passive leg's offer, the opposite sides from the
                                                // buy wording.
                                                GlobalFunctions.logOperation(">>策略主动退触发：下卖单价格＝" + selfOrderPrice + "；对盘买价＝" + selfStock.buyPrice + "；被动腿卖价＝" + compitStock.salePrice + "；" + compitOrderPrice + "策略下单价格＝" + stratWt.tradePrice
                                                    + "；主动区域＝" + stock.strategyInfo.selfList[0].mainRange + "；主动区域基准价＝" + selfBasePrice + "；主动区域最小价＝" + zhudongRange_min + "；主动区域最大价＝" + zhudongRange_max
                                                    + "；最小跳点＝" + GlobalFunctions.getMinPriceChange(selfStock) + "；策略行情买价＝" + stock.buyPrice + "；策略行情卖价＝" + stock.salePrice + "；是否安全深度下单＝" + isSafeDeepCanTrigger.ToString());
                                            }
                                        }
                                    }
                                }
                                else if (stratWt.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                                {
                                    // Market orders skip depth and range checks. They are placed
                                    // whenever the opposite side of the strategy quote is
                                    // non-zero, using selfOrderPrice as computed here, which the
                                    // limit-only pricing step never sets.
                                    if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        //买
                                        if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) != 0)
                                        {
                                            // The range bounds are passed as empty strings, the
                                            // same values the limit path uses when mainRange is 0.
                                            // A direction other than buy or sell places nothing on
                                            // this path.
                                            this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, true, "", "");
                                        }
                                    }
                                    else if (stratWt.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        //卖
                                        if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) != 0)
                                        {
                                            // Mirror of the buy case: the order is placed only
                                            // when the strategy quote's bid parses to a non-zero
                                            // value.
                                            this.do_order(stock, stock.strategyInfo, stock.strategyInfo.selfList[0], stratWt, selfOrderPrice, tradeNumber_self, null, isSafeDeepCanTrigger, true, "", "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Cleared only after the whole pass, so quotes that arrived during the pass are
                // not replayed.
                hasStartTriggerFlag = false;
            }
            catch (Exception e)
            {
                // The order being evaluated when the exception was thrown had not been removed,
                // since the removal branches do no further work. It stays in the list and is
                // evaluated again on a later quote unless its status changes.
                GlobalFunctions.logException(e);
                // An exception in one order aborts the rest of this pass; orders not yet visited
                // wait for the next quote.
                hasStartTriggerFlag = false;
            }
        }
        #endregion
    }
}
