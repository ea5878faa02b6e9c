/*
 * Builds and sends follow-up futures orders for a two-leg strategy, where the leg with model 1 is
 * the active leg and the leg with model 2 is the passive leg. PingCangZhuDong sizes, prices and
 * sends an order that closes the active leg against a passive leg's fills. The two-argument
 * ManualComplementOrder expands a strategy order into per-leg orders. It prices each leg and hands
 * it to the one-argument ManualComplementOrder, which routes, registers and sends a single leg.
 * ManualComplementOrderServer builds the same per-leg orders as OrderInfo objects and returns them
 * without sending. Every order goes into the strategy's list and one exchange-specific global
 * list, and the lists are changed inside main.Invoke under a lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;


using System.Windows;
using BaseLib;

using BaseLib.Bean;
using CommonClassLib;

using System.Collections.Concurrent;
using MethodUpdateStringList = System.Action<System.Collections.Generic.IList<System.String>>;


namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        /// <summary>
        /// Creates a new limit order on the active leg's contract that closes active exposure,
        /// sized from the passive order `weituo` and its strategy order. It either sends the order
        /// on a background task or, when sizing or login checks fail, passes the data to
        /// updateStrategyOrderDataByDetailWeiTuoInfo. `type` only affects the log note.
        /// </summary>
        public void PingCangZhuDong(WeiTuoInfo weituo, int type)
        {

            try
            {
                // Orders from ordinary trading must carry both their active-order link and their
                // strategy order. Manual-complement orders skip this check because their sizing
                // below reads only the strategy order's fill counters.
                if (weituo.IsManualComplementFlag == false)
                {
                    if (weituo.zhudongWeituoInfo == null || weituo.strategyWeituoInfo == null)
                    {
                        return;
                    }
                }

                WeiTuoInfo weituoZhudong = weituo.zhudongWeituoInfo;
                // The strategy's own StockInfo holds the leg definitions. selfList is searched for
                // the first leg with model 1 (active) and the first with model 2 (passive).
                StockInfo stockStrategy = GlobalFunctions.GetStockInfoStrategy(weituo.strategyWeituoInfo.code);

                StrategyDetailDef detailDefZhudong = stockStrategy.strategyInfo.selfList.FirstOrDefault(p => p.model == 1);
                StrategyDetailDef detailDefBeidong = stockStrategy.strategyInfo.selfList.FirstOrDefault(p => p.model == 2);

                // The closing order trades the active leg's contract, so all market data used for
                // pricing below comes from this StockInfo.
                StockInfo stockCodePingCang = GlobalFunctions.getStockInfoByStrategyDetailInfo(detailDefZhudong);

                WeiTuoInfo weituoPingcang = new WeiTuoInfo();

                weituoPingcang.ZhuDongPingCangFlag = true;
                // The new order keeps a reference back to the passive order that triggered it, and
                // it shares that order's strategy order.
                weituoPingcang.beidongWeituoInfoPingZhuDong = weituo;

                weituoPingcang.strategyWeituoInfo = weituo.strategyWeituoInfo;

                if (stockCodePingCang != null)
                {
                    weituoPingcang.name = stockCodePingCang.name;
                    weituoPingcang.currencyNo = stockCodePingCang.currencyNo;

                    weituoPingcang.currencyName = stockCodePingCang.currencyName;
                    weituoPingcang.jiaoyisuo_code = stockCodePingCang.jiaoyisuo;

                }
                weituoPingcang.code = stockCodePingCang.code;
                // The strategy id is the semicolon-joined strategy key, active order number and a
                // trailing "0".
                weituoPingcang.strategyId = stockStrategy.strategyInfo.fKeyId + ";" + weituoZhudong.orderNo + ";" + "0";
                // Domestic futures and energy-exchange contracts draw local numbers from a
                // separate counter. This number is the key in the local order dictionaries below.
                if (GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituoPingcang.jiaoyisuo_code))
                {
                    weituoPingcang.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                }
                else
                {
                    weituoPingcang.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                }
                weituoPingcang.status = BaseLib.GlobalConstants.TRADE_STATUS_YIQINGQIU;

                if (weituoZhudong.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    weituoPingcang.buySale = weituo.buySale; //被动是平掉 buy 主动是平掉sale

                }
                else
                {
                    weituoPingcang.buySale = weituo.buySale; //被动是平掉 sale 主动是平掉 buy
                }

                // For a manual complement, the size is what remains of the active fills after
                // subtracting the active quantity matched by passive fills. Example: active filled
                // 10, active closed 2, so 8 are held. Passive filled 6 with a passive ratio of 3,
                // which gives 2 units. With an active ratio of 2, 8 − 2×2 = 4 contracts are
                // closed.
                if (weituo.IsManualComplementFlag == true)
                {
                    decimal zhudongHoldNewMax = ((decimal)(weituo.strategyWeituoInfo.zhudongFilledNum - weituo.strategyWeituoInfo.zhudongPingcangFilledNum));
                    decimal beidongMatchRate = (decimal)weituo.strategyWeituoInfo.beidongFilledNum / detailDefBeidong.quantity;
                    decimal zhudongHoldNum = zhudongHoldNewMax - beidongMatchRate * detailDefZhudong.quantity;
                    weituoPingcang.tradeNumber = ((int)GlobalFunctions.ChinaRound(zhudongHoldNum, 0)).ToString();
                }
                else
                {
                    // Otherwise the unfilled part of the passive order is scaled by the
                    // active/passive ratio. Example: tradeNumber 5, okNumber 2, active ratio 2,
                    // passive ratio 3 gives 3×2/3 = 2, which is then rounded with ChinaRound to
                    // zero decimals.
                    decimal pingceng = (GlobalFunctions.PaseDecimal(weituo.tradeNumber) - GlobalFunctions.PaseDecimal(weituo.okNumber)) * GlobalFunctions.PaseDecimal(detailDefZhudong.quantity.ToString()) / GlobalFunctions.PaseDecimal(detailDefBeidong.quantity.ToString());
                    weituoPingcang.tradeNumber = ((int)GlobalFunctions.ChinaRound(pingceng, 0)).ToString();
                }

                // A size of zero, or one larger than everything the active leg ever filled, sends
                // no order. Only the strategy order data is refreshed from the passive order.
                if (GlobalFunctions.PaseInt(weituoPingcang.tradeNumber) == 0 || GlobalFunctions.PaseInt(weituoPingcang.tradeNumber) > weituo.strategyWeituoInfo.zhudongFilledNum)
                {
                    //修改order数量
                    updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                    return;
                }
                // The closing order is always a limit order with validity for the current day.
                // okNumber starts at "0" because nothing has filled yet.
                weituoPingcang.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                weituoPingcang.priceType = GlobalFunctions.getOrderTypeByName(weituoPingcang.orderType);
                weituoPingcang.fillType = "1";
                weituoPingcang.validDate = GlobalConstants.VALIDATE_TODAY;

                weituoPingcang.okNumber = "0";

                // The price offset in ticks defaults to 5. It is replaced only when the strategy
                // definition and a leg matching the passive order's code are both found.
                StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                int adjustDots = 5;
                StrategyDetailDef detailDef = null;
                string actionTypeNotes = "";
                if (selfDefine != null)
                {
                    detailDef = selfDefine.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (detailDef != null)
                    {
                        // Timer-driven closing takes priority over stop-loss closing. Any other
                        // trigger uses the strategy's manual tick setting, which is parsed from a
                        // string.
                        if (weituo.isPingZhuDongAutoTimer == true)
                        {
                            adjustDots = selfDefine.autoPingZhuDongDots;
                            actionTypeNotes = "自动定时";
                        }
                        else if (weituo.isPingZhuDongAutoZhiSun == true)
                        {
                            adjustDots = selfDefine.autoZhiSunPingZhuDongDots;
                            actionTypeNotes = "自动止损";
                        }
                        else
                        {
                            adjustDots = GlobalFunctions.PaseInt(selfDefine.manualPingZhuDongBeyondNum);
                            // Type 4 only changes the log note, so a closing order triggered by a
                            // failed passive order can be told apart from a manual one.
                            if (type == 4)
                            {
                                actionTypeNotes = "被动下单失败";
                            }
                            else
                            {
                                actionTypeNotes = "手动";
                            }
                        }
                    }
                }


                string priceDT = "0";
                // A buy is priced above the ask and a sell below the bid, by adjustDots ticks.
                // Example: ask 100.0, tick 0.2, 5 dots gives 101.0. The result is then formatted
                // to the contract's price decimals.
                if (weituoPingcang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockCodePingCang.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockCodePingCang)) * adjustDots).ToString();
                }
                else
                {
                    priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockCodePingCang.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockCodePingCang)) * adjustDots).ToString();
                }

                weituoPingcang.tradePrice = GlobalFunctions.getFormatMoney(priceDT, GlobalFunctions.getMoneyDotLength(stockCodePingCang, 0));
                NetInfo net = null;

                bool flagOrder = true;
                #region 生成报货数据包
                // Domestic futures are sent over the direct connection when InnerTradeFlag is off.
                // This branch needs the inner login and never builds a NetInfo packet or registers
                // the order in the local dictionaries.
                if (GlobalFunctions.isInnerFuturesContract(stockCodePingCang.jiaoyisuo) && !GlobalValues.InnerTradeFlag)
                {
                    if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                    {
                        weituoPingcang.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituoPingcang.responseInfo = "没有登录内盘不能交易";
                        flagOrder = false;

                    }
                    // A fresh domestic number is drawn here, replacing the one assigned earlier.
                    weituoPingcang.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                    weituoPingcang.accountNo = GlobalValues.CurrentUserFuturesInner;
                    weituoPingcang.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                    // addReduce is first set to automatic open/close and then passed to
                    // setKaiPingByWeiTuoInfo, which reads the order and returns the resolved
                    // value.
                    weituoPingcang.addReduce = BaseLib.GlobalFunctions.setKaiPingByWeiTuoInfo(weituoPingcang);
                }
                else
                {
                    // All other orders go through the front server and require the futures login.
                    // A missing login marks the order as failed but still builds the packet and
                    // registers the order.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        weituoPingcang.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituoPingcang.responseInfo = "该用户当前不能交易";
                        flagOrder = false;
                    }
                    if (GlobalFunctions.isInnerFuturesContract(stockCodePingCang.jiaoyisuo) || GlobalFunctions.isInnerContractNengYuan(stockCodePingCang.jiaoyisuo))
                    {
                        weituoPingcang.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                        weituoPingcang.addReduce = BaseLib.GlobalFunctions.setKaiPingByWeiTuoInfo(weituoPingcang);
                    }
                    // The packet is built before the order is added to the local dictionary, and
                    // to the domestic dictionary as well for domestic futures. An existing entry
                    // with the same local number is left as it is.
                    net = generateOrderInfoByWeituoInfo(weituoPingcang);
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoPingcang.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituoPingcang.localNo, weituoPingcang);
                    }
                    if (GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code))
                    {
                        if (!GlobalValues.weituoDataDicInner.ContainsKey(weituoPingcang.localNo))
                        {
                            GlobalValues.weituoDataDicInner.TryAdd(weituoPingcang.localNo, weituoPingcang);
                        }
                    }
                }

                #endregion
                // The order is shown even when the login check failed, so a failed closing order
                // still appears with its failure status. The order index is set against the
                // strategy list before the insert at the front, under that list's lock.
                main.Invoke(new Action(() =>
                {
                    lock (weituo.strategyWeituoInfo.WeiTuoDataList)
                    {
                        GlobalFunctions.setWeiTuoInfoOrderIndex(weituoPingcang, weituo.strategyWeituoInfo.WeiTuoDataList);
                        weituo.strategyWeituoInfo.WeiTuoDataList.Insert(0, weituoPingcang);
                    }

                    if (GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code))
                    {
                        lock (GlobalValues.WeiTuoDataListFuturesCN)
                        {
                            GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weituoPingcang);

                        }
                    }
                    else if (GlobalFunctions.isInnerContractNengYuan(weituoPingcang.jiaoyisuo_code))
                    {
                        lock (GlobalValues.WeiTuoDataListIne)
                        {
                            GlobalValues.WeiTuoDataListIne.Insert(0, weituoPingcang);

                        }
                    }
                    else
                    {
                        lock (GlobalValues.WeiTuoDataList)
                        {
                            GlobalValues.WeiTuoDataList.Insert(0, weituoPingcang);

                        }
                    }
                }));

                // Marking the passive order as dealt happens before sending, on the calling
                // thread. The send itself runs on a new task, so this method returns without
                // waiting for it.
                if (flagOrder == true)
                {
                    weituo.BeiDongDealedFlag = true;
                    // The task repeats the routing test from packet generation. It therefore uses
                    // the direct connection exactly when no NetInfo packet was built.
                    Task tsk = new Task(new Action(() =>
                    {
                        if (GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code) && !GlobalValues.InnerTradeFlag)
                        {
                            main.frontServerConnectionObj_CITT.requestOrder(weituoPingcang);
                        }
                        else
                        {
                            main.mainLogicObj.SendDataToFrontServer(net, false, true);
                        }
                    }));
                    tsk.Start();
                    logOrder(weituoPingcang, selfDefine, detailDef, StrategyActionType.ZhuDongOrder);
                    GlobalFunctions.logTradeData(actionTypeNotes + "主动平仓触发：code=" + weituoPingcang.code + ";orderPrice=" + weituoPingcang.tradePrice + ";orderNum="
                        + weituoPingcang.tradeNumber + ";localNo=" + weituoPingcang.localNo + ";buysale=" + weituoPingcang.buySale
                        + ";currPrice=" + stockCodePingCang.currPrice + ";buyPrice=" + stockCodePingCang.buyPrice + ";salePrice=" + stockCodePingCang.salePrice);
                }
                else
                {
                    // When the login check fails, no order is sent. The failed closing order
                    // itself is passed on to update the strategy's order data.
                    updateStrategyOrderDataByDetailWeiTuoInfo(weituoPingcang);
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed, so callers get no signal that the
                // closing order was not created.
                GlobalFunctions.logException(ex);
            }


        }

        /// <summary>
        /// Routes, registers, displays and sends one leg order that has already been filled in by
        /// the two-argument overload. The strategy definition is found through the leg's strategy
        /// order, and the leg definition through the leg's code.
        /// </summary>
        public void ManualComplementOrder(WeiTuoInfo orderInfo)
        {

            try
            {
                if (orderInfo == null)
                {
                    return;
                }

                StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == orderInfo.strategyWeituoInfo.strategyId);
                StrategyDetailDef detailDef = selfDefine.selfList.FirstOrDefault(p => p.code == orderInfo.code);
                // A passive leg gets a new, empty active-order link. PingCangZhuDong reads orderNo
                // and buySale through that link without checking for null when the
                // manual-complement flag is set.
                if (detailDef.model == 2)
                {
                    orderInfo.zhudongWeituoInfo = new WeiTuoInfo();
                }


                NetInfo net = null;

                bool flagOrder = true;
                #region 生成报货数据包
                // The routing and login checks match PingCangZhuDong, except that the leg keeps
                // the local number it was given earlier.
                if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code) && !GlobalValues.InnerTradeFlag)
                {
                    if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                    {
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        orderInfo.responseInfo = "没有登录内盘不能交易";
                        flagOrder = false;

                    }
                    orderInfo.accountNo = GlobalValues.CurrentUserFuturesInner;
                    orderInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                    orderInfo.addReduce = BaseLib.GlobalFunctions.setKaiPingByWeiTuoInfo(orderInfo);
                }
                else
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        orderInfo.responseInfo = "该用户当前不能交易";
                        flagOrder = false;
                    }
                    if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(orderInfo.jiaoyisuo_code))
                    {
                        orderInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                        orderInfo.addReduce = BaseLib.GlobalFunctions.setKaiPingByWeiTuoInfo(orderInfo);
                    }
                    net = generateOrderInfoByWeituoInfo(orderInfo);
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(orderInfo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(orderInfo.localNo, orderInfo);
                    }
                    if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code))
                    {
                        if (!GlobalValues.weituoDataDicInner.ContainsKey(orderInfo.localNo))
                        {
                            GlobalValues.weituoDataDicInner.TryAdd(orderInfo.localNo, orderInfo);
                        }
                    }
                }

                #endregion
                // As in PingCangZhuDong, the leg is inserted into the strategy list and one
                // exchange-specific global list even if the login check failed.
                main.Invoke(new Action(() =>
                {
                    lock (orderInfo.strategyWeituoInfo.WeiTuoDataList)
                    {
                        GlobalFunctions.setWeiTuoInfoOrderIndex(orderInfo, orderInfo.strategyWeituoInfo.WeiTuoDataList);
                        orderInfo.strategyWeituoInfo.WeiTuoDataList.Insert(0, orderInfo);
                    }

                    if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code))
                    {
                        lock (GlobalValues.WeiTuoDataListFuturesCN)
                        {
                            GlobalValues.WeiTuoDataListFuturesCN.Insert(0, orderInfo);

                        }
                    }
                    else if (GlobalFunctions.isInnerContractNengYuan(orderInfo.jiaoyisuo_code))
                    {
                        lock (GlobalValues.WeiTuoDataListIne)
                        {
                            GlobalValues.WeiTuoDataListIne.Insert(0, orderInfo);

                        }
                    }
                    else
                    {
                        lock (GlobalValues.WeiTuoDataList)
                        {
                            GlobalValues.WeiTuoDataList.Insert(0, orderInfo);

                        }
                    }
                }));

                // Unlike PingCangZhuDong, the send runs on the calling thread. A failed login only
                // leaves the failure status on the displayed order.
                if (flagOrder == true)
                {

                    if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code) && !GlobalValues.InnerTradeFlag)
                    {
                        main.frontServerConnectionObj_CITT.requestOrder(orderInfo);
                    }
                    else
                    {
                        main.mainLogicObj.SendDataToFrontServer(net, false, true);
                    }

                    // The leg's model picks the log action: model 1 is logged as an active manual
                    // complement, and any other model as a passive one.
                    if (detailDef.model == 1)
                    {
                        logOrder(orderInfo, selfDefine, detailDef, StrategyActionType.ZhuDongManualComplete);
                    }
                    else
                    {
                        logOrder(orderInfo, selfDefine, detailDef, StrategyActionType.BeiDongManualComplete);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Expands a strategy order into its leg orders through GetManualComplementOrderList and
        /// sends each leg with a non-zero size. orderType is either market or, for the limit case,
        /// the counterparty price.
        /// </summary>
        public void ManualComplementOrder(WeiTuoInfo orderInfo, string orderType)
        {

            try
            {
                if (orderInfo == null)
                {
                    return;
                }

                // Here the strategy key is read from the strategy order itself, while the
                // one-argument overload reads it from each leg's strategyWeituoInfo.
                StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == orderInfo.strategyId);

                Dictionary<WeiTuoInfo, StockInfo> manualOrderList = GlobalFunctions.GetManualComplementOrderList(orderInfo);
                int adjustDots = 0;
                // For a market request, a single leg whose exchange and commodity do not support
                // that order type switches every leg to limit with a 20-tick offset. Legs with
                // zero size are not checked.
                if (orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    foreach (var weituoDetail in manualOrderList.Keys)
                    {
                        if (GlobalFunctions.PaseInt(weituoDetail.tradeNumber) != 0)
                        {
                            StockInfo stock = manualOrderList[weituoDetail];
                            if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, "2", "1"))
                            {
                                orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                                adjustDots = 20;
                                break;
                            }

                        }
                    }
                    // The market action is logged even when the batch fell back to limit, and the
                    // log is written before any leg is sent.
                    logOrder(orderInfo, selfDefine, null, StrategyActionType.StrategyManualCompleteShiJia);

                }
                else
                {
                    logOrder(orderInfo, selfDefine, null, StrategyActionType.StrategyManualCompleteDuiJia);
                }

                // The strategy order is marked triggered if nothing has filled, or partly filled
                // otherwise.
                if (GlobalFunctions.PaseInt(orderInfo.okNumber) == 0)
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHUFA;
                }
                else
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                }


                // Each non-zero leg is filled in from its contract, flagged as a manual
                // complement, linked to the strategy order and given a new local number, then
                // sent.
                foreach (var weituoDetail in manualOrderList.Keys)
                {
                    if (GlobalFunctions.PaseInt(weituoDetail.tradeNumber) != 0)
                    {
                        StockInfo stock = manualOrderList[weituoDetail];
                        weituoDetail.IsManualComplementFlag = true;
                        weituoDetail.code = stock.code;
                        weituoDetail.name = stock.name;
                        weituoDetail.currencyNo = stock.currencyNo;
                        weituoDetail.currencyName = stock.currencyName;
                        weituoDetail.jiaoyisuo_code = stock.jiaoyisuo;
                        weituoDetail.strategyWeituoInfo = orderInfo;
                        if (GlobalFunctions.isInnerFuturesContract(weituoDetail.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituoDetail.jiaoyisuo_code))
                        {
                            weituoDetail.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                        }
                        else
                        {
                            weituoDetail.localNo = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                        }
                        weituoDetail.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;

                        // The leg's strategy id is its local number followed directly by the
                        // strategy order's id, with no separator.
                        weituoDetail.strategyId = weituoDetail.localNo + orderInfo.strategyId;



                        weituoDetail.orderType = orderType;
                        weituoDetail.priceType = GlobalFunctions.getOrderTypeByName(weituoDetail.orderType);
                        weituoDetail.fillType = "1";
                        weituoDetail.validDate = GlobalConstants.VALIDATE_TODAY;

                        weituoDetail.okNumber = "0";
                        // With a plain limit request adjustDots stays 0, so a buy is priced
                        // exactly at the ask and a sell at the bid. After a market fallback, 20
                        // ticks are applied: for example, ask 100, tick 0.5 gives 110.
                        if (weituoDetail.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            string priceDT = "0";
                            if (weituoDetail.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {

                                priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * adjustDots).ToString();
                            }
                            else
                            {

                                priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * adjustDots).ToString();
                            }

                            weituoDetail.tradePrice = GlobalFunctions.getFormatMoney(priceDT, GlobalFunctions.getMoneyDotLength(stock, 0));
                        }
                        // Routing, registration, display and sending are left to the one-argument
                        // overload. That overload may throw and log per leg without stopping this
                        // loop.
                        ManualComplementOrder(weituoDetail);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }


        /// <summary>
        /// Builds one OrderInfo for each non-zero leg of the strategy order and returns the list
        /// without sending anything. It returns null for a null input or after an exception, and an
        /// empty list when every leg has zero size.
        /// </summary>
        public List<OrderInfo> ManualComplementOrderServer(WeiTuoInfo orderInfo, string orderType)
        {

            try
            {
                if (orderInfo == null)
                {
                    return null;
                }
                List<OrderInfo> orderList = new List<OrderInfo>();

                StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == orderInfo.strategyId);

                Dictionary<WeiTuoInfo, StockInfo> manualOrderList = GlobalFunctions.GetManualComplementOrderList(orderInfo);
                // The server variant always uses a 20-tick offset whenever a leg is priced as a
                // limit order.
                int adjustDots = 20;
             
                foreach (var weituoDetail in manualOrderList.Keys)
                {
                    StockInfo stock;
                    if (GlobalFunctions.PaseInt(weituoDetail.tradeNumber) != 0)
                    {
                        stock = manualOrderList[weituoDetail];
                        OrderInfo orderInfo1 = new OrderInfo();
                        string orderTypeTemp = orderType;
                        orderInfo1.code = stock.code;

                        // Domestic futures traded over the direct connection use the first inner
                        // fund record with the leg's currency. The account is that record's user
                        // id joined by a comma to the inner broker id, and the code is converted
                        // by getFuturesInnerZdCodeByUpCode.
                        if (stock.MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag)
                        {
                            orderInfo1.accountNo = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stock.currencyNo).userID + "," + GlobalValues.CurrentUserBrokerIdFuturesInner;
                            //替换下代码
                            orderInfo1.code = GlobalFunctions.getFuturesInnerZdCodeByUpCode(orderInfo1.code);

                        }
                        else
                        {
                            orderInfo1.accountNo = GlobalValues.CurrentUserFutures;
                        }

                        orderInfo1.exchangeCode = stock.jiaoyisuo;
                        orderInfo1.validDate = "1";
                        orderInfo1.buySale = GlobalFunctions.getBuySaleByName(weituoDetail.buySale);
                        orderInfo1.FIsRiskOrder = "C";
                        // htsType comes from the strategy leg matching both the contract code and
                        // the exchange. The lookup uses stock.code, so it is not affected by the
                        // code conversion above.
                        orderInfo1.htsType = selfDefine.selfList.FirstOrDefault(x => x.code == stock.code && x.exchangeNo == stock.jiaoyisuo).indexNo;

                        orderInfo1.orderNumber = weituoDetail.tradeNumber;
                        // The fallback from market is decided per leg here. Domestic futures and
                        // energy-exchange legs always become limit orders, and other legs only
                        // when the market order type is unsupported.
                        if (orderTypeTemp == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                        {
                            if (GlobalFunctions.isInnerFuturesContract(orderInfo1.exchangeCode) || GlobalFunctions.isInnerContractNengYuan(orderInfo1.exchangeCode))
                            {
                                orderTypeTemp = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                            }
                            else if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, "2", "1"))
                            {
                                orderTypeTemp = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                            }

                        }
                        orderInfo1.priceType = BaseLib.GlobalFunctions.getOrderTypeByName(orderTypeTemp);

                        // A price is set only for limit legs. For a market leg, orderPrice is not
                        // assigned in this method.
                        if (orderTypeTemp == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            string priceDT = "0";
                            if (weituoDetail.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {

                                priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * adjustDots).ToString();
                            }
                            else
                            {

                                priceDT = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * adjustDots).ToString();
                            }

                            orderInfo1.orderPrice = GlobalFunctions.getFormatMoney(priceDT, GlobalFunctions.getMoneyDotLength(stock, 0));
                        }
                        // Open/close is resolved from the contract, the leg's side and its
                        // quantity, both on the direct domestic route and on the front-server
                        // route for domestic and energy-exchange legs. Other legs get no addReduce
                        // here.
                        if (GlobalFunctions.isInnerFuturesContract(orderInfo1.exchangeCode) && !GlobalValues.InnerTradeFlag)
                        {

                            orderInfo1.userId = GlobalValues.CurrentUserFuturesInner;
                            // Open/close is resolved from the order's real side.
                            orderInfo1.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, weituoDetail.buySale, GlobalConstants.TRADE_KAIPING_AUTO, orderInfo1.orderNumber);
                        }
                        else
                        {

                            if (GlobalFunctions.isInnerFuturesContract(orderInfo1.exchangeCode) || BaseLib.GlobalFunctions.isInnerContractNengYuan(orderInfo1.exchangeCode))
                            {
                                orderInfo1.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, weituoDetail.buySale, GlobalConstants.TRADE_KAIPING_AUTO, orderInfo1.orderNumber);
                            }

                            orderInfo1.userId = GlobalValues.CurrentUserFutures;
                        }
                        orderList.Add(orderInfo1);

                    }
                }
                return orderList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }


        }
    }
}
