/*
 * Turns decoded order payloads into WeiTuoInfo order rows for stock, international futures and
 * China futures, then, once a response arrives, stamps the exchange's system number onto the
 * matching row. Each generate method parses obj.infoT into an OrderInfo and fills the caller's
 * weituo from the payload and the NetInfo envelope. It then registers the row in
 * GlobalValues.weituoDataDicLocal under obj.localSystemCode and inserts it at the head of a
 * market-specific list, holding a lock on that list. The response handlers find a row by local
 * number, or for strategy orders by local number plus strategy id. They set systemNo and index the
 * row in weituoDataDicSystemNo under an exchange-plus-system-number key. Every method catches and
 * only logs exceptions, so a failure part-way leaves the caller's object partly filled and
 * unregistered.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;
using BaseLib;

using System.Linq;
using BaseLib.Bean;
using BaseLib.bean;
using DevExpress.XtraTab.ViewInfo;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace IxviVel
{
    public partial class FrontServerLogic
    {


        /// <summary>
        /// 现货
        /// 根据HashMap数据、返回数据 生成委托数据
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
        public void GenerateWeiTuoInfoByOrderInfoStock(WeiTuoInfo weituo, NetInfo obj)
        {
            // Any exception, such as a parse failure in MyReadString or a missing exchange entry
            // in TradeDataManager, is only logged, and the caller's weituo keeps whatever fields
            // were set before it.
            try
            {
                // The order details come from the serialized payload in obj.infoT, while the
                // identity fields just below (local number, account, client) come from the NetInfo
                // envelope itself.
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // The contract is looked up with the envelope's obj.exchangeCode, but the display
                // name comes from the HK stock table by code alone, and the later list routing
                // uses the payload's info.exchangeCode.
                var contractInfo = GlobalFunctions.GetContractInfo(obj.exchangeCode, info.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);

                // Stays 0 when no contract is found, so prices are then formatted with a decimal
                // length of 0 and the currency fields are left as the caller supplied them.
                int moneyDotLen = 0;

                if (contractInfo != null)
                {
                    moneyDotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }

                // stockInfo may be null, in which case the row gets a null name rather than an
                // exception.
                weituo.name = stockInfo?.name;
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockSGXQ(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLen);

                // The price is formatted first and then blanked for price types "2" and "6", so
                // those rows show an empty price column whatever the payload carried.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }

                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                // An empty trigger price is replaced by "0" before formatting, so the column
                // always holds a formatted number at the contract's decimal length.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneyDotLen);
                // Commission starts at zero, formatted with the global decimal length rather than
                // the contract's.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Only the first object registered under a local number is kept in the dictionary;
                // the list insert below runs either way.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The list object itself is the lock, so concurrent handlers cannot interleave
                // inserts. Inserting at index 0 keeps the newest order first.
                lock (TradeDataManager.Instance[info.exchangeCode].WeiTuoDataList)
                {
                    TradeDataManager.Instance[info.exchangeCode].WeiTuoDataList.Insert(0, weituo);

                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 商品
        /// 根据HashMap数据、返回数据 生成委托数据
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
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
                // Only this futures path copies the strategy id onto the row.
                weituo.strategyId = info.strategyId;
                // Both the contract and the futures stock info are looked up by the payload's code
                // and exchange, not by the envelope's exchange.
                var contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);

                int moneyDotLen = 0;

                if (contractInfo != null)
                {
                    moneyDotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                    // The display currency comes from the futures stock info, which may be null,
                    // while the currency number comes from the contract.
                    weituo.currencyName = stockInfo?.currencyNo;
                    weituo.currencyNo = contractInfo.CommodityFCurrencyNo;
                }
                else
                {
                    // Without a contract the method returns before registering or listing
                    // anything, so the order does not appear in any table. The stock and
                    // China-futures paths continue instead.
                    return;
                }

                weituo.name = stockInfo?.name;
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;

                // The price is set only for price types "1" and "3". For any other type,
                // tradePrice keeps whatever value the caller's object already held.
                if (weituo.priceType == "1" || weituo.priceType == "3")
                {
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLen);
                }

                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                // MaxShow and MinQty are carried over only in this international-futures path.
                weituo.MaxShow = info.MaxShow;
                weituo.MinQty = info.MinQty;
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneyDotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);


                // For inner futures or IsFuturesCNOut exchanges, the open/close flag is
                // normalized. A numeric code is turned into its name; otherwise the value is taken
                // as a name.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
                {

                    if (GlobalFunctions.IsInteger(info.addReduce))
                    {
                        weituo.addReduce = GlobalFunctions.getAddReduceByCode(info.addReduce);
                    }
                    else
                    {
                        weituo.addReduce = info.addReduce;
                    }
                    // setKaiPingByWeiTuoInfo receives the whole filled weituo, so every field
                    // above, including the provisional addReduce, must be set before this call.
                    weituo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weituo);
                    // The possibly adjusted name is converted back to a code and written into
                    // info. infoT is then re-serialized, so later users of the same NetInfo see
                    // the adjusted flag rather than the one received.
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    obj.infoT = info.MyToString();
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // IsFuturesCNOut orders go to WeiTuoDataListIne and all others to WeiTuoDataList.
                // Each branch locks only the list it inserts into.
                if (ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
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
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 商品(中国)
        /// 根据HashMap数据、返回数据 生成委托数据
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="obj"></param>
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

                // Unlike the international path, a missing contract does not stop processing: the
                // row is still built with a decimal length of 0 and no currency.
                var contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);

                int moneyDotLen = 0;

                if (contractInfo != null)
                {
                    moneyDotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyNo = contractInfo.CommodityFCurrencyNo;
                    weituo.currencyName = stockInfo?.currencyNo;
                }

                weituo.name = stockInfo?.name;
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                // The price is formatted for every price type here, with no blanking by price
                // type.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLen);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, moneyDotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Status and filled quantity are set after the other fields; they start as
                // requested and "0", as in the other generate methods.
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";

                // Same open/close normalization and re-serialization of obj.infoT as in the
                // international futures path.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(weituo.jiaoyisuo_code))
                {

                    if (GlobalFunctions.IsInteger(info.addReduce))
                    {
                        weituo.addReduce = GlobalFunctions.getAddReduceByCode(info.addReduce);
                    }
                    else
                    {
                        weituo.addReduce = info.addReduce;
                    }
                    weituo.addReduce = GlobalFunctions.setKaiPingByWeiTuoInfo(weituo);
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    obj.infoT = info.MyToString();
                }

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // IsFuturesCNOut orders share WeiTuoDataListIne with the international path; the
                // remaining China futures go to WeiTuoDataListFuturesCN.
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
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



        /// <summary>
        /// 商品中国接收响应后，为本地委托数据赋上系统返回号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockCN(NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool isGetWeituo = false;
                // Strategy orders are stored under the local number followed by the strategy id,
                // so that concatenation is the lookup key. Other orders use the local number
                // alone.
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        // The product type is read from the HK stock table by code. Type "D"
                        // stamps the strategy row itself; any other type or an unknown code stamps
                        // a child leg instead.
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            isGetWeituo = true;
                        }
                        else
                        {
                            // weituo is replaced by the first child in the strategy's
                            // WeiTuoDataList with the same code and buy/sell name. If none matches
                            // it becomes null and nothing is stamped or indexed.
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == GlobalFunctions.getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                isGetWeituo = true;
                            }
                        }
                    }
                }
                else
                {
                    // Non-strategy orders are found directly by the envelope's local number, which
                    // is the same key the generate methods use for weituoDataDicLocal.
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituo != null)
                    {
                        weituo.systemNo = obj.systemCode;
                        isGetWeituo = true;
                    }
                }

                // The index key joins the exchange code and the system number with
                // ExchangeAndContract_SplitChar. An existing entry for that key is never replaced,
                // so the first row stamped with a system number stays indexed.
                if (isGetWeituo)
                {
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 现货 接收响应后，为本地委托数据赋上系统返回号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoSpot(NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool isGetWeituo = false;
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        // Same strategy matching as the other handlers, but the product type is
                        // read from the spot gold table.
                        var stockInfo = GlobalFunctions.getStockInfoSpotGold(info.code);
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            isGetWeituo = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == GlobalFunctions.getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                isGetWeituo = true;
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
                        isGetWeituo = true;
                    }
                }

                if (isGetWeituo)
                {
                    // Only the part of the exchange code before the first underscore is used in
                    // the key, for example "ABC_1" gives "ABC". A code with no underscore is used
                    // whole.
                    string exchangeCode = obj.exchangeCode.Split('_')[0];
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }





        /// <summary>
        /// 港股接收响应后，为本地委托数据赋上系统返回号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockHK(NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool isGetWeituo = false;

                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        // Strategy rows and legs keep their current status here; only the
                        // plain-order branch below changes status and colour.
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            isGetWeituo = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == GlobalFunctions.getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                isGetWeituo = true;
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
                        //港股刷新委托界面状态到待送出，其他港股的这时是送出未成交
                        weituo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        // The cell colour is recomputed from the new status, with nvl applied
                        // first, so the grid shows the colour for the pending-send state.
                        weituo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituo.status));
                        isGetWeituo = true;
                    }
                }

                if (isGetWeituo)
                {
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 沪港接收响应后，为本地委托数据赋上系统返回号
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockAM(NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo weituo = null;
                bool isGetWeituo = false;

                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituo != null)
                    {
                        // The product type is again read from the HK stock table by code, and the
                        // same "D" versus child-leg rule decides which row gets the system number.
                        var stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituo.systemNo = obj.systemCode;
                            isGetWeituo = true;
                        }
                        else
                        {
                            weituo = weituo.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == GlobalFunctions.getBuySaleByCode(info.buySale));
                            if (weituo != null)
                            {
                                weituo.systemNo = obj.systemCode;
                                isGetWeituo = true;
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
                        //港股刷新委托界面状态到待送出，其他港股的这时是送出未成交
                        weituo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        // As in the HK handler, only plain orders move to the pending-send status
                        // and get a recomputed colour.
                        weituo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituo.status));
                        isGetWeituo = true;
                    }
                }

                // Registration and the duplicate check are combined into one condition; the key
                // format and the first-entry-wins rule are the same as in the other handlers.
                if (isGetWeituo && !GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituo);
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 根据yingsunResponse更新yingsunSet界面上的对象属性
        /// </summary>
        /// <param name="yingsunset"></param>
        /// <param name="info"></param>
        private void updateYingsunsetInfoByYingSunResponseInfo(YingSunSetInfo yingsunset, YingSunResponseInfo info)
        {
            try
            {
                // Only the status is changed, converted from the response's code to its display
                // name.
                yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                String msg = GlobalFunctions.getTxtByKey("Msg_Content_100396");
                // The delegate passed to main.Invoke has an empty body, so this call changes
                // nothing further on the object.
                main.Invoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                // A failure in the lookup or in Invoke is logged and swallowed; any status already
                // assigned stays in place.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
