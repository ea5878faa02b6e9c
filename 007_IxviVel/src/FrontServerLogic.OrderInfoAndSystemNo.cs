/*
 * Builds order rows (WeiTuoInfo) from a client's serialized order, then links each row to the
 * system number the exchange returns. The three generate methods parse NetInfo.infoT into an
 * OrderInfo and fill the passed row. They register the row in weituoDataDicLocal under the local
 * system code and insert it at the head of a per-market list under a lock. The doReceived methods
 * find that row again by local number and stamp the system number on it. They then index it in
 * weituoDataDicSystemNo, so a row must be generated before its response arrives or the lookup
 * finds nothing and no index entry is added. Every method catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using CommonClassLib;
using SystemLogin;
using BaseLib;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using CommonFunction;
using JSDGoldLib;
using JSDGM;
using BaseLib.Bean;
using BaseLib.bean;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 生成委托info
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void GenerateWeiTuoInfoByOrderInfoStock(WeiTuoInfo weituo, NetInfo obj)
        {
            // Any exception is logged below and not rethrown, so a failure midway leaves weituo
            // partly filled and possibly not yet registered or listed.
            try
            {
                OrderInfo info = new OrderInfo();
                // Order fields come from the parsed body, while localNo, accountNo and userId come
                // from the NetInfo envelope.
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;
                // Either lookup may return null. With no contract, moneydotLen stays 0, so prices
                // are formatted with zero decimals and the currency fields are left as the caller
                // set them.
                ContractStockHK contract = GlobalFunctions.GetContractInfo(obj.exchangeCode, info.code);
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                int moneydotLen = 0;
                if (contract != null)
                {
                    moneydotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                    // On this stock path both currencyName and currencyNo take the contract's
                    // FCurrencyNo; the futures paths take the name from the stock info instead.
                    weituo.currencyName = contract.FCurrencyNo;
                    weituo.currencyNo = contract.FCurrencyNo;
                }
                if (stock != null)
                {
                    weituo.name = stock.name;
                }
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                // Stock order types use a different mapping from the futures paths, which call
                // getOrderTypeByCd.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockSGXQ(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneydotLen);
                // The price is formatted first and then blanked to an empty string for price types
                // "2" and "6", so for those types the formatted value is discarded.
                if(weituo.priceType == "2" || weituo.priceType =="6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                // A new row starts in the TRADE_STATUS_YIQINGQIU state with a filled quantity of
                // "0".
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // A trigger price that isNull reports is replaced by "0" before formatting, so the
                // column always holds a number formatted to the contract's decimals.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneydotLen);
                // The fee is formatted with the global moneyDotLen, not the contract's decimals.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // If the local number is already registered, the existing object is kept and this
                // row is not registered, though it is still inserted into the list below.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The lock is taken on the exchange's list object itself, so every other reader or
                // writer of that list must lock the same object. Inserting at index 0 keeps the
                // newest order first.
                lock (TradeDataManager.Instance[(info.exchangeCode)].WeiTuoDataList)
                {
                    TradeDataManager.Instance[(info.exchangeCode)].WeiTuoDataList.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                // The caller gets no signal of failure; only the log records it.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Futures variant of the stock method. It also copies strategyId, MaxShow and MinQty, can
        /// rewrite the open/close flag inside obj.infoT, and routes the row to one of two global
        /// lists.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoFutures(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;
                weituo.strategyId = info.strategyId;
                // Without a contract the method returns early, so the row is neither registered
                // nor listed.
                UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);
                int moneyDotLen = 0;
                if (contract != null)
                {
                    moneyDotLen = GlobalFunctions.getMoneyDotLength(contract);
                    // currencyName is null when no stock info was found, because of the
                    // null-conditional access; currencyNo always comes from the contract.
                    weituo.currencyName = stock?.currencyNo;
                    weituo.currencyNo = contract.CommodityFCurrencyNo;
                }
                else
                {
                    // The return happens inside the try, after only the identity fields and
                    // strategyId have been set on weituo.
                    return;
                }
                weituo.name = stock?.name;
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                //limit 限价 ,market 市价
                if (weituo.priceType == "1"//限价单
                    || weituo.priceType == "3"//VWAP报单
                      )
                {
                    // Only price types "1" and "3" reach this line. For any other type tradePrice
                    // is not assigned here and keeps whatever value the caller's object already
                    // had.
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLen);
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                // This path uses GlobalFunctions.getValidateByCode, while the stock path calls
                // this class's own getValidateByCode.
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.MaxShow = info.MaxShow;
                weituo.MinQty = info.MinQty;
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneyDotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                //上期所 开平转换 国际期货转换
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
                {
                    // addReduce may arrive either as a numeric code or as a name. A numeric code
                    // is turned into its name; anything else is taken as it stands, so
                    // weituo.addReduce always holds a name before the next step.
                    if (GlobalFunctions.IsInteger(info.addReduce))
                    {
                        weituo.addReduce = GlobalFunctions.getAddReduceByCode(info.addReduce);
                    }
                    else
                    {
                        weituo.addReduce = info.addReduce;
                    }
                    // setKaiPingByWeiTuoInfo receives the row filled so far and returns the
                    // open/close name that replaces the current one.
                    weituo.addReduce = main.frontServerObj.setKaiPingByWeiTuoInfo(weituo);
                    // The adjusted name is converted back to a code and reserialized into
                    // obj.infoT, so the message that continues through the caller carries the
                    // adjusted flag, not the original one.
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    obj.infoT = info.MyToString();
                }
                // As in the stock path, a duplicate local number keeps the earlier registered
                // object.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // Exchanges that IsFuturesCNOut accepts go to WeiTuoDataListIne and all others to
                // WeiTuoDataList. Each list is locked on itself, and the log line is written while
                // the lock is held.
                if (ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))//上海能源
                {
                    lock (GlobalValues.WeiTuoDataListIne)
                    {
                        GlobalValues.WeiTuoDataListIne.Insert(0, weituo);
                        GlobalFunctions.logOperation("上海能源委托数据插入 本地号:" + weituo.localNo);
                    }
                }
                else
                {
                    lock (GlobalValues.WeiTuoDataList)
                    {
                        GlobalValues.WeiTuoDataList.Insert(0, weituo);
                        GlobalFunctions.logOperation("国际期货委托数据插入 本地号:" + weituo.localNo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Domestic futures variant. Unlike the international one, it carries on when no contract
        /// is found (prices then use 0 decimals) and always formats the order price. It copies no
        /// strategyId, MaxShow or MinQty, and sends non-FuturesCNOut rows to
        /// WeiTuoDataListFuturesCN.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoFuturesCN(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;
                UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);
                int moneydotLen = 0;
                if (contract != null)
                {
                    moneydotLen = GlobalFunctions.getMoneyDotLength(contract);
                    weituo.currencyNo = contract.CommodityFCurrencyNo;
                    weituo.currencyName = stock?.currencyNo;
                }
                if (stock != null)
                {
                    weituo.name = stock.name;
                }
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                // The price is formatted for every price type here, with no check on priceType.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneydotLen);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneydotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                //上期所 开平转换 国际期货转换
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
                {
                    // Same code-to-name conversion as the international path; the result is
                    // adjusted by setKaiPingByWeiTuoInfo and written back into obj.infoT.
                    if (GlobalFunctions.IsInteger(info.addReduce))
                    {
                        weituo.addReduce = GlobalFunctions.getAddReduceByCode(info.addReduce);
                    }
                    else
                    {
                        weituo.addReduce = info.addReduce;
                    }
                    weituo.addReduce = main.frontServerObj.setKaiPingByWeiTuoInfo(weituo);
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    obj.infoT = info.MyToString();
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // FuturesCNOut rows share WeiTuoDataListIne with the international path, so both
                // methods insert into that list under the same lock.
                if (ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
                {
                    lock (GlobalValues.WeiTuoDataListIne)
                    {
                        GlobalValues.WeiTuoDataListIne.Insert(0, weituo);
                        GlobalFunctions.logOperation("上海能源FuturesCNOut委托数据插入 本地号:" + weituo.localNo);
                    }
                }
                else
                {
                    lock (GlobalValues.WeiTuoDataListFuturesCN)
                    {
                        GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weituo);
                        GlobalFunctions.logOperation("FuturesCN委托数据插入 本地号:" + weituo.localNo);
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A股 报单回执私有流设置系统前置号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockCN(NetInfo obj)
        {
            // Links an A-share order response to its row. Strategy orders and plain orders are
            // found by different keys, and the system-number index is added only when a row was
            // actually stamped.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool flag = false;
                // For local numbers with the strategy prefix, the lookup key is the local number
                // with strategyId appended, with no separator; for example, local number "X" and
                // strategy id "7" give the key "X7".
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                        // When the product type is "D", the found row itself receives the system
                        // number. Otherwise it is searched below.
                        if (stock != null && stock.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            flag = true;
                        }
                        else
                        {
                            // The first entry in the found row's WeiTuoDataList with the same code
                            // and the same buy/sell value (converted as at generation) replaces
                            // weituo. Only that entry is stamped, and if none matches, flag stays
                            // false and nothing is indexed.
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    // A plain order is found by its local number alone. Only systemNo is set; its
                    // status is left unchanged here.
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;
                        flag = true;
                    }
                }
                if (flag)
                {
                    // The key is the exchange code, the split character and the system number. The
                    // first row registered under a key stays, and later responses with the same
                    // key do not replace it.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles the response the same way as the A-share method. For a plain order it also moves
        /// the status to TRADE_STATUS_DAISONGCHU and recolours the row.
        /// </summary>
        public void doReceivedResponseInfoSystemNoStockAM(NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool flag = false;
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                        if (stock != null && stock.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            flag = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;
                        weituo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        // The colour is taken from the status just set, so these two lines must
                        // stay in this order.
                        weituo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituo.status));
                        flag = true;
                    }
                }
                if (flag)
                {
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股 报单回执私有流设置系统前置号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockHK(NetInfo obj)
        {
            // Same flow as the method above: strategy orders only get the system number, while
            // plain orders also get the TRADE_STATUS_DAISONGCHU status and its colour.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool flag = false;
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                        if (stock != null && stock.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            flag = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;
                        // The status is set before getStatusColor reads it, so the row's colour
                        // matches the new status.
                        weituo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        weituo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituo.status));
                        flag = true;
                    }
                }
                if (flag)
                {
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 现货 报单回执私有流设置系统前置号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoSpot(NetInfo obj)
        {
            // Same flow as the A-share method, except that the product type is read from
            // getStockInfoSpotGold and the index key uses a shortened exchange code.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool flag = false;
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        // Only product type "D" stamps the strategy row itself; any other type, or
                        // missing stock info, falls through to the search of its WeiTuoDataList.
                        StockInfo stock = GlobalFunctions.getStockInfoSpotGold(info.code);
                        if (stock != null && stock.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;

                            flag = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;

                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;

                        flag = true;
                    }
                }
                if (flag)
                {
                    // Only the part of the exchange code before the first '_' is used in the key.
                    // For example, "AB_2" becomes "AB", and a code without '_' is used whole.
                    string splitEcCode = obj.exchangeCode.Split('_')[0];
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(splitEcCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(splitEcCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据私有流响应更新止盈止损信息
        /// </summary>
        /// <param name="yingsunset"></param>
        /// <param name="info"></param>
        private void updateYingsunsetInfoByYingSunResponseInfo(YingSunSetInfo yingsunset, YingSunResponseInfo info)
        {
            try
            {
                // The status code in the response is turned into its display name and stored on
                // the passed setting, which is changed in place; nothing is returned.
                yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                String msg_title = GlobalFunctions.getTxtByKey("Msg_Content_100396", null);
                main.Invoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                // As elsewhere, a failure is only logged, and the setting keeps whatever status it
                // had before the failing step.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
