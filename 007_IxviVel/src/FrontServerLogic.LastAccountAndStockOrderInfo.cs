/*
 * Applies server replies to the client's cached account and order state. Account-summary replies
 * are parsed into AccountInfo and matched by account number against one of the cached fund lists.
 * A reply is applied only when its status is higher than the stored one, and open forms are then
 * refreshed after a short delay on the main window's UI thread. System-number replies attach the
 * server's system number to a pending order and index that order by exchange plus system code. The
 * generate methods fill a caller-supplied WeiTuoInfo from an order reply, register it in
 * weituoDataDicLocal by local code if absent, and insert it at the head of a market-specific order
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TradeDataManager;
using CommonClassLib;
using CommonFunction;
using CommonFunction.comm;
using JSDGoldLib;
using JSDGoldLib.bean;
using JSDGoldLib.opc;
using JSDGoldLib.opencom;
using ShZd.Common;
using WpfPicture.Extension;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        ///     客户端接收响应信息LastAccount
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastAccount(NetInfo obj)
        {
            // Any exception from parsing, lookup or formatting is logged through logException and
            // not rethrown, so the caller never sees a failure and fields already copied before
            // the exception stay as they are.
            try
            {
                AccountInfo info1 = new AccountInfo();
                // MyReadString fills AccountInfo from the reply text in obj.infoT; accountNo from
                // it is the only key used to find the cached entry below.
                info1.MyReadString(obj.infoT);
                var findPosition = -1;
                ZiJinInfo info = null;
                // Linear scan of the first fund list; the first entry with an equal accountNo
                // wins, so a later duplicate entry with the same number is never updated.
                for (var position = 0; position < GlobalValues.ZiJinDataList.Count; position++)
                {
                    if (GlobalValues.ZiJinDataList[position].accountNo == info1.accountNo)
                    {
                        findPosition = position;
                        break;
                    }
                }


                if (findPosition == -1) //内盘账户没有，查找外盘账号
                {
                    // Fallback scan of ZiJinDataINEList, run only when the first list had no
                    // match; findPosition is reused as an index, so each branch below must read
                    // from the same list the index came from.
                    for (var position = 0; position < GlobalValues.ZiJinDataINEList.Count; position++)
                    {
                        if (GlobalValues.ZiJinDataINEList[position].accountNo == info1.accountNo)
                        {
                            findPosition = position;
                            break;
                        }
                    }
                    if (findPosition == -1)
                    {
                        // An account found in neither list is dropped silently: no fields change
                        // and no form is refreshed.
                        return;
                    }
                    info = GlobalValues.ZiJinDataINEList[findPosition];
                }
                else
                {
                    info = GlobalValues.ZiJinDataList[findPosition];
                }

                // Ordering guard: a status of zero is never applied, and a reply wins only when
                // its status is strictly greater than the stored one. Example: stored 5, incoming
                // 3 or 5 returns here; incoming 6 passes, and all fields below are overwritten.
                if (info1.status == 0 || info1.status <= info.status)
                {
                    return;
                }
                // The accepted status is stored on the entry itself, so later replies for this
                // account are compared against it.
                info.status = info1.status;
                // Each amount is turned to a string and passed through getFormatMoney with the
                // global money precision, so ZiJinInfo holds display strings rather than numbers.
                var dot = GlobalValues.moneyDotLen;
                info.freezenMoney = GlobalFunctions.getFormatMoney(info1.frozenDeposit.ToString(), dot);
                info.inMoney = GlobalFunctions.getFormatMoney(info1.inMoney.ToString(), dot);
                info.operationMoney = GlobalFunctions.getFormatMoney(info1.fee.ToString(), dot);
                info.outMoney = GlobalFunctions.getFormatMoney(info1.outMoney.ToString(), dot);
                info.prePingYing = GlobalFunctions.getFormatMoney(info1.expiredProfit.ToString(), dot);
                info.promiseMoney = GlobalFunctions.getFormatMoney(info1.deposit.ToString(), dot); //保证金未加手续费
                info.todayAccount = GlobalFunctions.getFormatMoney(info1.money.ToString(), dot);
                info.keepDeposit = GlobalFunctions.getFormatMoney(info1.keepDeposit.ToString(), dot);
                info.unaccountProfit = GlobalFunctions.getFormatMoney(info1.unaccountProfit.ToString(), dot);
                info.unexpiredProfit = GlobalFunctions.getFormatMoney(info1.unexpiredProfit.ToString(), dot);

                info.royalty = GlobalFunctions.getFormatMoney(info1.royalty.ToString(), dot);

                // Refresh pattern used below: a new task sleeps 1000 ms off the calling thread,
                // then main.BeginInvoke queues the update onto the UI thread without waiting, so
                // this handler returns at once. FormIsExist is checked again inside the callback
                // because the form can be closed during the delay.
                if (GlobalFunctions.FormIsExist(1003)) //外盘账户信息
                {
                    var t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1003))
                            {
                                (GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures).updateAccountInfo();
                            }
                        }));
                    });

                    t5.Start();
                }

                #region old

                // Same delayed pattern for form key 1020, which recomputes its maximum order
                // quantity from the updated account data.
                if (GlobalFunctions.FormIsExist(1020)) //外盘账户信息
                {
                    var t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1020))
                            {
                                (GlobalFunctions.getFormByFormKey(1020) as VelnoVik.FormTradeFuturesOld).updateMaxOrderQuantity();
                            }
                        }));
                    });

                    t5.Start();
                }

                #endregion

                #region new

                // Same delayed pattern for form key 1045, again recomputing maximum order
                // quantity.
                if (GlobalFunctions.FormIsExist(1045)) //外盘账户信息
                {
                    var t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1045))
                            {
                                (GlobalFunctions.getFormByFormKey(1045) as VelnoVik.FormTradeFuturesNew).updateMaxOrderQuantity();
                            }
                        }));
                    });

                    t5.Start();
                }

                #endregion

                #region 闪电手

                // Same delayed pattern for form key 1039, which re-runs its order-type check.
                if (GlobalFunctions.FormIsExist(1039)) //外盘账户信息
                {
                    var t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1039))
                            {
                                (GlobalFunctions.getFormByFormKey(1039) as VelnoVik.FormLightningHandOrder).checkOrderType();
                            }
                        }));
                    });

                    t5.Start();
                }

                #endregion

                // A single task serves both money forms. Its delay is 1200 ms rather than 1000 ms,
                // so its callback is normally queued after the trade-form refreshes started above.
                if (GlobalFunctions.FormIsExist(1067) || GlobalFunctions.FormIsExist(1036))
                {
                    var t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1200);
                        main.BeginInvoke(new Action(() =>
                        {
                            //资金申请
                            if (GlobalFunctions.FormIsExist(1036))
                            {
                                var form = (GlobalFunctions.getFormByFormKey(1036) as VelnoVik.FormMoneyApply);
                                // The as cast yields null when the registered form is of another
                                // type; the null check then skips it instead of throwing.
                                if (form != null)
                                {
                                    form.IntoCurrency_SelectedIndexChanged();
                                    form.OutCurrency_SelectedIndexChanged();
                                }
                            }

                            //内盘转账
                            if (GlobalFunctions.FormIsExist(1067))
                            {
                                var form = (GlobalFunctions.getFormByFormKey(1067) as VelnoVik.FormMoneyTransfer);
                                if (form != null)
                                {
                                    form.OutCurrency_SelectedIndexChanged();
                                }
                            }
                        }));
                    });

                    // Each task is started explicitly, since a Task built with new does not run
                    // until Start is called.
                    t5.Start();
                }

                //更新主页面最大可下单手数
                this.main.UpdateTradeWinMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the network receive path continues with the next reply.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the handler above, but for ZiJinDataListFuturesCN only. Its status guard
        /// lives in listCurrStatusFuturesCN, a separate list read with the same index, so that list
        /// must stay the same length and order as ZiJinDataListFuturesCN.
        /// </summary>
        public void doReceivedResponseInfoLastAccountInner(NetInfo obj)
        {
            try
            {
                AccountInfo info1 = new AccountInfo();
                info1.MyReadString(obj.infoT);
                var findPosition = -1;
                ZiJinInfo info = null;
                for (var position = 0; position < GlobalValues.ZiJinDataListFuturesCN.Count; position++)
                {
                    if (GlobalValues.ZiJinDataListFuturesCN[position].accountNo == info1.accountNo)
                    {
                        findPosition = position;
                        break;
                    }
                }
                // An unknown account number ends the call with no update and no refresh.
                if (findPosition == -1)
                {
                    return;
                }

                // Example: stored status 2, incoming 2 is ignored; incoming 4 is applied and 4
                // becomes the new stored value. A status of zero is always ignored.
                if (info1.status == 0 || info1.status <= listCurrStatusFuturesCN[findPosition])
                {
                    return;
                }

                // The status is recorded in the parallel list, not on ZiJinInfo, before the
                // amounts are copied.
                listCurrStatusFuturesCN[findPosition] = info1.status;
                info = GlobalValues.ZiJinDataListFuturesCN[findPosition];
                var dot = GlobalValues.moneyDotLen;
                // Amounts are formatted to the global money precision, exactly as in the handler
                // above.
                info.freezenMoney = GlobalFunctions.getFormatMoney(info1.frozenDeposit.ToString(), dot);
                info.inMoney = GlobalFunctions.getFormatMoney(info1.inMoney.ToString(), dot);
                info.operationMoney = GlobalFunctions.getFormatMoney(info1.fee.ToString(), dot);
                info.outMoney = GlobalFunctions.getFormatMoney(info1.outMoney.ToString(), dot);
                info.prePingYing = GlobalFunctions.getFormatMoney(info1.expiredProfit.ToString(), dot);
                info.promiseMoney = GlobalFunctions.getFormatMoney(info1.deposit.ToString(), dot); //保证金未加手续费
                info.todayAccount = GlobalFunctions.getFormatMoney(info1.money.ToString(), dot);
                info.keepDeposit = GlobalFunctions.getFormatMoney(info1.keepDeposit.ToString(), dot);
                info.unaccountProfit = GlobalFunctions.getFormatMoney(info1.unaccountProfit.ToString(), dot);
                info.unexpiredProfit = GlobalFunctions.getFormatMoney(info1.unexpiredProfit.ToString(), dot);
                info.royalty = GlobalFunctions.getFormatMoney(info1.royalty.ToString(), dot);

                // Delayed UI refresh for form key 1015, with the same sleep, BeginInvoke and
                // re-check pattern as above.
                if (GlobalFunctions.FormIsExist(1015)) //内盘账户信息
                {
                    Task t5 = new Task(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                (GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN).updateAccountInfo();
                            }
                        }));
                    });

                    t5.Start();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, like the other handlers.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     客户端接收响应信息SystemNo
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNo(NetInfo obj)
        {
            // Links a server-assigned system number to the order record created locally, then
            // indexes that record so later replies keyed by exchange and system code can find it.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituo = null;
                // Set only when a record actually received the system number; it gates the index
                // insert at the end.
                var yinyinsunHadOrder = false;//是否INE存储了持仓

                // Local codes that begin with the strategy prefix belong to automatic orders,
                // which are looked up under a composite key.
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))//自动订单
                {
                    // The key is the local code with strategyId appended directly after it.
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        StockInfo info2 = GlobalFunctions.GetStockInfoStrategy(info.code);
                        // For a strategy product whose productType is "D", the parent record
                        // itself takes the system number.
                        if (info2 != null && info2.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            yinyinsunHadOrder = true;
                        }
                        else
                        {
                            // For any other product, the first child in the parent's
                            // WeiTuoDataList with the same code and the same direction (after
                            // getBuySaleByCode conversion) is chosen. weituo now points at that
                            // child, so the index below maps to the child; if no child matches,
                            // nothing is updated.
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                yinyinsunHadOrder = true;
                            }
                        }
                    }
                }
                else
                {
                    // Ordinary orders are found directly by their local code.
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;
                        yinyinsunHadOrder = true;
                    }
                }
                // The index key is exchange code, the split character, then system code. If the
                // key already exists it is left alone, so the first record mapped to a given key
                // stays mapped.
                if(yinyinsunHadOrder && !GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode+GlobalConstants.ExchangeAndContract_SplitChar+ obj.systemCode))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode,weituo);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; a failed lookup leaves the order without a system number.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成期货的信息 6.18（原有的基础上，增加了时间处理，期货的订单变化时间和银行一样，取200+八位成交日期+服务器时间秒数）
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoStockCN(WeiTuoInfo weituo, NetInfo obj)
        {
            // Fills the caller-supplied record from the order reply, overwriting the fields it
            // sets. weituo must be non-null, or the first assignment throws and the exception is
            // logged.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;
                // The contract supplies the price precision and currency; without a contract, dot
                // stays 0, prices are formatted with that value, and the currency fields keep
                // whatever the record already held.
                var cont = GlobalFunctions.getContractInfoStock(info.code);
                // The display name comes from the getStockInfoStockHK lookup; when it returns
                // null, name is left unchanged.
                StockInfo info2 = GlobalFunctions.getStockInfoStockHK(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                if (info2 != null)
                {
                    weituo.name = info2.name;
                }
                weituo.jiaoyisuo_code = info.exchangeCode;

                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCdStockCN(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                // On exchange "SZ", price types "A" and "B" clear the formatted price, so those
                // orders show an empty price.
                if (weituo.jiaoyisuo_code == "SZ")
                {
                    if (info.priceType == "A" || info.priceType == "B")
                    {
                        weituo.tradePrice = "";
                    }
                }
                weituo.tradeNumber = info.orderNumber;

                // isTradeStockCN decides both who is shown as the placing user and, below, whether
                // the trade type comes from FIsRiskOrder or is fixed to market.
                if (GlobalValues.isTradeStockCN)
                {
                    weituo.xiadanUser = info.userId;
                }
                else
                {
                    weituo.xiadanUser = obj.accountNo;
                }

                if (GlobalValues.isTradeStockCN)
                {
                    weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                }
                else
                {
                    weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;

                }
                // Every generated record starts with status TRADE_STATUS_YIQINGQIU and a filled
                // quantity of "0".
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // A null trigger price, as judged by isNull, is replaced by "0" before formatting,
                // so the field is never left empty.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);


                // The fee starts at zero and uses the global money precision, not the contract's
                // dot.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Registered by local code only if absent, so an existing entry for the same code
                // is kept and not replaced by this record.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserted at index 0, which keeps the list newest-first.
                GlobalValues.WeiTuoDataListStockCN.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    
        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成现货的信息 6.18（原有的基础上，增加了时间处理，期货的订单变化时间和银行一样，取200+八位成交日期+服务器时间秒数）
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoSpot(WeiTuoInfo weituo, NetInfo obj)
        {
            // Spot version of the builder. It differs from the others in how it takes the exchange
            // code and in its mapping of open/close codes.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;
                // Only the contract decides precision and currency; dot stays 0 when no contract
                // is found.
                var cont = GlobalFunctions.getContractInfoStock(info.code);
                //依赖于Reload的现货信息
                StockInfo info2 = GlobalFunctions.getStockInfoSpotGold(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                weituo.name = info2.name;
                // The exchange code is taken from the reply envelope, not from the parsed order.
                weituo.jiaoyisuo_code = obj.exchangeCode;

                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCdStockCN(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;

                // Open/close codes "0" to "3" map to the auto, open, close and close-today
                // constants in that order. Example: "2" becomes TRADE_KAIPING_PINGCANG.
                if (info.addReduce == "0")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                }
                else if (info.addReduce == "1")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                }
                else if (info.addReduce == "2")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }

                else if (info.addReduce == "3")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                }
                else
                {
                    // Any other code is stored raw, so the field can hold either a mapped constant
                    // or the original code.
                    weituo.addReduce = info.addReduce;
                }

                // Spot orders always get the market trade type, whatever FIsRiskOrder holds.
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;

                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);


                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // The list is locked while inserting at the head so the insert does not overlap
                // with other code that locks the same list.
                lock (GlobalValues.WeiTuoDataListSpot)
                    GlobalValues.WeiTuoDataListSpot.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成港股（HKG）的信息 7.15（原有的基础上，增加了时间处理，期货的订单变化时间和银行一样，取200+八位成交日期+服务器时间秒数）
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoStockHK(WeiTuoInfo weituo, NetInfo obj)
        {
            // Hong Kong version. The open/close code is kept raw, and a description is derived
            // from it separately.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;

                // OrderTradeType is derived from addReduce, so addReduce must be set first.
                weituo.addReduce = info.addReduce;
                weituo.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(weituo.addReduce);

                // Contract and name come from the Hong Kong lookups; dot stays 0 without a
                // contract.
                var cont = GlobalFunctions.getContractInfoStockHK(info.code);
                StockInfo info2 = GlobalFunctions.getStockInfoStockHK(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    //港股合约的币种
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                weituo.name = info2.name;
                weituo.jiaoyisuo_code = info.exchangeCode;

                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                // Price types "2" and "6" clear the price, so those orders show no price.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                // The trade type is translated from FIsRiskOrder through getTradeTypeNameByCode.
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);


                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserted newest-first under a lock on the Hong Kong order list.
                lock (StockHKEX.WeiTuoDataList)
                    StockHKEX.WeiTuoDataList.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成美股（NASD）的信息 7.16
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoStockAM(WeiTuoInfo weituo, NetInfo obj)
        {
            // US version. It takes the exchange code from the stock record and keeps the raw
            // validity code next to its translation.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;

                weituo.addReduce = info.addReduce;
                weituo.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(weituo.addReduce);

                // The contract comes from the US lookup; the name still comes from
                // getStockInfoStockHK.
                var cont = GlobalFunctions.getContractInfoStockAM(info.code);
                StockInfo info2 = GlobalFunctions.getStockInfoStockHK(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                weituo.name = info2.name;
                // The exchange code is read from the stock record's jiaoyisuo field, not from the
                // order reply.
                weituo.jiaoyisuo_code = info2.jiaoyisuo;

                weituo.buySale = getBuySaleByCode(info.buySale);
                // Order type is mapped through the US mapping; no price type blanks the price
                // here.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // ValidDateValue keeps the raw validity code, while validDate holds the translated
                // text.
                weituo.ValidDateValue = info.validDate;
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                //7.22日修改提示：dicLocal在生成信息提交服务单即TrySend，如果收到服务单回应前，接收到成交推送，导致取不到处理的对象
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserted newest-first under a lock on the US order list.
                lock (StockNASD.WeiTuoDataList)
                    StockNASD.WeiTuoDataList.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成韩股（KRX）的信息 7.26
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoStockKRX(WeiTuoInfo weituo, NetInfo obj)
        {
            // Korean version. Apart from using the Korean contract lookup and its own order list,
            // it matches the Hong Kong builder, including the Hong Kong order-type mapping.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;
                var cont = GlobalFunctions.getContractInfoStockKRX(info.code);
                StockInfo info2 = GlobalFunctions.getStockInfoStockHK(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                weituo.name = info2.name;
                weituo.jiaoyisuo_code = info.exchangeCode;

                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                // As in the Hong Kong builder, price types "2" and "6" clear the displayed price.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);


                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserted newest-first under a lock on the Korean order list.
                lock (StockKRX.WeiTuoDataList)
                    StockKRX.WeiTuoDataList.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     根据返回来的订单信息，生成委托信息 ,只生成新加坡期权（SGXQ）的信息 7.27
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void generateWeiTuoInfoByOrderInfoStockSGXQ(WeiTuoInfo weituo, NetInfo obj)
        {
            // Singapore version. It matches the Korean builder except for its own contract lookup,
            // order-type mapping and order list.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = info.code;

                var cont = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                StockInfo info2 = GlobalFunctions.getStockInfoStockHK(info.code);
                var dot = 0;
                if (cont != null)
                {
                    dot = GlobalFunctions.getMoneyDotLength(cont, 0);
                    weituo.currencyName = cont.FCurrencyNo;
                    weituo.currencyNo = cont.FCurrencyNo;
                }

                weituo.name = info2.name;
                weituo.jiaoyisuo_code = info.exchangeCode;

                weituo.buySale = getBuySaleByCode(info.buySale);
                // Order type is translated with the Singapore mapping; the price clearing below
                // reuses the "2" and "6" rule.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockSGXQ(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dot);
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(
                    GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dot);


                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Registered by local code only if absent, the same as in the other builders.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserted newest-first under a lock on the Singapore order list.
                lock (StockSGXQ.WeiTuoDataList)
                    StockSGXQ.WeiTuoDataList.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
