/*
 * Copies an order response onto an existing order row for the StockHK, StockAM and StockCN
 * variants, and keeps shared local-number counters and login history up to date. Each of the three
 * update methods overwrites the row's fields from the response and formats prices with a decimal
 * count from the stock lookup. It then maps the numeric order state to a status constant and
 * display colours, updates a matching yingsun set entry for risk orders, and finally passes the
 * row to that market's updateGuaDanData method. Every update also sends the response's local
 * number to updateMaxLocalNo, which raises one of several shared counters, each under its own
 * lock. addLoginHistoryList rebuilds the same-IP login list and last-login text from a network
 * message and refreshes the main window title, while getValidateByCode turns a validity code into
 * its display constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using CommonFunction;
using BaseLib;
using System.Drawing;
using HPSocketCS;
using FenneLio;
using ZDTrade.bean;
using CTPInvoke;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.frame;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        public void updateWeituoInfoByOrderResponseInfoStockHK(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            // Overwrites info in place from tmpInfo. Any exception, such as a null code or
            // localNo, is logged and stops the update part-way. That leaves some fields new and
            // some old, and skips the final updateGuaDanDataByWeituoInfoStockHK call.
            try
            {
                //更新原来的委托信息
                string oldStatus = info.status;
                // An empty order number or the literal "0" is stored as an empty string. So a
                // response without a real order number clears any number the row held before.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // The code is trimmed before the contract and stock lookups, which both use the
                // trimmed value; a null code throws here and abandons the whole update.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // dotLen, the decimal count used for every price below, stays 0 unless both
                // lookups return an object. In that case it comes from the stock's oldClose, and
                // name, currency and exchange come from the contract, replacing the exchange code
                // just copied from the response.
                ContractStockHK tmpContract = BaseLib.GlobalFunctions.getContractInfoStockHK(info.code);
                StockInfo tmpStock = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    dotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldClose));
                    info.name = tmpContract.FCommodityName;
                    info.currencyName = tmpContract.FCurrencyName;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                // buySale is converted by getBuySaleByCode here, and getBuySaleFontColor later
                // reads the converted value.
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // The order price is formatted to dotLen decimals; for price types "2" and "6" it
                // is then blanked, so the row shows no order price.
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                if (tmpInfo.priceType == "2" || tmpInfo.priceType == "6")
                {
                    info.tradePrice = "";//市价或市价止损
                }
                info.okNumber = tmpInfo.filledNumber;
                // The average fill price gets two more decimals than the order price, so dotLen 3
                // gives 5 decimals. The empty fallback further down uses only dotLen.
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);
                info.localNo = tmpInfo.localNo;
                // Every response's local number passes through updateMaxLocalNo, so the matching
                // local counter never stays below a number already seen in a response.
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                // chedanUser is copied here for every state and copied again in the state 5 and 6
                // branches below.
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                //委托类型
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                string bkRespStatus = tmpInfo.orderMethod;
                string bkAcceptStatus = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                // Status is cleared first, so an orderState outside "1" to "7" leaves it empty
                // instead of keeping the old status. responseInfo is written only for states "2"
                // to "6", so states "1" and "7" keep whatever text the row already had.
                info.status = "";
                if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "1")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU;
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "2")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "3")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_BUFEN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "4")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "5")
                {
                    // States "5" and "6" differ only in the status constant. They are the only
                    // states that record the cancel time and cancel user.
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "6")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "7")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                }
                // The colours are derived after the status mapping because getStatusColor reads
                // the newly set status.
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                // okNumber was defaulted to "0" just above, so PaseInt always gets text. A
                // positive fill turns cellFontColor4 red, while zero leaves that colour as it was.
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                else
                {
                }
                // If formatting the fill price yields an empty string, zero is written with dotLen
                // decimals, not dotLen + 2.
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                // tradeType comes from the risk-order flag. triggerPrice falls back to zero
                // formatted with dotLen when formatting yields an empty string.
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? BaseLib.GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;
                info.validDate = getValidateByCode(tmpInfo.validDate);
                // The fee is always reset to zero, formatted with the global money decimal count,
                // whatever the response holds.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                // This block must stay after the status mapping because it branches on
                // info.status.
                if (tmpInfo.FIsRiskOrder == "Y")//是五档盈损委托，则查看是否存在内部委托local单号
                {
                    if (info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        // yingsunNo is localNo without its first two characters. Only the first
                        // entry in the shared yingsunsetDataList with that localNo is updated;
                        // with no match nothing changes.
                        info.yingsunNo = info.localNo.Substring(2);//表示是盈损委托的开始单号
                        YingSunSetInfo tmpYingItem = BaseLib.GlobalValues.yingsunsetDataList.FirstOrDefault(datat => datat.localNo == info.yingsunNo);
                        if (tmpYingItem != null)
                        {
                            // The row status maps onto the set entry's own codes: WANQUAN to "5",
                            // BUFEN to "4", and either cancel status to "3". Any other status
                            // leaves the entry untouched.
                            if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)//已完成
                            {
                                tmpYingItem.status = "5";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)//已部成
                            {
                                tmpYingItem.status = "4";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN
                                || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)//已撤单
                            {
                                tmpYingItem.status = "3";
                                tmpYingItem.filledQuantity = info.okNumber;
                                // The cancelled quantity is ordered minus filled, so 10 ordered
                                // with 4 filled stores "6".
                                tmpYingItem.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                            }
                        }
                    }
                }
                // This runs last, so the guadan update sees every field set above.
                updateGuaDanDataByWeituoInfoStockHK(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void updateWeituoInfoByOrderResponseInfoStockAM(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            // Same flow as the StockHK update, with four differences: the contract comes from
            // getContractInfoStockAM, dotLen from the stock's oldTradePrice instead of oldClose,
            // and the order type from getOrderTypeByCdStockAM; the order price is also never
            // blanked for any price type.
            try
            {
                //更新原来的委托信息
                string oldStatus = info.status;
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
                // The stock lookup is the same getStockInfoStockHK call used by the StockHK
                // update; dotLen stays 0 unless both lookups return an object.
                ContractStockHK tmpContract = BaseLib.GlobalFunctions.getContractInfoStockAM(info.code);
                StockInfo tmpStock = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    dotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldTradePrice));
                    info.name = tmpContract.FCommodityName;
                    info.currencyName = tmpContract.FCurrencyName;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Every price type keeps its formatted order price here, including types "2" and
                // "6".
                info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                //委托类型
                info.orderType = BaseLib.GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);
                string bkRespStatus = tmpInfo.orderMethod;
                string bkAcceptStatus = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                info.status = "";
                // Same state table as the StockHK update: "1" DAISONGCHU, "2" YIPAIDUI, "3" BUFEN,
                // "4" WANQUAN, "5" YICHEYUDAN, "6" YICHEDAN, "7" ZHILING_FAIL; any other value
                // leaves the status empty.
                if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "1")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU;
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "2")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "3")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_BUFEN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "4")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "5")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "6")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "7")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                }
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                else
                {
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? BaseLib.GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;
                info.validDate = getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                // Risk-order handling matches the StockHK update and writes the same "5", "4" and
                // "3" codes to the set entry.
                if (tmpInfo.FIsRiskOrder == "Y")//是五档盈损委托，则查看是否存在内部委托local单号
                {
                    if (info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        info.yingsunNo = info.localNo.Substring(2);//表示是盈损委托的开始单号
                        YingSunSetInfo tmpYingItem = BaseLib.GlobalValues.yingsunsetDataList.FirstOrDefault(datat => datat.localNo == info.yingsunNo);
                        if (tmpYingItem != null)
                        {
                            if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)//已完成
                            {
                                tmpYingItem.status = "5";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)//已部成
                            {
                                tmpYingItem.status = "4";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN
                                || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)//已撤单
                            {
                                tmpYingItem.status = "3";
                                tmpYingItem.filledQuantity = info.okNumber;
                                tmpYingItem.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                            }
                        }
                    }
                }
                // Any exception before this line skips the guadan refresh for this row.
                updateGuaDanDataByWeituoInfoStockAM(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void updateWeituoInfoByOrderResponseInfoStockCN(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            // StockCN variant: the contract comes from getContractInfoStock, dotLen from
            // oldTradePrice, and the order type from this class's getOrderTypeByCdStockCN. State
            // "1" maps to TRADE_STATUS_YIQINGQIU instead of DAISONGCHU.
            try
            {
                //更新原来的委托信息
                string oldStatus = info.status;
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
                ContractStockHK tmpContract = BaseLib.GlobalFunctions.getContractInfoStock(info.code);
                StockInfo tmpStock = BaseLib.GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLen = 0;
                if (tmpContract != null && tmpStock != null)
                {
                    dotLen = tmpStock.getDotLen(GlobalFunctions.PaseDecimal(tmpStock.oldTradePrice));
                    info.name = tmpContract.FCommodityName;
                    info.currencyName = tmpContract.FCurrencyName;
                    info.currencyNo = tmpContract.FCurrencyNo;
                    info.jiaoyisuo_code = tmpContract.FExchangeNo;
                }
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Only price type "1" writes tradePrice; for any other type the row keeps the
                // tradePrice it already had.
                if (tmpInfo.priceType == "1")
                {
                    //限价
                    info.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                }
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);
                info.localNo = tmpInfo.localNo;
                updateMaxLocalNo(info.localNo);
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;
                //委托类型
                info.orderType = getOrderTypeByCdStockCN(info.priceType);
                string bkRespStatus = tmpInfo.orderMethod;
                string bkAcceptStatus = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;
                info.status = "";
                // State "1" is the one entry in this status table that differs from the other two
                // markets.
                if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "1")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "2")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "3")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_BUFEN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "4")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    bkRespStatus = "1";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "5")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "6")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN;
                    info.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                    bkRespStatus = "3";
                }
                else if (BaseLib.GlobalFunctions.nvl(tmpInfo.orderState) == "7")
                {
                    info.status = BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                }
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (BaseLib.GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                else
                {
                }
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                // When the global isTradeStockCN flag is off, every order here is labelled
                // TRADE_TRADETYPE_MARKET whatever its risk flag. The yingsun block below still
                // checks FIsRiskOrder directly.
                if (GlobalValues.isTradeStockCN)
                {
                    //沪深A股
                    info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                }
                else
                {
                    //其他为市价
                    info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                info.triggerPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? BaseLib.GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;
                info.validDate = getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                // Same yingsun set update as the other two markets, again relying on the status
                // mapped above.
                if (tmpInfo.FIsRiskOrder == "Y")//是五档盈损委托，则查看是否存在内部委托local单号
                {
                    if (info.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        info.yingsunNo = info.localNo.Substring(2);//表示是盈损委托的开始单号
                        YingSunSetInfo tmpYingItem = BaseLib.GlobalValues.yingsunsetDataList.FirstOrDefault(datat => datat.localNo == info.yingsunNo);
                        if (tmpYingItem != null)
                        {
                            if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN)//已完成
                            {
                                tmpYingItem.status = "5";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)//已部成
                            {
                                tmpYingItem.status = "4";
                                tmpYingItem.filledQuantity = info.okNumber;
                            }
                            else if (info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN
                                || info.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)//已撤单
                            {
                                tmpYingItem.status = "3";
                                tmpYingItem.filledQuantity = info.okNumber;
                                tmpYingItem.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();
                            }
                        }
                    }
                }
                // The CN guadan update runs only if every step above finished without an
                // exception.
                updateGuaDanDataByWeituoInfoStockCN(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void addLoginHistoryList(NetInfo obj)
        {
            // Only messages whose clientNo equals the current user type are applied; other
            // messages return before anything is cleared.
            try
            {
                if (obj.clientNo != BaseLib.GlobalValues.CurrentUserType)
                {
                    //表示自己不是当前的类型，无需处理
                    return;
                }
                // The same-IP list is cleared before parsing, so each message replaces it
                // completely. If parsing gives null or no entries, the list stays empty but the
                // title is still refreshed.
                BaseLib.GlobalValues.LoginSameIpList.Clear();
                // infoT is parsed into LoginHistoryIpInfo objects using the property layout
                // returned by LoginHistoryIpInfo.MyPropToString().
                List<LoginHistoryIpInfo> loginHistory = CommonFunction.CommonFunction.ObjectListFromString<LoginHistoryIpInfo>(LoginHistoryIpInfo.MyPropToString(), obj.infoT);
                if (loginHistory != null && loginHistory.Count > 0)
                {
                    foreach (LoginHistoryIpInfo info in loginHistory)
                    {
                        // Entries with LoginType "1" overwrite the last-login text, so with
                        // several such entries the last one wins; every other entry is added to
                        // the same-IP list.
                        if (info.LoginType == "1")
                        {
                            // The text is a leading space, the localized Common_LastLogin label,
                            // the login time, a space, and the IP and port.
                            BaseLib.GlobalValues.LastLoginInfo = " " + BaseLib.GlobalFunctions.getTxtByKey("Common_LastLogin", null) + info.LoginDateTime + " " + info.IpPort;
                        }
                        else
                        {
                            BaseLib.GlobalValues.LoginSameIpList.Add(info);
                        }
                    }
                }
                // The title is refreshed after both shared values are rebuilt. An exception above
                // is logged and skips this refresh, possibly leaving the list cleared.
                main.updateTitle();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据本单号 --内部委托单号
        /// //表示当前最大为多少 ，以后就会从这个开始往后的加
        /// </summary>
        public void updateMaxLocalNo(string localNo)
        {
            // Branches are tested in order and the first prefix match wins. Each counter only ever
            // rises, and each compare-and-set runs under that counter's own lock, so two responses
            // handled at once cannot lower it. A localNo that matches no branch changes nothing.
            try
            {
                // A futures number is 14 characters: today's date as yyyyMMdd from the local
                // clock, a 0, then five more characters. Substring(8) keeps the last six, so a
                // number ending in 000123 lifts the counter to at least 123. Numbers dated any
                // other day skip this branch.
                if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(System.DateTime.Now.ToString("yyyyMMdd") + "0") && BaseLib.GlobalFunctions.nvl(localNo).Length == 14)
                {
                    string newLocal = localNo.Substring(8);
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(newLocal);
                    lock (BaseLib.GlobalValues.lockLocanNoFutures)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumberFutures)
                        {
                            BaseLib.GlobalValues.localCurrentNumberFutures = newLocalInt;
                        }
                    }
                }
                else if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(BaseLib.GlobalConstants.preLocalNoInner) && localNo.Length == 13)
                {
                    // An inner number must start with preLocalNoInner and be exactly 13 characters
                    // long. The counter value is parsed from the six characters at positions 1 to
                    // 6.
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(localNo.Substring(1, 6));
                    lock (BaseLib.GlobalValues.lockInnerLocanNo)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumber_Inner)
                        {
                            BaseLib.GlobalValues.localCurrentNumber_Inner = newLocalInt;
                        }
                    }
                }
                else if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(BaseLib.GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                {
                    // StockHK, StockCN and StockAM numbers have no length check: the prefix is cut
                    // off by its length and the rest is parsed, so a remainder of 42 gives 42.
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(localNo.Substring(BaseLib.GlobalConstants.STOCKHK_ORDER_LOCALNO_START.Length));
                    lock (BaseLib.GlobalValues.lockStockHKLocalNo)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumberStockHK)
                        {
                            BaseLib.GlobalValues.localCurrentNumberStockHK = newLocalInt;
                        }
                    }
                }
                else if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(BaseLib.GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                {
                    // Same handling as the StockHK branch, using the StockCN prefix, lock and
                    // counter.
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(localNo.Substring(BaseLib.GlobalConstants.STOCKCN_ORDER_LOCALNO_START.Length));
                    lock (BaseLib.GlobalValues.lockStockCNLocalNo)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumberStockCN)
                        {
                            BaseLib.GlobalValues.localCurrentNumberStockCN = newLocalInt;
                        }
                    }
                }
                else if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(BaseLib.GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                {
                    // Same handling as the StockHK branch, using the StockAM prefix, lock and
                    // counter.
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(localNo.Substring(BaseLib.GlobalConstants.STOCKAM_ORDER_LOCALNO_START.Length));
                    lock (BaseLib.GlobalValues.lockStockAMLocalNo)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumberStockAM)
                        {
                            BaseLib.GlobalValues.localCurrentNumberStockAM = newLocalInt;
                        }
                    }
                }
                else if (BaseLib.GlobalFunctions.nvl(localNo).StartsWith(BaseLib.GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    // Strategy numbers use Replace, which removes the prefix wherever it appears
                    // in the string, not only at the start, before parsing.
                    int newLocalInt = BaseLib.GlobalFunctions.PaseInt(localNo.Replace(BaseLib.GlobalConstants.STRATEGY_ORDER_LOCALNO_START, ""));
                    lock (BaseLib.GlobalValues.lockStrategyLocanNo)
                    {
                        if (newLocalInt > BaseLib.GlobalValues.localCurrentNumberStrategy)
                        {
                            BaseLib.GlobalValues.localCurrentNumberStrategy = newLocalInt;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Maps validity codes "1", "2" and "4" to the today, forever and IOC constants. Any other
        /// value, including "3", falls back to VALIDATE_TODAY.
        /// </summary>
        public static string getValidateByCode(string code)
        {
            if (BaseLib.GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.VALIDATE_TODAY;
            }
            else if (BaseLib.GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.VALIDATE_FOREVER;
            }
            else if (BaseLib.GlobalFunctions.nvl(code) == "4")
            {
                return GlobalConstants.VALIDATE_IOC;
            }
            else
            {
                return GlobalConstants.VALIDATE_TODAY;
            }
        }
    }
}
