/*
 * Static helpers for multi-leg strategy orders. They make unique strategy codes and names,
 * recompute per-leg fill totals, build manual top-up orders, sort detail orders, find trigger
 * queues, tell active-leg and strategy detail orders apart, and confirm cancels. They read and
 * write shared state in GlobalValues and StrategyGlobalValues: the strategy list, the pending
 * add/update dictionary, trigger maps and trigger queues. A strategy order keeps its detail orders
 * in WeiTuoDataList and its legs in strategyInfo.selfList, where index 0 and 1 are treated as the
 * first and second legs. Every method catches exceptions, logs them through
 * GlobalFunctions.logException and returns a fallback value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BaseLib.Bean;
using System.Windows.Forms;
using CommonClassLib;

namespace BaseLib
{
    public class StrategyGlobalFunctions
    {
        #region Function

        /// <summary>
        /// 获取策略合约代码
        /// </summary>
        /// <param name="codeArray"></param>
        /// <returns></returns>
        public static string GetStrategyCode(string[] codeArray)
        {
            try
            {
                // The candidate joins the leg codes with underscores. For example {"A","B"} gives
                // "A_B", then "A_B_1", "A_B_2" and so on until one is unused.
                string code = string.Join("_", codeArray);
                string fCode = code;
                int count = 1;
                while (true)
                {
                    // A candidate is free only when no existing strategy uses it and no pending
                    // AddOrUpdateStrategyListDic entry with value true uses it. Entries whose
                    // value is false do not block it.
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) == 0 &&
                        StrategyGlobalValues.AddOrUpdateStrategyListDic.Count(x => x.Value && x.Key.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    else
                    {
                        // count++ post-increments, so the first suffix tried is 1. The loop exits
                        // only by returning a free code.
                        fCode = code + "_" + count++;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // The fallback appends the three-digit millisecond part of the current time,
                // without the uniqueness check.
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 获取策略名称
        /// </summary>
        /// <param name="codeArray"></param>
        /// <returns></returns>
        public static string GetStrategyName(string[] codeArray)
        {
            try
            {
                // Uses the same suffix scheme as GetStrategyCode but checks fName, so code and
                // name are made unique independently of each other.
                string code = string.Join("_", codeArray);
                string fName = code;
                int count = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == fName) == 0 &&
                        StrategyGlobalValues.AddOrUpdateStrategyListDic.Count(x => x.Value && x.Key.fName == fName) == 0)
                    {
                        return fName;
                    }
                    else
                    {
                        fName = code + "_" + count++;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 修改主动腿策略委托的成交数量
        /// </summary>
        /// <param name="strategyOrder"></param>
        public static void FillStrategyDetailFillNum(WeiTuoInfo strategyOrder)
        {
            try
            {
                // The earliest detail order by string order of localNo sets the active leg's
                // direction. With no detail orders, nothing is changed.
                WeiTuoInfo firstActiveWeituo = strategyOrder.WeiTuoDataList.OrderBy(x => x.localNo).FirstOrDefault();
                if (firstActiveWeituo == null) return;
                for (int i = 0; i < strategyOrder.strategyInfo.selfList.Count; i++)
                {
                    StrategyDetailDef detail = strategyOrder.strategyInfo.selfList[i];
                    List<WeiTuoInfo> detailList = strategyOrder.WeiTuoDataList.Where(x => x.code == detail.code && x.jiaoyisuo_code == detail.exchangeNo).ToList();
                    // On leg 0, fills in the first order's direction count as opening fills and
                    // opposite fills count as closing fills. For example, leg 0 with 5 bought and
                    // 2 sold, first order a buy, gives zhudongFilledNum 5 and
                    // zhudongPingcangFilledNum 2.
                    if (i == 0)
                    {
                        strategyOrder.zhudongFilledNum = detailList.Where(x => x.buySale == firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                        strategyOrder.zhudongPingcangFilledNum = detailList.Where(x => x.buySale != firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                    }
                    else if (i == 1)
                    {
                        // Legs 1 and 2 count only fills opposite to the first order's direction.
                        // Legs past index 2 are ignored, and okNumber text is parsed through
                        // PaseInt.
                        strategyOrder.beidongFilledNum = detailList.Where(x => x.buySale != firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                    }
                    else if (i == 2)
                    {
                        strategyOrder.beidongFilledNum2 = detailList.Where(x => x.buySale != firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取手动补单列表
        /// </summary>
        /// <param name="strategyOrder"></param>
        /// <returns></returns>
        public static Dictionary<WeiTuoInfo, StockInfo> GetManualComplementOrderList(WeiTuoInfo strategyOrder)
        {
            try
            {
                // The result has two entries, one for leg 0 and one for leg 1. Each is keyed by a
                // new WeiTuoInfo carrying only tradeNumber and buySale, mapped to that leg's
                // StockInfo.
                Dictionary<WeiTuoInfo, StockInfo> dic = new Dictionary<WeiTuoInfo, StockInfo>();
                WeiTuoInfo info = new WeiTuoInfo();
                StrategyDetailDef detail = strategyOrder.strategyInfo.selfList[0];
                StockInfo stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                // Here the first order is chosen by the last five characters of localNo, unlike
                // FillStrategyDetailFillNum, which sorts on the whole string. A shorter localNo or
                // an empty order list throws, and the method returns null.
                WeiTuoInfo firstActiveWeituo = strategyOrder.WeiTuoDataList.OrderBy(x => x.localNo.Substring(x.localNo.Length - 5)).FirstOrDefault();
                // Fills are matched on the first order's code only, not its exchange.
                int detailFill = strategyOrder.WeiTuoDataList.Where(x => x.code == firstActiveWeituo.code && x.buySale == firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                int anotherFill = strategyOrder.WeiTuoDataList.Where(x => x.code == firstActiveWeituo.code && x.buySale != firstActiveWeituo.buySale).Sum(x => GlobalFunctions.PaseInt(x.okNumber));
                // Net leg 0 fills split into whole lots of detail.quantity plus a remainder. For
                // example, quantity 3 and 7 net filled give mod 1 and fillTimes 2, so the top-up
                // is 3 - 1 = 2 and fillTimes becomes 3, the lot count once topped up. A zero
                // quantity divides by zero and yields null.
                decimal mod = (decimal)(detailFill - anotherFill) % detail.quantity;
                int fillTimes = (int)Math.Floor((decimal)(detailFill - anotherFill) / detail.quantity);
                if (mod != 0)
                {
                    info.tradeNumber = (detail.quantity - mod).ToString();
                    fillTimes++;
                }
                else
                {
                    info.tradeNumber = "0";
                }
                // The leg 0 top-up trades in the same direction as the first order.
                info.buySale = firstActiveWeituo.buySale;
                dic.Add(info, stock);
                info = new WeiTuoInfo();
                detail = strategyOrder.strategyInfo.selfList[1];
                stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                // Leg 1 counts net fills on its code: fills opposite to the first leg 0 order minus
                // fills in its direction. With leg quantity 2, fillTimes 3 and 4 filled, the top-up
                // is 2 * 3 - 4 = 2.
                int filled = strategyOrder.WeiTuoDataList.Where(x => x.code == detail.code).Sum(x => (x.buySale != firstActiveWeituo.buySale ? 1 : -1) * GlobalFunctions.PaseInt(x.okNumber));
                info.tradeNumber = (detail.quantity * fillTimes - filled).ToString();
                // The leg 1 top-up takes the side opposite to the first order; any value other
                // than the buy constant maps to buy.
                info.buySale = firstActiveWeituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY;
                dic.Add(info, stock);

                return dic;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any failure returns null, so callers must check for it.
                return null;
            }
        }

        /// <summary>
        /// 是否策略主动腿委托
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static bool IsZhuDongOrder(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null)
                {
                    return false;
                }
                // When strategies run locally, an order is active-leg if it has no
                // zhudongWeituoInfo link.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    return weituo.zhudongWeituoInfo == null;
                }
                else
                {
                    // Otherwise the active leg is the first leg with model 1. If there is no such
                    // leg, or the order has no parent strategy order, the exception yields false.
                    var detail = weituo.strategyWeituoInfo.strategyInfo.selfList.FirstOrDefault(x => x.model == 1);
                    return weituo.code == detail.code && weituo.jiaoyisuo_code == detail.exchangeNo;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取策略的第一条分单委托
        /// </summary>
        /// <param name="strategyOrder"></param>
        /// <returns></returns>
        public static WeiTuoInfo FirstActiveOrder(WeiTuoInfo strategyOrder)
        {
            try
            {
                if (strategyOrder == null)
                {
                    return null;
                }
                if (strategyOrder.strategyInfo == null)
                {
                    return null;
                }
                // The active leg is the first leg with model 1. If none exists, the lookup below
                // throws and null is returned.
                var detail = strategyOrder.strategyInfo.selfList.FirstOrDefault(x => x.model == 1);
                // Picks that leg's detail order with the smallest localNo in string order.
                return strategyOrder.WeiTuoDataList.Where(x => x.code == detail.code && x.jiaoyisuo_code == detail.exchangeNo).OrderBy(x => x.localNo).FirstOrDefault();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据触发类型获取策略分单委托动作类型
        /// </summary>
        /// <param name="triggerCode"></param>
        /// <returns></returns>
        public static StrategyTriggerAction GetOrderAction(int triggerCode)
        {
            try
            {
                // Trigger codes absent from TriggerCodeAction map to StrategyTriggerAction.None.
                if (StrategyGlobalValues.TriggerCodeAction.ContainsKey(triggerCode))
                {
                    return StrategyGlobalValues.TriggerCodeAction[triggerCode];
                }
                return StrategyTriggerAction.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return StrategyTriggerAction.None;
            }
        }

        /// <summary>
        /// 是否策略分单委托
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static bool IsServerDetailOrder(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null)
                {
                    return false;
                }

                // Orders without a strategyId, or whose localNo has the market-maker prefix, are
                // never strategy detail orders. A null localNo throws and gives false.
                if (GlobalFunctions.isNull(weituo.strategyId))
                {
                    return false;
                }

                if (weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    return false;
                }

                // Local mode counts an order with no parent strategy order as a detail order,
                // while server mode requires a parent. In both modes a parent with setType "2"
                // excludes the order.
                if(GlobalValues.isStrategyOnLocalFlag)
                    return weituo.strategyWeituoInfo == null || weituo.strategyWeituoInfo.strategyInfo.setType != "2";
                else
                    return weituo.strategyWeituoInfo != null && weituo.strategyWeituoInfo.strategyInfo.setType != "2";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 是否策略分单委托
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool IsServerDetailOrder(GuaDanInfo info)
        {
            try
            {
                // Finds the order by exchange code, split char and order number, then applies the
                // WeiTuoInfo overload. That overload returns false when no order is found and null
                // is passed in.
                return IsServerDetailOrder(GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code +
                      GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 撤单委托验证
        /// </summary>
        /// <returns></returns>
        public static bool StockCancelOrderValidate(TradeType tradeType, bool isQuickCancel=false)
        {
            try
            {
                BindingList<GuaDanInfo> list;
                // Only futures and inner-futures working orders are checked; any other trade type
                // passes without a prompt.
                if (tradeType == TradeType.Futures)
                {
                    list = GlobalValues.GuaDanDataList;
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    list = GlobalValues.GuaDanDataListFuturesCN;
                }
                else
                {
                    return true;
                }
                // Each working order is put in one bucket. A market-maker order goes to None if
                // OnMakerOrderCanChange allows the change, else to Maker. Without that delegate it
                // falls through to the strategy check. Strategy detail orders go to Strategy and
                // all others to None.
                var dic = list.GroupBy(info =>
                {
                    WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code +
                        GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                    if (info.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && GlobalValues.OnMakerOrderCanChange != null)
                    {
                        if (GlobalValues.OnMakerOrderCanChange(weituo))
                        {
                            return TradeType.None;
                        }
                        else
                        {
                            return TradeType.Maker;
                        }
                    }
                    if (IsServerDetailOrder(weituo))
                    {
                        return TradeType.Strategy;
                    }

                    return TradeType.None;
                }).ToDictionary(x => x.Key, x => x.Count());

                // Branch order matters, because the three-way mix must be tested before its
                // two-way subsets. Mixes that include None orders ask OK/Cancel and return true on
                // OK. Mixes without None orders show a notice and return false. For example, 2
                // strategy orders plus 3 ordinary ones hit the second branch.
                if (dic.ContainsKey(TradeType.Strategy) && dic[TradeType.Strategy] > 0 && dic.ContainsKey(TradeType.Maker) && dic[TradeType.Maker] > 0 
                    && dic.ContainsKey(TradeType.None) && dic[TradeType.None]>0)
                {
                    return MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_005"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
                else if (dic.ContainsKey(TradeType.Strategy) && dic[TradeType.Strategy] > 0 && dic.ContainsKey(TradeType.None) && dic[TradeType.None] > 0)
                {
                    return MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100689"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
                else if (dic.ContainsKey(TradeType.Maker) && dic[TradeType.Maker] > 0 && dic.ContainsKey(TradeType.None) && dic[TradeType.None] > 0)
                {
                    return MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_003"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
                else if (dic.ContainsKey(TradeType.Strategy) && dic[TradeType.Strategy] > 0 && dic.ContainsKey(TradeType.Maker) && dic[TradeType.Maker] > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_004"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                else if (dic.ContainsKey(TradeType.Strategy) && dic[TradeType.Strategy] > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100687"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                else if (dic.ContainsKey(TradeType.Maker) && dic[TradeType.Maker] > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_001"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                else if(GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1"
                    && !isQuickCancel)
                {
                    return MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                           GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // An error blocks the cancel.
                return false;
            }
        }

        /// <summary>
        /// 获取触发队列
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static List<StrategyTriggerInfo> GetStrategyOrderTriggerQueue(WeiTuoInfo order)
        {
            try
            {
                // Creates and registers an empty queue on the first request for an order, so later
                // calls return the same list instance. A null order throws and returns null.
                if (StrategyGlobalValues.TriggerInfoQueueDic.ContainsKey(order))
                {
                    return StrategyGlobalValues.TriggerInfoQueueDic[order];
                }
           
                List<StrategyTriggerInfo> queue = new List<StrategyTriggerInfo>();
                StrategyGlobalValues.TriggerInfoQueueDic.Add(order, queue);
                return queue;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 策略分单排序比较
        /// </summary>
        /// <param name="weituo2"></param>
        /// <param name="weituo1"></param>
        /// <returns></returns>
        public static int StrategyOrderDetailSortComparer(WeiTuoInfo weituo2, WeiTuoInfo weituo1)
        {
            try
            {
                // The parameters are swapped, so weituo1 is the second argument. When the two
                // orders differ in both inner-futures and energy-exchange classification, the
                // result is 1 if the second argument's leg has model 1, else 0.
                if (GlobalFunctions.isInnerFuturesContract(weituo1.jiaoyisuo_code) != GlobalFunctions.isInnerFuturesContract(weituo2.jiaoyisuo_code)
                    && GlobalFunctions.isInnerContractNengYuan(weituo1.jiaoyisuo_code) != GlobalFunctions.isInnerContractNengYuan(weituo2.jiaoyisuo_code))
                {
                    return weituo1.StrategyDetail.model == 1 ? 1 : 0;
                }
                // Otherwise this compares the second argument's localNo with the first's, which
                // sorts by localNo descending.
                return weituo1.localNo.CompareTo(weituo2.localNo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 策略分单排序
        /// </summary>
        /// <param name="strategyOrder"></param>
        public static void StrategyOrderDetailSort(WeiTuoInfo strategyOrder)
        {
            try
            {
                foreach (var weituo in strategyOrder.WeiTuoDataList)
                {
                    // Links each detail order to its leg by code and exchange. An order with no
                    // matching leg gets null, the grouping below throws, and the list is left
                    // unsorted.
                    weituo.StrategyDetail = strategyOrder.strategyInfo.selfList.FirstOrDefault(x => x.code == weituo.code
                        && x.exchangeNo == weituo.jiaoyisuo_code);
                }
                List<WeiTuoInfo> newList;
                // When all legs share one codeType, the newest localNo comes first. With mixed
                // types, higher model values come first, then localNo descending.
                if (strategyOrder.WeiTuoDataList.GroupBy(x => x.StrategyDetail.codeType).Select(x => x.Key).Count() == 1)
                {
                    newList = strategyOrder.WeiTuoDataList.OrderByDescending(x => x.localNo).ToList();
                }
                else
                {
                    newList = strategyOrder.WeiTuoDataList.OrderByDescending(x => x.StrategyDetail.model).ThenByDescending(x => x.localNo).ToList();
                }
                // Writes back into the same list by index, so the list instance is kept; newList
                // has the same count.
                for (int i = 0; i < newList.Count; i++)
                {
                    strategyOrder.WeiTuoDataList[i] = newList[i];
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 策略分单排序
        /// </summary>
        /// <param name="strategyOrder"></param>
        /// <param name="sequenceList"></param>
        public static void StrategyOrderDetailSort(WeiTuoInfo strategyOrder,List<StrategyOrderSeqInfo> sequenceList)
        {
            try
            {
                if (strategyOrder == null)
                {
                    return;
                }
                // step is the next slot to fill, and each found sequence entry is swapped into it,
                // so matched orders move to the front in sequenceList order. Matching uses
                // Contains on localNo. For example, sequence [B, A] on [A, B, C]: B at index 1
                // swaps to 0, giving [B, A, C]; A is then at index 1, which equals step, so no
                // swap.
                int step = 0;
                foreach (var item in sequenceList)
                {
                    WeiTuoInfo weituo = strategyOrder.WeiTuoDataList.FirstOrDefault(x => x.code == item.code && x.jiaoyisuo_code == item.exchangeNo
                        && x.localNo.Contains(item.orderLocalNo));
                    if (weituo != null)
                    {
                        int index = strategyOrder.WeiTuoDataList.IndexOf(weituo);
                        if (step != index)
                        {
                            WeiTuoInfo info = strategyOrder.WeiTuoDataList[step];
                            strategyOrder.WeiTuoDataList[step] = strategyOrder.WeiTuoDataList[index];
                            strategyOrder.WeiTuoDataList[index] = info;
                        }
                        step++;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

    }
}
