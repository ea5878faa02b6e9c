/*
 * Copies one order response (OrderResponseInfo) into an existing order row (WeiTuoInfo) for five
 * stock-market variants: HK, AM, KRX, SGXQ, and a generic one that looks the contract up by
 * exchange code. Each method runs the same pipeline. It copies raw fields, then looks up the
 * contract and stock quote to get the name, currency and number of decimals, and formats the
 * prices with those decimals. It then sets the status through setOrderStatusByOrderStateCode,
 * picks cell colors and applies the error code. After that it pushes fill and cancel counts of
 * risk orders back into the shared GlobalValues.yingsunsetDataList, and finally hands the row to
 * that market's updateGuaDanData method with "add". Every method edits info in place and logs and
 * swallows any exception, so a failed call can leave the row partly updated.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using GroupTradeLib;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 委托信息更新处理
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Updates the given row in place for the HK board rather than building a new one. This
        /// variant also fills addReduce, OrderTradeType and strategyId, which the KRX, SGXQ and
        /// generic variants never write, so in those variants the fields keep whatever value they
        /// already had.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfoStockHK(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;

                // An empty order number and the literal "0" both become an empty string, so the
                // row never shows a zero order number. Any other value, including whitespace, is
                // copied unchanged.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // Trim is called on tmpInfo.code directly, so a null code throws here. The catch
                // at the end then logs it, leaving info with only the order numbers written so far
                // and skipping the order-book refresh.
                info.code = tmpInfo.code.Trim();
                info.addReduce = tmpInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                // The response's exchange code is only a first value; it is replaced below by the
                // contract's FExchangeNo when both lookups succeed.
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                ContractStockHK tmpContract = GlobalFunctions.getContractInfoStockHK(info.code);
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(info.code);
                // tmpdotLen is the number of decimals used for every price on this row. It stays 0
                // unless both the contract and the stock quote are found, so an unknown code gets
                // prices with no decimals and keeps the row's earlier name and currency.
                int tmpdotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    // The decimal count comes from the stock's previous close, passed through
                    // PaseDecimal into getDotLen, so it follows that quote and not the order price
                    // itself.
                    tmpdotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldClose));
                    info.name = tmpStock.name;
                    info.currencyName = tmpContract.FCurrencyNo;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // The order price is formatted first and then cleared for price types "2" and "6",
                // so those rows show an empty price column.
                info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, tmpdotLen);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                // The average fill price gets two more decimals than the order price; for example,
                // a tmpdotLen of 3 formats the fill price with 5 decimals.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, tmpdotLen + 2);
                info.localNo = tmpInfo.localNo;
                // Every incoming local number is passed to GlobalFunctions.updateMaxLocalNo,
                // whatever the order's status, before the rest of the row is filled.
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                // submitTime is the date and time joined by one space; when both are empty it is a
                // single space, not an empty string.
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                // priceType is stored on info before getOrderTypeByCdStockHK reads it back, so the
                // order type always matches the raw code saved on the row.
                info.priceType = tmpInfo.priceType;

                info.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                info.strategyId = tmpInfo.strategyId;

                // The status is set from the response's state code through a ref to info. It must
                // run before the color lookup and the risk-order block, because both read
                // info.status.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                // nvl is applied to the status before the color lookup. The buy/sell color is
                // taken from the already mapped buySale value, not from the raw code in the
                // response.
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                // A missing fill count is set to "0" so that the PaseInt check below and the
                // canceled-quantity arithmetic see a number. Any positive fill turns
                // cellFontColor4 red.
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                // When the fill price formats to empty, the zero fallback uses tmpdotLen and not
                // tmpdotLen + 2, so it has two fewer decimals than a real fill price.
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", tmpdotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                // The trigger price is formatted with the order-price decimals, and an empty
                // result is replaced by zero formatted with the same decimals.
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, tmpdotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", tmpdotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                // This overwrites any fee already on the row each time a response is applied.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen); //默认为0避免异常

                // The error code is applied after all the formatting, so what it writes to info is
                // not overwritten by the steps above. The risk-order block reads info.status as it
                // stands after this call.
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                // Only responses flagged FIsRiskOrder "Y" whose local number starts with
                // YINGSUN_ORDER_LOCALNO_START are synced back. The flag is tested first, so a null
                // localNo throws only for flagged orders.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    // Substring(2) drops the first two characters of the local number. The rest
                    // becomes the row's yingsunNo and the key matched against
                    // GlobalValues.yingsunsetDataList.
                    info.yingsunNo = info.localNo.Substring(2);
                    // FirstOrDefault updates only the first record with that number. When none
                    // matches, the row is still refreshed but no record changes.
                    var tmpYingsunInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (tmpYingsunInfo != null)
                    {
                        // Only full fill, partial fill and the two cancel statuses touch the
                        // record; any other status leaves its status and quantities as they were.
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            tmpYingsunInfo.status = "5";//全成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            tmpYingsunInfo.status = "4";//部成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            tmpYingsunInfo.status = "3";//成交关闭
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                            // The canceled quantity is ordered minus filled; for example, an order
                            // of 1000 with 300 filled stores "700".
                            tmpYingsunInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                //委托刷新按定单逻辑处理
                updateGuaDanDataByWeituoInfoStockHK(info, "add");

            }
            catch (Exception ex)
            {
                // Any exception is only logged, so the caller cannot tell a failed update from a
                // good one, and updateGuaDanDataByWeituoInfoStockHK is not reached.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pipeline as the HK variant, but for the AM board. The contract comes from
        /// getContractInfoStockAM, the decimals come from the last trade price instead of the
        /// previous close, and only price type "2" clears the order price. strategyId is not
        /// copied.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfoStockAM(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;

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
                info.addReduce = tmpInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                ContractStockHK tmpContract = GlobalFunctions.getContractInfoStockAM(info.code);
                // The quote is still fetched with the HK accessor; both it and the AM contract
                // must be found for the name, currency and decimals to be set.
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(info.code);
                int tmpdotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    // oldTradePrice rather than oldClose feeds getDotLen here, so the decimals
                    // follow the last trade price.
                    tmpdotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldTradePrice));
                    info.name = tmpStock.name;
                    info.currencyName = tmpContract.FCurrencyNo;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Unlike the other variants, price type "6" keeps its formatted order price here;
                // only "2" leaves the column empty.
                if (tmpInfo.priceType != "2")
                {
                    info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, tmpdotLen);
                }
                else
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, tmpdotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;

                // The order type uses the AM mapping, reading the priceType stored just above.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;

                // The status, color, fill-default and error-code steps that follow run in the same
                // order as in the HK variant and depend on info.status in the same way.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", tmpdotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, tmpdotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", tmpdotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen); //默认为0避免异常

                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                // Risk-order syncing matches the HK variant exactly and writes to the same shared
                // list, so a record is updated by whichever market's response carries its number.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    var tmpYingsunInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (tmpYingsunInfo != null)
                    {
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            tmpYingsunInfo.status = "5";//全成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            tmpYingsunInfo.status = "4";//部成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            tmpYingsunInfo.status = "3";//成交关闭
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                            // With a cancel status, the canceled count is the unfilled remainder;
                            // for example, an order of 500 with 200 filled stores "300".
                            tmpYingsunInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                //委托刷新按定单逻辑处理
                updateGuaDanDataByWeituoInfoStockAM(info, "add");

            }
            catch (Exception ex)
            {
                // A failure here is only logged, and updateGuaDanDataByWeituoInfoStockAM is
                // skipped for this row.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// KRX variant. It does not write addReduce, OrderTradeType or strategyId, so those keep
        /// their earlier values. The contract lookup is KRX-specific, while the quote still comes
        /// from getStockInfoStockHK.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfoStockKRX(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;

                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // As in the other variants, a null code throws on Trim, and only the order numbers
                // reach the row before the catch logs it.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // Both the KRX contract lookup and the HK quote lookup must find the code; if
                // either returns null, the row keeps its earlier name and currency and prices get
                // no decimals.
                ContractStockHK tmpContract = GlobalFunctions.getContractInfoStockKRX(info.code);
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(info.code);
                int tmpdotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    tmpdotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldClose));
                    info.name = tmpStock.name;
                    info.currencyName = tmpContract.FCurrencyNo;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Price types "2" and "6" clear the formatted order price, as in the HK and SGXQ
                // variants.
                info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, tmpdotLen);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, tmpdotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;

                // getOrderTypeByCdStockKRX turns the stored price type into the row's order type.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockKRX(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;

                // The status has to be set here, before the colors and the risk-order branch that
                // read it.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", tmpdotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, tmpdotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", tmpdotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen); //默认为0避免异常

                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                // Risk orders are synced to the shared yingsun list with the same status mapping
                // as the other variants.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    info.yingsunNo = info.localNo.Substring(2);
                    var tmpYingsunInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (tmpYingsunInfo != null)
                    {
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            tmpYingsunInfo.status = "5";//全成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            tmpYingsunInfo.status = "4";//部成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            tmpYingsunInfo.status = "3";//成交关闭
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                            // For a cancelled order with nothing filled, the whole ordered amount
                            // becomes the canceled quantity; for example, an order of 500 stores
                            // "500".
                            tmpYingsunInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                //委托刷新按定单逻辑处理
                updateGuaDanDataByWeituoInfoStockKRX(info, "add");

            }
            catch (Exception ex)
            {
                // The exception is logged and the KRX order-book refresh is skipped.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// SGXQ variant. It follows the KRX flow step for step, except that the contract and order
        /// type come from the SGXQ lookups and the final refresh goes to
        /// updateGuaDanDataByWeituoInfoStockSGXQ.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfoStockSGXQ(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;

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
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // With only one of the two lookups succeeding, the row keeps its earlier name and
                // currency, the exchange code stays as sent in the response, and tmpdotLen stays
                // 0.
                ContractStockHK tmpContract = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(info.code);
                int tmpdotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    tmpdotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldClose));
                    info.name = tmpStock.name;
                    info.currencyName = tmpContract.FCurrencyNo;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, tmpdotLen);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                // Fill prices here also carry two decimals more than the order price.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, tmpdotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;

                // getOrderTypeByCdStockSGXQ maps the stored price type for this board.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockSGXQ(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;

                // The status is derived before the colors and before the error code is applied.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", tmpdotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, tmpdotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", tmpdotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen); //默认为0避免异常

                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    // The yingsun number is the local number minus its first two characters, the
                    // same key rule as in the other variants.
                    info.yingsunNo = info.localNo.Substring(2);
                    var tmpYingsunInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (tmpYingsunInfo != null)
                    {
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            tmpYingsunInfo.status = "5";//全成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            tmpYingsunInfo.status = "4";//部成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            tmpYingsunInfo.status = "3";//成交关闭
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                            // The remainder is computed from the order and fill counts already
                            // normalized above, so an empty fill count counts as 0.
                            tmpYingsunInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                //委托刷新按定单逻辑处理
                updateGuaDanDataByWeituoInfoStockSGXQ(info, "add");

            }
            catch (Exception ex)
            {
                // The exception is only logged; the SGXQ order-book refresh does not run.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Generic variant. The contract is found by exchange code and security code together
        /// through GetContractInfo, so one method can serve any exchange named in the response,
        /// while the order type still uses the HK mapping.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfoStock(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;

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
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The lookup is keyed by tmpInfo.exchangeCode as sent, so a response whose
                // exchange code does not match a known contract leaves tmpdotLen at 0 and the
                // exchange code unchanged.
                ContractStockHK tmpContract = GlobalFunctions.GetContractInfo(tmpInfo.exchangeCode, info.code);
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(info.code);
                int tmpdotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    tmpdotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldClose));
                    info.name = tmpStock.name;
                    info.currencyName = tmpContract.FCurrencyNo;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Price types "2" and "6" are cleared after formatting, as in the HK variant.
                info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, tmpdotLen);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, tmpdotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;

                // The order type reuses getOrderTypeByCdStockHK, so price codes from any exchange
                // are named with the HK table.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                string orderMethod = tmpInfo.orderMethod;
                string acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;

                // The status must be set before the color lookup and the risk-order sync below,
                // which both read it.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", tmpdotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, tmpdotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", tmpdotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen); //默认为0避免异常

                // The error code is applied last among the row fields, after status and
                // formatting.
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    // The first two characters are stripped to get the key for
                    // GlobalValues.yingsunsetDataList.
                    info.yingsunNo = info.localNo.Substring(2);
                    var tmpYingsunInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (tmpYingsunInfo != null)
                    {
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            tmpYingsunInfo.status = "5";//全成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            tmpYingsunInfo.status = "4";//部成
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            tmpYingsunInfo.status = "3";//成交关闭
                            tmpYingsunInfo.filledQuantity = info.okNumber;
                            // The canceled quantity is ordered minus filled, stored as a string.
                            tmpYingsunInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                //委托刷新按定单逻辑处理
                updateGuaDanDataByWeituoInfoStock(info, "add");

            }
            catch (Exception ex)
            {
                // Logged and swallowed; updateGuaDanDataByWeituoInfoStock is not called for a
                // failed row.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
