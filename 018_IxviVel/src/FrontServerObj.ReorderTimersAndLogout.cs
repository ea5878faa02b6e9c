/*
 * Re-places orders for spread strategies and handles a few client-to-server chores. ReorderZhuDong
 * runs after an active-leg order has been cancelled. It rebuilds the active leg's price from the
 * passive legs' quotes, safety depth and tolerance, then submits the unfilled quantity through
 * do_order_for_selfstrategy. BeiDongZhuiJia moves a passive-leg order by a set number of ticks,
 * either modifying it in place or cancelling it, and caps how often the timer may do this through
 * counters on the WeiTuoInfo. The addTask methods pair each order with a StrategyWeiTuoLogic and
 * start one of its timed tasks, while the remaining methods cancel all orders for a code,
 * post-process inserted orders, parse stock contracts, and send exception and logout messages.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;

using CommonClassLib;
using System.Linq;
using BaseLib.bean;
using VelnoVik;
using VelnoVik.search;
using BaseLib;
using BaseLib.Bean;
using BaseLib.data;


namespace IxviVel
{
   public partial class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Treats selfList[0] as the active leg, selfList[1] as the passive leg and selfList[2], if
        /// present, as a second passive leg, so the strategy must list at least two legs or the
        /// index read below throws and is only logged.
        /// </summary>
        public void ReorderZhuDong(WeiTuoInfo weituo)
        {
            try
            {
                // Only orders created by a strategy carry strategyWeituoInfo, and without it there
                // is no strategy to price against, so the method does nothing.
                if (weituo.strategyWeituoInfo == null)
                    return;

                // The strategy is found through the futures StockInfo of the strategy order's
                // code, not through weituo.code.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(weituo.strategyWeituoInfo.code);
                if (stockInfo == null)
                    return;
                StrategyCombination selStrategy = stockInfo.strategyInfo;

                StrategyDetailDef zhudongDef = selStrategy.selfList[0];


                // Only the unfilled remainder is re-placed; for example tradeNumber 10 with
                // okNumber 3 gives orderNum 7.
                int orderNum = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                decimal orderPrice = 0;
                StockInfo info_beidong = GlobalFunctions.getStockInfoFutures(selStrategy.selfList[1].code);
                StockInfo info_zhudong = GlobalFunctions.getStockInfoFutures(selStrategy.selfList[0].code);
                // Both leg quotes are needed, because the signal price comes from the passive leg
                // and the tick and final price belong to the active leg.
                if (info_beidong == null || info_zhudong == null)
                    return;


                decimal siginalPrice = 0;
                decimal safedeep = 0;
                //过安全深度
                if (weituo.isSafeOrder && selStrategy.selfList.Count > 1)//只对第二腿（被动腿）有效
                {
                    // Safety depth is counted in passive-leg ticks: safeDeep 2 with a minimum
                    // price change of 0.5 gives safedeep 1.0, and it stays 0 unless the order is
                    // flagged isSafeOrder.
                    safedeep = (decimal)selStrategy.selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info_beidong));
                }
                //计算出主动腿的价格，默认买入时为买一加N个最小跳点
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // In both price-type groups a buy takes the passive bid minus safedeep (bid
                    // 100.0, safedeep 1.0 gives 99.0). A priceTypeDetailType outside both groups
                    // leaves siginalPrice at 0.
                    if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                            selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                    {
                        siginalPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong.buyPrice)) - safedeep;
                    }
                    else if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                             selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                    {
                        siginalPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong.buyPrice)) - safedeep;
                    }
                }
                else
                {
                    if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                            selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                    {
                        // A sell mirrors the buy case, taking the passive ask plus safedeep (ask
                        // 100.5, safedeep 1.0 gives 101.5).
                        siginalPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong.salePrice)) + safedeep;
                    }
                    else if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                             selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                    {
                        siginalPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong.salePrice)) + safedeep;
                    }
                }

                // The leg count picks the pricing helper, which writes orderPrice through ref.
                // With any count other than 2 or 3, neither helper runs and orderPrice stays 0.
                if (selStrategy.selfList.Count == 2)
                {
                    info_zhudong.calStrategyZhuDongOrderPrice(ref orderPrice, weituo.strategyWeituoInfo, selStrategy, siginalPrice, info_zhudong, weituo.buySale);
                }
                else if (selStrategy.selfList.Count == 3)
                {
                    StockInfo info_beidong2 = GlobalFunctions.getStockInfoFutures(selStrategy.selfList[2].code);
                    decimal siginalPrice2 = 0;
                    decimal safedeep2 = 0;
                    //过安全深度
                    if (weituo.isSafeOrder && selStrategy.selfList.Count > 2)
                    {
                        // The second passive leg gets its own safety depth, using its own safeDeep
                        // and tick size.
                        safedeep2 = (decimal)selStrategy.selfList[2].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info_beidong2));
                    }
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                        {
                            // Same rule as the first passive leg: a buy uses the second leg's bid
                            // minus safedeep2, and a sell uses its ask plus safedeep2.
                            siginalPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong2.buyPrice)) - safedeep2;
                        }
                        else if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                 selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                        {
                            siginalPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong2.buyPrice)) - safedeep2;
                        }
                    }
                    else
                    {
                        if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2 ||
                                selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                        {
                            siginalPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong2.salePrice)) + safedeep2;
                        }
                        else if (selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2 ||
                                 selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || selStrategy.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                        {
                            siginalPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info_beidong2.salePrice)) + safedeep2;
                        }
                    }
                    // The three-leg helper takes both signal prices so it can combine them with
                    // the strategy formula.
                    info_zhudong.calStrategyZhuDongOrderPrice2(ref orderPrice, weituo.strategyWeituoInfo, selStrategy, siginalPrice, siginalPrice2, info_zhudong, weituo.buySale);
                }


                //价格调整
                if (weituo.isDirectOrder && zhudongDef != null && zhudongDef.priceTolerance != 0)//容忍度，只对直接挂单的方式有效
                {
                    // Tolerance widens the price toward the market only for direct orders. With
                    // tolerance 2 and an active-leg tick of 0.2, a computed 50.0 becomes 50.4 for
                    // a buy and 49.6 for a sell.
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买卖方向策略设置
                    {
                        orderPrice = orderPrice + zhudongDef.priceTolerance * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info_zhudong));
                    }
                    else
                    {
                        orderPrice = orderPrice - zhudongDef.priceTolerance * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info_zhudong));
                    }
                }


                //do_order
                do_order_for_selfstrategy(stockInfo, stockInfo.strategyInfo, zhudongDef, weituo.strategyWeituoInfo, orderPrice, orderNum, null, false, true, false, null, "", "", 0);

                // The log runs after the order call returns. It records the submitted price and
                // quantity next to the passive leg's bid, ask and tick, and the active leg's
                // tolerance and safeDeep.
                GlobalFunctions.logOperation("主动腿撤单后再下单：合约=" + weituo.code + ";买卖=" + weituo.buySale + ";价格=" + orderPrice + ";数量=" + orderNum
                            + ";容忍度=" + zhudongDef.priceTolerance + ";行情买价=" + info_beidong.buyPrice + ";行情卖价=" + info_beidong.salePrice
                            + ";安全深度=" + zhudongDef.safeDeep + ";最小跳点=" + info_beidong.minPriceChange+ ";策略公式=" + stockInfo.strategyInfo.price);

            }
            catch (Exception ex)
            {
                // Any exception, including a missing leg or an out-of-range leg index, is logged
                // and swallowed, so no order is sent if it fires before the submit call.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Chases the price of a passive-leg order. BeiDongDealedFlag is the re-entry guard: a call
        /// that finds it set only clears isAutoTimerZhuiJia and returns, and this method leaves it
        /// set unless the cap branch clears it.
        /// </summary>
        public void BeiDongZhuiJia(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo.BeiDongDealedFlag == true)
                {
                    weituo.isAutoTimerZhuiJia = false;
                    return;
                }

                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(weituo.code);

                // Both flags are set before the strategy lookup, so even the capped early return
                // below has already marked the order as chased.
                weituo.isZhuiJia = true;
                weituo.BeiDongDealedFlag = true;


                //查看策略是否有特殊设置：间跳数
                decimal orderPrice = 0;
                // Takes the first strategy that has any leg with this code, then the first leg
                // definition with that code, to read its timer settings.
                StrategyCombination selStrategy = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.selfList.Any(s => s.code == weituo.code));
                int jiaLadderTicks = 0;
                if (selStrategy != null)
                {
                    StrategyDetailDef selDef = selStrategy.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (selDef != null)
                    {
                        // Stops chasing once the number of timer-driven reprices reaches the leg's
                        // limit. With a limit of 3, the fourth call resets both flags and returns
                        // without repricing.
                        if (weituo.TimerOrderPriceTriggeredNum >= GlobalFunctions.PaseInt(selDef.TimerOrderPriceTriggerNum))
                        {
                            weituo.isAutoTimerZhuiJia = false;
                            weituo.BeiDongDealedFlag = false;
                            return;
                        }
                        else
                        {
                            // Extra ticks are added only when the call comes from the timer, so
                            // otherwise jiaLadderTicks stays 0 and the order is reissued at its
                            // current tradePrice.
                            if (weituo.isAutoTimerZhuiJia == true)//重挂单同时追价，增加的追价
                            {
                                jiaLadderTicks = GlobalFunctions.PaseInt(selDef.TimerOrderPriceBeyondNum);
                            }
                        }
                    }

                }
                

                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // A buy moves up and a sell moves down by jiaLadderTicks ticks. With
                    // tradePrice 3500, tick 1 and 2 ticks, a buy goes to 3502 and a sell to 3498.
                    orderPrice = GlobalFunctions.PaseDecimal(weituo.tradePrice) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) * jiaLadderTicks;
                }
                else
                {
                    orderPrice = GlobalFunctions.PaseDecimal(weituo.tradePrice) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) * jiaLadderTicks;
                }
                // The remaining quantity appears only in the log; the modify and cancel paths work
                // from the WeiTuoInfo itself.
                int orderNum = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);


                // Orders on exchanges outside the inner futures set are modified in place, and
                // only this path counts toward the timer limit. Inner futures orders are cancelled
                // instead, and the counter is left unchanged.
                if (!GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    //重下单
                    modifyOrderByNewPrice(weituo, orderPrice + "");
                    weituo.TimerOrderPriceTriggeredNum = weituo.TimerOrderPriceTriggeredNum + 1;
                }
                else
                {
                    //撤单
                    doCancelOrderFuturesCN(weituo);
                }

                //记录操作日志
                GlobalFunctions.logOperation("被动追价触发：code=" + weituo.code + ";orderPrice=" + orderPrice + ";orderNum=" + orderNum + ";localNo=" + weituo.localNo
                        + ";buysale=" + weituo.buySale + ";currPrice=" + stockInfo.currPrice + ";buyPrice=" + stockInfo.buyPrice + ";salePrice=" + stockInfo.salePrice);
            }
            catch (Exception ex)
            {
                // Failures are logged only, and the flags keep whatever values were set before the
                // exception.
                GlobalFunctions.logException(ex);
            }
        }

        //-----------------------------------------------------------------task-----------------

        public void addTaskTimeNotify(WeiTuoInfo weituo)
        {
            try
            {
                // Reuses the StrategyWeiTuoLogic that already holds this WeiTuoInfo (matched with
                // ==). Otherwise it builds one bound to this order and this server, then starts
                // its notify task.
                StrategyWeiTuoLogic newWtLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                if (newWtLogic == null)
                {
                    newWtLogic = new StrategyWeiTuoLogic();
                    newWtLogic.weituo = weituo;
                    newWtLogic.server = this;
                }
                newWtLogic.TaskTimeNotify();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void addTaskTimeOrder(WeiTuoInfo weituo, int seconds)
        {
            try
            {
                // Same lookup-or-create step as the notify method, followed by the timed order
                // task for the given number of seconds.
                StrategyWeiTuoLogic newWtLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                if (newWtLogic == null)
                {
                    newWtLogic = new StrategyWeiTuoLogic();
                    newWtLogic.weituo = weituo;
                    newWtLogic.server = this;
                }
                newWtLogic.TaskTimeOrder(seconds);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void addTaskTimeOrderPrice(WeiTuoInfo weituo, int seconds)
        {
            try
            {
                // Same lookup-or-create step, followed by the timed price task for the given
                // number of seconds.
                StrategyWeiTuoLogic newWtLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                if (newWtLogic == null)
                {
                    newWtLogic = new StrategyWeiTuoLogic();
                    newWtLogic.weituo = weituo;
                    newWtLogic.server = this;
                }
                newWtLogic.TaskTimeOrderPrice(seconds);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void addTaskTimePingCang(WeiTuoInfo weituo, int seconds)
        {
            try
            {
                // Same lookup-or-create step, followed by the timed close-position task for the
                // given number of seconds.
                StrategyWeiTuoLogic newWtLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                if (newWtLogic == null)
                {
                    newWtLogic = new StrategyWeiTuoLogic();
                    newWtLogic.weituo = weituo;
                    newWtLogic.server = this;
                }
                newWtLogic.TaskTimePingCang(seconds);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //-----------------------------------------------------------------task-----------------

        //全撤
        public void doCancelOrderFuturesAllSel(string futuresCode)
        {
            try
            {
                // Walks the resting-order list from the end, so earlier indexes stay valid if
                // cancelling removes entries during the loop.
                for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataList[i];
                    if (guaDan.code == futuresCode)
                    {
                        // The WeiTuoInfo is looked up by a key made of the exchange code, the
                        // split character and the order number, the same form used elsewhere for
                        // order lookups.
                        WeiTuoInfo info = GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderFutures(info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region InsertWeituoInfo

        public void InsertDataByWeituoInfo(NetInfo obj)
        {
            try
            {
                // The new WeiTuoInfo is filled from the message only for inner stock exchange
                // codes; for any other code it stays as constructed when used below.
                WeiTuoInfo weituoInfo = new WeiTuoInfo();
                if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                {
                    logic.generateWeiTuoInfoByOrderInfoStockCN(weituoInfo, obj);
                }

                //处理直接下单且是重下单后外盘需撤的委托
                string commonorderflag = GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig);
                // When the common_order_cancel_paidui_flag setting is "1" and form 1004 is open,
                // that form is asked to cancel its queued direct orders that differ from this
                // order, using the stock quote for the order's code.
                if (commonorderflag == "1" && GlobalFunctions.FormIsExist(1004))
                {
                    StockInfo info = GlobalFunctions.getStockInfoStockHK(weituoInfo.code);
                    (GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder).cancelDiffDirectPaiduiOrder(weituoInfo, info);
                }

                //若配置文件中设置委托下单成功后打开委托查询界面
                string togetherOrderSearchStr = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig);
                // The common_order_weituosearch_flag setting "1" makes every processed order open
                // the order search view.
                if (togetherOrderSearchStr == "1")
                {
                    main.OpenOrderSearch();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 股票相关
        private void do_UpdateContractDataStock(NetInfo obj)
        {
            try
            {
                // Parses contract records out of infoT, using the property layout from
                // ContractStockHK.MyPropToString to map fields.
                List<ContractStockHK> localUseContract = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), obj.infoT);
                if (localUseContract != null && localUseContract.Count > 0)
                {
                    main.Invoke(new Action(delegate
                    {

                    }));
                }
                // Logs the number of records parsed from the message.
                GlobalFunctions.logOperation("共更新股票合约数：" + localUseContract.Count);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion


        //记录服务端异常（记录客户端和服务端的异常）
        public void logException(InfoData data)
        {
            try
            {
                // Forwards only messages of InfoType 1197 that carry an Exception; every other
                // message is ignored.
                if (data == null || data.Info == null || !(data.Info is Exception) || data.InfoType != 1197)
                {
                    return;
                }

                NetInfo obj = new NetInfo();
                obj.code = CommandCode.LogException;

                ExceptionLogInfo info = new ExceptionLogInfo();
                // Each report is tagged with the current user, the source "C" and this machine's
                // address.
                info.userId = GlobalValues.CurrentUser;
                info.exceptionSource = "C";
                info.userIpPort = GlobalFunctions.GetAddressIP();
                // The full exception text, including the stack trace, is sent after replacing
                // every '@', '^' and '&' with a space, and is then packed with MyToString.
                info.exceptionInfo = (data.Info as Exception).ToString().Replace("@", " ").Replace("^", " ").Replace("&", " ");
                obj.infoT = info.MyToString();

                sendData(obj, false, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Sends the logout command, carrying the user id in clientNo and the user type in
        /// todayCanUse.
        /// </summary>
        public void do_UnLogin(string userID,string userType)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.UNLOGIN;
                obj.clientNo = userID;
                obj.todayCanUse = userType;
                // Unlike the exception report, this send passes true for both sendData flags.
                sendData(obj, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
