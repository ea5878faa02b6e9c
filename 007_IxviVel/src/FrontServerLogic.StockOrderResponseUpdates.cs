/*
 * Copies an order response received from the server into a row object of the order list, with one
 * method per market and the same sequence in each. Each method overwrites the row from tmpInfo and
 * looks up the contract and stock records to get the price decimal count, name and currency. It
 * then calls setOrderStatusByOrderStateCode to set the status and derives the display colours from
 * that status. For a risk order whose local number starts with YINGSUN_ORDER_LOCALNO_START, it
 * also updates the matching entry in the shared yingsunsetDataList. It then hands the row with
 * "add" to that market's updateGuaDanData method; an exception is logged and swallowed, which
 * leaves the row partly updated and skips that final call.
 */
namespace IxviVel
{
    using System;

    public partial class FrontServerLogic
    {
        /// <summary>
        /// 港股批量更新交易数据的方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStockHK(BaseLib.Bean.WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
        {
            // Any exception in the body is only logged by the catch and not rethrown, so the
            // caller gets no signal; fields already written stay on info and
            // updateGuaDanDataByWeituoInfoStockHK is not reached.
            try
            {
                string text = info.status;
                // An empty order number and the literal "0" are both stored as an empty string;
                // any other value is copied unchanged.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // The trimmed code is the key passed to both lookups below, so it must be set
                // before them.
                info.code = tmpInfo.code.Trim();
                info.addReduce = tmpInfo.addReduce;
                // The trade-type description is derived from addReduce, so addReduce has to be
                // assigned first.
                info.OrderTradeType = BaseLib.GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                // The exchange code from the response is a fallback: it is replaced by the
                // contract's FExchangeNo when both lookups below succeed.
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The contract and the stock record are looked up separately, and both must be
                // found before the name, currency, exchange and decimal count are applied.
                CommonClassLib.ContractStockHK contractStockHK = BaseLib.GlobalFunctions.getContractInfoStockHK(info.code);
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                // num is the decimal count for every price on this row. It stays 0 if either
                // lookup returns null, and then name and currency keep whatever values info
                // already held.
                int num = 0;
                if (contractStockHK != null && stockInfo != null)
                {
                    // The decimal count comes from getDotLen applied to the previous close price
                    // parsed as a decimal.
                    num = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose));
                    info.name = stockInfo.name;
                    info.currencyName = contractStockHK.FCurrencyNo;
                    info.currencyNo = contractStockHK.FCurrencyNo;
                    info.jiaoyisuo_code = contractStockHK.FExchangeNo;
                }
                // buySale holds the converted value from getBuySaleByCode, and getBuySaleFontColor
                // reads that converted value further down.
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // The price is formatted first and then blanked for price types "2" and "6", so
                // those rows show no order price.
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                // The filled count may arrive empty; it is only normalised to "0" after the status
                // and colours are set.
                info.okNumber = tmpInfo.filledNumber;
                // The average fill price gets two more decimals than the order price: with num = 3
                // it has 5 places, and with failed lookups it has 2.
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num + 2);
                info.localNo = tmpInfo.localNo;
                // Each response's local number is passed to updateMaxLocalNo before the rest of
                // the row is processed.
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                // submitTime is the order date and order time joined by a single space; date and
                // time are also kept in separate fields.
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                // The placing user and userId both take tmpInfo.userId, while the cancelling user
                // comes from cancelUserId.
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                // orderType is mapped from priceType, so priceType must be assigned on the line
                // above first.
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // Of the five methods, only this one copies strategyId onto the row.
                info.strategyId = tmpInfo.strategyId;
                // info is passed by ref and its status is set from the response's state code. The
                // colours and the risk-order block read info.status afterwards, so this call must
                // come before them.
                BaseLib.GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
                // The status colour is taken from the status just set, passed through nvl first.
                info.cellFontColor = getStatusColor(BaseLib.GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                // An empty filled count becomes "0" so that the PaseInt test below and the
                // quantities written to the risk-order entry are numeric.
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                // A positive filled count turns cellFontColor4 red; a count of 0 leaves
                // cellFontColor4 as it was, because nothing here resets it.
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                // If the formatted fill price is empty, it falls back to a formatted zero with num
                // decimals, which is two places fewer than the normal fill-price format.
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney("0", num);
                }
                // tradeType is a name derived from FIsRiskOrder, whereas fillType above took
                // tmpInfo.tradeType directly.
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num);
                // An empty formatted trigger price is replaced by zero formatted with num
                // decimals.
                info.triggerPrice = ((!string.IsNullOrEmpty(info.triggerPrice)) ? info.triggerPrice : BaseLib.GlobalFunctions.getFormatMoney("0", num));
                info.validDate = getValidateByCode(tmpInfo.validDate);
                // The commission is always zero, formatted with the global moneyDotLen instead of
                // the row's num.
                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                // The error code is applied after the status and colours have been set on info.
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
                // Only responses with FIsRiskOrder equal to "Y" and a local number starting with
                // YINGSUN_ORDER_LOCALNO_START touch a YingSunSetInfo entry; all others go straight
                // to the final update.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    // Dropping the first two characters of the local number gives yingsunNo, the
                    // key into yingsunsetDataList; an eight-character local number leaves a
                    // six-character key.
                    info.yingsunNo = info.localNo.Substring(2);
                    // FirstOrDefault takes the first entry whose yingsunNo is equal; if none
                    // matches, the shared list is left unchanged.
                    BaseLib.bean.YingSunSetInfo yingSunSetInfo = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.IEnumerable<BaseLib.bean.YingSunSetInfo>)BaseLib.GlobalValues.yingsunsetDataList, (BaseLib.bean.YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        // TRADE_STATUS_WANQUAN maps to entry status "5" and TRADE_STATUS_BUFEN to
                        // "4". TRADE_STATUS_YICHEDAN or TRADE_STATUS_YICHEYUDAN map to "3", and
                        // any other status leaves the entry untouched.
                        if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // The cancelled quantity is the ordered minus the filled count: 1000
                            // ordered with 300 filled stores "700".
                            yingSunSetInfo.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // This runs last so it receives the fully updated row, and every response handled
                // here passes "add".
                updateGuaDanDataByWeituoInfoStockHK(info, "add");
            }
            catch (System.Exception ex)
            {
                // Logging is the only handling, so the caller carries on as if the update had
                // succeeded.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 澳股批量更新交易数据的方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStockAM(BaseLib.Bean.WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
        {
            // Follows the same sequence as the method above; only the differences are commented
            // here.
            try
            {
                string text = info.status;
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                info.code = tmpInfo.code.Trim();
                // Like the first method and unlike the remaining three, this one copies addReduce
                // and its trade-type description.
                info.addReduce = tmpInfo.addReduce;
                info.OrderTradeType = BaseLib.GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The contract comes from the AM lookup, but the stock record still comes from
                // getStockInfoStockHK with the same trimmed code.
                CommonClassLib.ContractStockHK contractStockHK = BaseLib.GlobalFunctions.getContractInfoStockAM(info.code);
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int num = 0;
                if (contractStockHK != null && stockInfo != null)
                {
                    // Unlike the other four methods, the decimal count is derived from
                    // oldTradePrice instead of oldClose.
                    num = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.name = stockInfo.name;
                    info.currencyName = contractStockHK.FCurrencyNo;
                    info.currencyNo = contractStockHK.FCurrencyNo;
                    info.jiaoyisuo_code = contractStockHK.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Only price type "2" blanks the order price here; price type "6" is formatted and
                // shown, which the other methods do not do.
                if (tmpInfo.priceType != "2")
                {
                    info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num);
                }
                else
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                // As elsewhere, the fill price gets num + 2 decimals, so 2 places when either
                // lookup failed.
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                // The order type uses the AM mapping of priceType.
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // The status must be set here before the colours and the risk-order entry read it.
                BaseLib.GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
                info.cellFontColor = getStatusColor(BaseLib.GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney("0", num);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num);
                info.triggerPrice = ((!string.IsNullOrEmpty(info.triggerPrice)) ? info.triggerPrice : BaseLib.GlobalFunctions.getFormatMoney("0", num));
                info.validDate = getValidateByCode(tmpInfo.validDate);

                // The raw validDate code is stored next to the display text from
                // getValidateByCode; only this method keeps it.
                info.ValidDateValue = tmpInfo.validDate;//澳股-有效期-小时-预约交易

                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
                // The same risk-order condition applies: the flag must be "Y" and the local number
                // must carry the YINGSUN_ORDER_LOCALNO_START prefix.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    BaseLib.bean.YingSunSetInfo yingSunSetInfo = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.IEnumerable<BaseLib.bean.YingSunSetInfo>)BaseLib.GlobalValues.yingsunsetDataList, (BaseLib.bean.YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // With 500 ordered and nothing filled, the entry records "0" filled
                            // and "500" cancelled.
                            yingSunSetInfo.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The row goes to the AM variant of the update, again with "add".
                updateGuaDanDataByWeituoInfoStockAM(info, "add");
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 韩股批量更新交易数据的方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStockKRX(BaseLib.Bean.WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                // Same sequence again, for the KRX lookups and mapping.
                string text = info.status;
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // This method and the two after it do not copy addReduce or OrderTradeType, so
                // those fields keep whatever values info held before.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The contract comes from the KRX lookup; the stock record still comes from
                // getStockInfoStockHK.
                CommonClassLib.ContractStockHK contractStockHK = BaseLib.GlobalFunctions.getContractInfoStockKRX(info.code);
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int num = 0;
                if (contractStockHK != null && stockInfo != null)
                {
                    // The decimal count uses oldClose, as in the first method.
                    num = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose));
                    info.name = stockInfo.name;
                    info.currencyName = contractStockHK.FCurrencyNo;
                    info.currencyNo = contractStockHK.FCurrencyNo;
                    info.jiaoyisuo_code = contractStockHK.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num);
                // Price types "2" and "6" both blank the order price here.
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                // The order type uses the KRX mapping of priceType.
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockKRX(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // The status is set before the colours and the risk-order block that depend on it.
                BaseLib.GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
                info.cellFontColor = getStatusColor(BaseLib.GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney("0", num);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num);
                info.triggerPrice = ((!string.IsNullOrEmpty(info.triggerPrice)) ? info.triggerPrice : BaseLib.GlobalFunctions.getFormatMoney("0", num));
                info.validDate = getValidateByCode(tmpInfo.validDate);
                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
                // The risk-order entry is updated only for a flagged order with the prefixed local
                // number.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    BaseLib.bean.YingSunSetInfo yingSunSetInfo = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.IEnumerable<BaseLib.bean.YingSunSetInfo>)BaseLib.GlobalValues.yingsunsetDataList, (BaseLib.bean.YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // A partly filled order that is then cancelled, with 200 ordered and
                            // 50 filled, records "150" cancelled.
                            yingSunSetInfo.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The final update uses the KRX variant with "add".
                updateGuaDanDataByWeituoInfoStockKRX(info, "add");
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 新加坡期权批量更新交易数据的方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStockSGXQ(BaseLib.Bean.WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                // Same sequence again, for the SGXQ lookups and mapping.
                string text = info.status;
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // addReduce and OrderTradeType are not copied here either.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The contract comes from the SGXQ lookup; the stock record still comes from
                // getStockInfoStockHK.
                CommonClassLib.ContractStockHK contractStockHK = BaseLib.GlobalFunctions.getContractInfoStockSGXQ(info.code);
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int num = 0;
                if (contractStockHK != null && stockInfo != null)
                {
                    // The decimal count follows oldClose; if either lookup failed it stays 0.
                    num = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose));
                    info.name = stockInfo.name;
                    info.currencyName = contractStockHK.FCurrencyNo;
                    info.currencyNo = contractStockHK.FCurrencyNo;
                    info.jiaoyisuo_code = contractStockHK.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num);
                // Price types "2" and "6" both blank the order price.
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                // The order type uses the SGXQ mapping of priceType.
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockSGXQ(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // The status is set from the state code before any status-dependent field.
                BaseLib.GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
                info.cellFontColor = getStatusColor(BaseLib.GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney("0", num);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num);
                info.triggerPrice = ((!string.IsNullOrEmpty(info.triggerPrice)) ? info.triggerPrice : BaseLib.GlobalFunctions.getFormatMoney("0", num));
                info.validDate = getValidateByCode(tmpInfo.validDate);
                // The commission is zero at the global money precision, as in the other methods.
                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);

                // The error code is applied before the risk-order entry is updated.
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    BaseLib.bean.YingSunSetInfo yingSunSetInfo = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.IEnumerable<BaseLib.bean.YingSunSetInfo>)BaseLib.GlobalValues.yingsunsetDataList, (BaseLib.bean.YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // The cancelled quantity is ordered minus filled, computed from the
                            // normalised okNumber.
                            yingSunSetInfo.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The final update uses the SGXQ variant with "add".
                updateGuaDanDataByWeituoInfoStockSGXQ(info, "add");
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股财富通批量更新交易数据的方法
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStock(BaseLib.Bean.WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                // Same sequence, but the contract lookup takes the exchange code as well as the
                // code.
                string text = info.status;
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                info.code = tmpInfo.code.Trim();
                // The exchange code from the response is also an argument to the contract lookup
                // below, not only a fallback value.
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // GetContractInfo is keyed by both exchange code and trimmed code, unlike the
                // market-specific lookups in the other methods.
                CommonClassLib.ContractStockHK contractStockHK = BaseLib.GlobalFunctions.GetContractInfo(tmpInfo.exchangeCode, info.code);
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int num = 0;
                if (contractStockHK != null && stockInfo != null)
                {
                    // The decimal count follows oldClose and stays 0 if either lookup returned
                    // null.
                    num = stockInfo.getDotLen(BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose));
                    info.name = stockInfo.name;
                    info.currencyName = contractStockHK.FCurrencyNo;
                    info.currencyNo = contractStockHK.FCurrencyNo;
                    info.jiaoyisuo_code = contractStockHK.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num);
                // Price types "2" and "6" blank the order price.
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                // The order type reuses the HK mapping of priceType rather than a separate one.
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // The status is set here before the colours and risk-order bookkeeping read it.
                BaseLib.GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
                info.cellFontColor = getStatusColor(BaseLib.GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney("0", num);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num);
                info.triggerPrice = ((!string.IsNullOrEmpty(info.triggerPrice)) ? info.triggerPrice : BaseLib.GlobalFunctions.getFormatMoney("0", num));
                info.validDate = getValidateByCode(tmpInfo.validDate);
                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
                // Risk-order handling is the same as in the other methods: a prefixed local number
                // and the "Y" flag are both required.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    BaseLib.bean.YingSunSetInfo yingSunSetInfo = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.IEnumerable<BaseLib.bean.YingSunSetInfo>)BaseLib.GlobalValues.yingsunsetDataList, (BaseLib.bean.YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // The cancelled quantity is ordered minus filled, e.g. 400 ordered and
                            // 400 filled gives "0".
                            yingSunSetInfo.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The final update goes through updateGuaDanDataByWeituoInfoStock with "add".
                updateGuaDanDataByWeituoInfoStock(info, "add");
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so a failure partway through leaves a
                // partly updated row.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
