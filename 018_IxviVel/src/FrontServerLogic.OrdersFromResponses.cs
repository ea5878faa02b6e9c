/*
 * Turns order responses from the server into WeiTuoInfo order records, and keeps the shared
 * working-order list GlobalValues.GuaDanDataListFuturesCN in step with each order update. The four
 * generateWeituoInfo... builders share one field-mapping pattern and differ only in where a few
 * fields come from and in which price types blank the order price.
 * updateGuaDanDataInnerByWeituoInfo looks an update up by orderNo, then adds, refreshes or removes
 * the matching GuaDanInfo, converting through changeWeiTuoToGuaDan when the order is new. Open
 * FormDragOrder windows are told how much volume to add or reduce. Lookups on the shared list
 * happen under a lock, while adds and removes go through main.Invoke.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Keeps one working-order entry per orderNo. An untracked order is added unless its status
        /// is one of the five listed statuses. A tracked order is refreshed while its status is
        /// outside that set, and removed once it reaches one. Each path also pushes a volume change
        /// to every FormDragOrder when form 1009 exists.
        /// </summary>
        public void updateGuaDanDataInnerByWeituoInfo(WeiTuoInfo info)
        {
            try
            {
                // Without an orderNo there is no key to match on, so the update is ignored.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                GuaDanInfo guadanInfo = null;
                // The lock covers only the lookup. The Add and Remove below are marshalled through
                // main.Invoke instead of running inside this block.
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    // Takes the first entry whose orderNo equals the update's orderNo, or null
                    // when none matches.
                    guadanInfo = GlobalValues.GuaDanDataListFuturesCN.FirstOrDefault((item) => { return item.orderNo.Equals(info.orderNo); });
                }
                // New-order path: the order is not yet tracked, and its status is none of
                // TRADE_STATUS_WANQUAN, TRADE_STATUS_YICHEDAN, TRADE_STATUS_YICHEYUDAN,
                // TRADE_STATUS_ZHILING_FAIL or TRADE_STATUS_ZIJIN_LESS.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN 
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // Builds a separate GuaDanInfo from the update, with restNumber set to
                    // tradeNumber minus okNumber.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // The Add runs through main.Invoke, the same way the Remove further down does,
                    // rather than on the calling thread.
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.GuaDanDataListFuturesCN.Add(newGuadanInfo);
                    }));
                    // Drag-order windows receive the order's full tradeNumber as an "Add" at its
                    // tradePrice, under the buy/sale value from getBuySaleByName.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (var entry in GlobalValues.NeedMarketFormList)
                        {
                            if (entry.Value is FormDragOrder)
                            {
                                (entry.Value as FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                            }
                        }
                    }
                }
                else
                {
                    // This branch is reached when the order is already tracked or its status is in
                    // the listed set. When the status is outside the set, the first branch has
                    // already handled the untracked case, so guadanInfo is non-null here.
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // Copies the latest status, fill data, prices and fee onto the tracked
                        // entry in place, so the entry already in the list shows the new values.
                        guadanInfo.status = info.status;
                        guadanInfo.okAdvPrice = info.okAdvPrice;
                        guadanInfo.okNumber = info.okNumber;
                        guadanInfo.tradePrice = info.tradePrice;
                        guadanInfo.triggerPrice = info.triggerPrice;
                        // Computed before restNumber is overwritten, so it uses the old rest: old
                        // rest minus (tradeNumber minus okNumber), which is old rest minus new
                        // rest. Example: old rest 10, tradeNumber 10, okNumber 3 gives 10 − 10 + 3
                        // = 3, and the new rest becomes 7.
                        int newRestNumberInt = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);

                        guadanInfo.tradeNumber = info.tradeNumber;
                        guadanInfo.responseInfo = info.responseInfo;
                        // The new rest is the order quantity minus the filled quantity, with both
                        // parsed through PaseInt.
                        guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        guadanInfo.shouxufei = info.shouxufei;

                        // Drag-order windows are told to "Reduce" by only the drop in rest
                        // computed above, not by the whole remaining quantity.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (var entry in GlobalValues.NeedMarketFormList)
                            {
                                if (entry.Value is FormDragOrder)
                                {
                                    (entry.Value as FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), newRestNumberInt);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The order has one of the listed statuses but was never tracked, so there
                        // is nothing to remove or reduce.
                        if (guadanInfo == null)
                        {
                            return;
                        }
                        // The tracked order is leaving the list, so windows reduce by its whole
                        // stored restNumber, which is the rest from the last refresh.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (var entry in GlobalValues.NeedMarketFormList)
                            {
                                if (entry.Value is FormDragOrder)
                                {
                                    (entry.Value as FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                }
                            }
                        }
                        // Removal happens after the windows are notified, on the thread behind
                        // main, matching the Add path.
                        main.Invoke(new Action(() => { GlobalValues.GuaDanDataListFuturesCN.Remove(guadanInfo); }));
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure inside this method is logged and swallowed, so the caller never
                // sees an exception from it.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Copies every order field from a WeiTuoInfo into a new GuaDanInfo. The one exception is
        /// restNumber, which is derived rather than copied. On any exception it logs the error and
        /// returns a blank GuaDanInfo instead of throwing.
        /// </summary>
        private GuaDanInfo changeWeiTuoToGuaDan(WeiTuoInfo weituo)
        {
            try
            {
                // restNumber is tradeNumber minus okNumber after PaseInt. For example, "5" ordered
                // with "2" filled gives "3".
                GuaDanInfo info = new GuaDanInfo()
                {
                    accountNo = weituo.accountNo,
                    addReduce = weituo.addReduce,
                    currencyNo = weituo.currencyNo,
                    currencyName = weituo.currencyName,
                    buySale = weituo.buySale,
                    code = weituo.code,
                    name = weituo.name,
                    code2 = weituo.code2,
                    date = weituo.date,
                    localNo = weituo.localNo,
                    menberNo = weituo.menberNo,
                    responseInfo = weituo.responseInfo,
                    stopAddPrice = weituo.stopAddPrice,
                    stopReducePrice = weituo.stopReducePrice,
                    submitTime = weituo.submitTime,
                    systemNo = weituo.systemNo,
                    toubao = weituo.toubao,
                    tradeAccountNo = weituo.tradeAccountNo,
                    jiaoyisuo_code = weituo.jiaoyisuo_code,
                    validDate = weituo.validDate,
                    xiadanUser = weituo.xiadanUser,
                    xiweiNo = weituo.xiweiNo,
                    MaxShow = weituo.MaxShow,
                    MinQty = weituo.MinQty,
                    okAdvPrice = weituo.okAdvPrice,
                    okNumber = weituo.okNumber,
                    orderNo = weituo.orderNo,
                    orderType = weituo.orderType,
                    priceType = weituo.priceType,
                    reduceType = weituo.reduceType,
                    status = weituo.status,
                    time = weituo.time,
                    tradeNumber = weituo.tradeNumber,
                    tradePrice = weituo.tradePrice,
                    tradeType = weituo.tradeType,
                    triggerCondition = weituo.triggerCondition,
                    triggerMethod = weituo.triggerMethod,
                    triggerPrice = weituo.triggerPrice,
                    branchCd = weituo.branchCd,
                    conditionPrice = weituo.conditionPrice,
                    conditionType = weituo.conditionType,
                    errorCd = weituo.errorCd,
                    fillType = weituo.fillType,
                    ipAddress = weituo.ipAddress,
                    numbers = weituo.numbers,
                    originalPrice = weituo.originalPrice,
                    userId = weituo.userId,
                    restNumber = (GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber)).ToString(),

                    yingsunNo = weituo.yingsunNo,
                    strategyId = weituo.strategyId,
                    shouxufei = weituo.shouxufei
                };
                return info;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new GuaDanInfo();
            }
        }

        /// <summary>
        /// Builds the order record for a newly accepted order in the StockHK variant. It maps
        /// response fields, fills fills and fees with formatted zeros, and stamps the record with
        /// the accepted response and queued status. Prices use dotLength decimals and the fee uses
        /// GlobalValues.moneyDotLen. Any exception yields a blank WeiTuoInfo.
        /// </summary>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockHK(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            WeiTuoInfo weituoInfo = new WeiTuoInfo();
            try
            {
                weituoInfo.localNo = responseInfo.localNo;
                // Runs before any other mapping, so the tracked maximum local number is updated
                // even if a later step throws.
                updateMaxLocalNo(weituoInfo.localNo);
                weituoInfo.code = responseInfo.code;
                weituoInfo.jiaoyisuo_code = responseInfo.exchangeCode;
                // The buy/sale code is turned into its display value first, because the font
                // colour on the next line is derived from that value, not from the raw code.
                weituoInfo.buySale = getBuySaleByCode(responseInfo.buySale);
                weituoInfo.orderNo = responseInfo.orderNo;
                weituoInfo.systemNo = responseInfo.systemNo;
                weituoInfo.accountNo = responseInfo.accountNo;
                weituoInfo.strategyId = responseInfo.strategyId;

                weituoInfo.cellFontColor2 = getBuySaleFontColor(weituoInfo.buySale);

                weituoInfo.tradeNumber = responseInfo.orderNumber;
                weituoInfo.tradePrice = responseInfo.orderPrice;
                // The trigger price is formatted to dotLength decimals. When formatting yields
                // nothing, the second line substitutes a formatted "0", so the field is never left
                // empty.
                weituoInfo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                weituoInfo.triggerPrice = GlobalFunctions.isNull(weituoInfo.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : weituoInfo.triggerPrice;

                weituoInfo.priceType = responseInfo.priceType;
                // The order type is derived from the price type using the StockHK-specific lookup.
                weituoInfo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(weituoInfo.priceType);
                // For price types "2" and "6" the order price is cleared. The contract block below
                // then formats whatever tradePrice holds, including the cleared value.
                if (weituoInfo.priceType == "2" || weituoInfo.priceType == "6")
                {
                    weituoInfo.tradePrice = "";
                }

                // A fresh order starts with nothing filled. The fill price is zero at the price
                // precision, and the fee is zero at GlobalValues.moneyDotLen precision.
                weituoInfo.okNumber = "0";
                weituoInfo.ActOkAdvPrice = "0";
                weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituoInfo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Name, currency and price formatting depend on contract data. When heyueInfo is
                // null these fields keep their defaults and tradePrice stays unformatted.
                if (heyueInfo != null)
                {
                    weituoInfo.name = heyueInfo.FCommodityName;
                    weituoInfo.currencyNo = heyueInfo.FCurrencyNo;
                    weituoInfo.currencyName = heyueInfo.FCurrencyName;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(weituoInfo.tradePrice, dotLength);
                }

                weituoInfo.stopAddPrice = "0";
                weituoInfo.stopReducePrice = "0";
                weituoInfo.code2 = "";
                weituoInfo.reduceType = "";
                // Stop prices, secondary code, reduce type and the trigger method/condition get
                // fixed placeholder values, the literal "无" for the last two.
                weituoInfo.triggerMethod = "无";
                weituoInfo.triggerCondition = "无";
                // In this StockHK builder userId comes from the response. The AM, CN and futures
                // builders take it from obj.todayCanUse instead.
                weituoInfo.userId = responseInfo.userId;

                weituoInfo.xiadanUser = obj.todayCanUse;
                weituoInfo.chedanUser = "";
                weituoInfo.chedanTime = "";

                // Every record built here starts as a successful response in
                // TRADE_STATUS_YIPAIDUI. The status cell colour is computed from that status.
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                weituoInfo.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                weituoInfo.validDate = getValidateByCode(responseInfo.validDate);
                weituoInfo.date = responseInfo.orderDate;
                weituoInfo.time = responseInfo.orderTime;

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // The partially filled record is discarded and an empty WeiTuoInfo is returned in
                // its place.
                return new WeiTuoInfo();
            }
            return weituoInfo;
        }

        /// <summary>
        /// StockAM variant of the same builder, with three differences: the exchange code comes
        /// from obj rather than the response, the order price is cleared for price types "2" and
        /// "4", and the order type uses the StockAM lookup.
        /// </summary>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockAM(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            WeiTuoInfo weituoInfo = new WeiTuoInfo();
            try
            {
                weituoInfo.localNo = responseInfo.localNo;
                updateMaxLocalNo(weituoInfo.localNo);
                weituoInfo.code = responseInfo.code;
                // Unlike the other builders, the exchange code comes from the NetInfo envelope.
                weituoInfo.jiaoyisuo_code = obj.exchangeCode;
                weituoInfo.buySale = getBuySaleByCode(responseInfo.buySale);
                weituoInfo.orderNo = responseInfo.orderNo;
                weituoInfo.systemNo = responseInfo.systemNo;
                weituoInfo.accountNo = responseInfo.accountNo;
                weituoInfo.strategyId = responseInfo.strategyId;

                weituoInfo.cellFontColor2 = getBuySaleFontColor(weituoInfo.buySale);

                weituoInfo.tradeNumber = responseInfo.orderNumber;
                weituoInfo.tradePrice = responseInfo.orderPrice;
                weituoInfo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                weituoInfo.triggerPrice = GlobalFunctions.isNull(weituoInfo.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : weituoInfo.triggerPrice;

                weituoInfo.priceType = responseInfo.priceType;
                weituoInfo.orderType = GlobalFunctions.getOrderTypeByCdStockAM(weituoInfo.priceType);
                // Price types "2" and "4" clear the order price before contract formatting,
                // mirroring the futures builder.
                if (weituoInfo.priceType == "2" || weituoInfo.priceType == "4")
                {
                    weituoInfo.tradePrice = "";
                }

                weituoInfo.okNumber = "0";
                weituoInfo.ActOkAdvPrice = "0";
                weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituoInfo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (heyueInfo != null)
                {
                    weituoInfo.name = heyueInfo.FCommodityName;
                    weituoInfo.currencyNo = heyueInfo.FCurrencyNo;
                    weituoInfo.currencyName = heyueInfo.FCurrencyName;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(weituoInfo.tradePrice, dotLength);
                }

                weituoInfo.stopAddPrice = "0";
                weituoInfo.stopReducePrice = "0";
                weituoInfo.code2 = "";
                weituoInfo.reduceType = "";
                weituoInfo.triggerMethod = "无";
                weituoInfo.triggerCondition = "无";
                // Both userId and xiadanUser are filled from obj.todayCanUse.
                weituoInfo.userId = obj.todayCanUse;

                weituoInfo.xiadanUser = obj.todayCanUse;
                weituoInfo.chedanUser = "";
                weituoInfo.chedanTime = "";

                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                weituoInfo.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                weituoInfo.validDate = getValidateByCode(responseInfo.validDate);
                weituoInfo.date = responseInfo.orderDate;
                weituoInfo.time = responseInfo.orderTime;
            }
            catch (Exception e)
            {
                // On failure the error is logged and an empty WeiTuoInfo is returned, as in the
                // other builders.
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }
            return weituoInfo;
        }

        /// <summary>
        /// StockCN variant. It never clears the order price for any price type, and it chooses the
        /// trade type from a global flag. The rest follows the StockHK builder, except that userId
        /// comes from obj.todayCanUse.
        /// </summary>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockCN(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            WeiTuoInfo weituoInfo = new WeiTuoInfo();
            try
            {
                weituoInfo.localNo = responseInfo.localNo;
                updateMaxLocalNo(weituoInfo.localNo);
                weituoInfo.code = responseInfo.code;
                weituoInfo.jiaoyisuo_code = responseInfo.exchangeCode;
                weituoInfo.buySale = getBuySaleByCode(responseInfo.buySale);
                weituoInfo.orderNo = responseInfo.orderNo;
                weituoInfo.systemNo = responseInfo.systemNo;
                weituoInfo.accountNo = responseInfo.accountNo;
                weituoInfo.strategyId = responseInfo.strategyId;

                weituoInfo.cellFontColor2 = getBuySaleFontColor(weituoInfo.buySale);

                weituoInfo.tradeNumber = responseInfo.orderNumber;
                weituoInfo.tradePrice = responseInfo.orderPrice;
                weituoInfo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                weituoInfo.triggerPrice = GlobalFunctions.isNull(weituoInfo.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : weituoInfo.triggerPrice;

                weituoInfo.priceType = responseInfo.priceType;
                // This builder uses this class's own getOrderTypeByCdStockCN rather than a
                // GlobalFunctions lookup.
                weituoInfo.orderType = getOrderTypeByCdStockCN(weituoInfo.priceType);

                weituoInfo.okNumber = "0";
                weituoInfo.ActOkAdvPrice = "0";
                weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituoInfo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (heyueInfo != null)
                {
                    weituoInfo.name = heyueInfo.FCommodityName;
                    weituoInfo.currencyNo = heyueInfo.FCurrencyNo;
                    weituoInfo.currencyName = heyueInfo.FCurrencyName;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(weituoInfo.tradePrice, dotLength);
                }

                weituoInfo.stopAddPrice = "0";
                weituoInfo.stopReducePrice = "0";
                weituoInfo.code2 = "";
                weituoInfo.reduceType = "";
                weituoInfo.triggerMethod = "无";
                weituoInfo.triggerCondition = "无";
                weituoInfo.userId = obj.todayCanUse;

                weituoInfo.xiadanUser = obj.todayCanUse;
                weituoInfo.chedanUser = "";
                weituoInfo.chedanTime = "";

                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                // When GlobalValues.isTradeStockCN is set, the trade type is read from the
                // response's FIsRiskOrder. Otherwise it is fixed to TRADE_TRADETYPE_MARKET.
                if (GlobalValues.isTradeStockCN)
                {
                    weituoInfo.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                }
                else
                {
                    weituoInfo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                weituoInfo.validDate = getValidateByCode(responseInfo.validDate);
                weituoInfo.date = responseInfo.orderDate;
                weituoInfo.time = responseInfo.orderTime;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }
            return weituoInfo;
        }

        /// <summary>
        /// Futures and general-contract variant. It reads display fields from a UseContract and
        /// clears the order price for price types "2" and "4". It is the only builder that copies
        /// MaxShow and MinQty, and it sets addReduce, but only for inner futures exchanges.
        /// </summary>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfo(NetInfo obj, OrderResponseInfo responseInfo, UseContract heyueInfo, int dotLength)
        {
            WeiTuoInfo weituoInfo = new WeiTuoInfo();
            try
            {
                weituoInfo.localNo = responseInfo.localNo;
                updateMaxLocalNo(weituoInfo.localNo);
                weituoInfo.code = responseInfo.code;
                weituoInfo.jiaoyisuo_code = responseInfo.exchangeCode;
                weituoInfo.buySale = getBuySaleByCode(responseInfo.buySale);
                weituoInfo.orderNo = responseInfo.orderNo;
                weituoInfo.systemNo = responseInfo.systemNo;
                weituoInfo.accountNo = responseInfo.accountNo;
                weituoInfo.strategyId = responseInfo.strategyId;

                weituoInfo.cellFontColor2 = getBuySaleFontColor(weituoInfo.buySale);

                weituoInfo.tradeNumber = responseInfo.orderNumber;
                weituoInfo.tradePrice = responseInfo.orderPrice;
                weituoInfo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                weituoInfo.triggerPrice = GlobalFunctions.isNull(weituoInfo.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : weituoInfo.triggerPrice;

                weituoInfo.priceType = responseInfo.priceType;
                weituoInfo.orderType = getOrderTypeByCd(weituoInfo.priceType);
                if (weituoInfo.priceType == "2" || weituoInfo.priceType == "4")
                {
                    weituoInfo.tradePrice = "";
                }

                weituoInfo.okNumber = "0";
                weituoInfo.ActOkAdvPrice = "0";
                weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                weituoInfo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (heyueInfo != null)
                {
                    // UseContract exposes its name and currency under different property names
                    // than ContractStockHK.
                    weituoInfo.name = heyueInfo.ContractFName;
                    weituoInfo.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    weituoInfo.currencyName = heyueInfo.CurrencyFName;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(weituoInfo.tradePrice, dotLength);
                }

                weituoInfo.stopAddPrice = "0";
                weituoInfo.stopReducePrice = "0";
                weituoInfo.code2 = "";
                weituoInfo.reduceType = "";
                weituoInfo.triggerMethod = "无";
                weituoInfo.triggerCondition = "无";
                weituoInfo.userId = obj.todayCanUse;

                weituoInfo.xiadanUser = obj.todayCanUse;
                weituoInfo.chedanUser = "";
                weituoInfo.chedanTime = "";

                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                weituoInfo.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                weituoInfo.validDate = getValidateByCode(responseInfo.validDate);
                // MaxShow and MinQty are copied straight from the response without formatting.
                weituoInfo.MaxShow = responseInfo.MaxShow;
                weituoInfo.MinQty = responseInfo.MinQty;
                weituoInfo.date = responseInfo.orderDate;
                weituoInfo.time = responseInfo.orderTime;
                // addReduce is set only when the exchange code is an inner futures exchange. For
                // any other exchange it keeps its default.
                if (GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                {
                    weituoInfo.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }
            return weituoInfo;
        }

        /// <summary>
        /// Creates an empty ConditionOrderInfo and lets updateConditionOrderInfoByConditionReqInfo
        /// fill it from the request.
        /// </summary>
        public ConditionOrderInfo generateConditionOrderInfoByConditionReqInfo(ConditionReqInfo info)
        {
            try
            {
                ConditionOrderInfo conditionOrderInfo = new ConditionOrderInfo();

                updateConditionOrderInfoByConditionReqInfo(conditionOrderInfo, info);

                return conditionOrderInfo;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // Unlike the WeiTuoInfo builders, which return empty objects on failure, this
                // returns null, so callers must check for null.
                return null;
            }
        }
    }
}
