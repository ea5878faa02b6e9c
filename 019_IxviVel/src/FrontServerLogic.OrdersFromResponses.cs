/*
 * Turns the server's order replies into WeiTuoInfo rows, with one generator per market: Hong Kong
 * stock, the "AM" stock variant, mainland stock, spot, and futures. It can also copy a WeiTuoInfo
 * into a GuaDanInfo and build a ConditionOrderInfo from a ConditionReqInfo. Each generator follows
 * the same path: it records the local number with GlobalFunctions.updateMaxLocalNo, copies
 * identifiers, maps code fields to display values, formats prices with the given dotLength, fills
 * fixed defaults for fill, trigger and cancel fields, and then picks a status and the colors that
 * depend on it. The variants differ in where the exchange code, user and instrument name come
 * from, in which price types clear the order price, and in how status and trade type are chosen.
 * Any exception is logged and gives an empty WeiTuoInfo or GuaDanInfo, or null for condition
 * orders, so a half-filled object is never returned.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using System.Net.NetworkInformation;
using BaseLib.bean;


namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Builds a GuaDanInfo from a WeiTuoInfo by copying nearly every field one for one. Only
        /// two values are computed rather than copied: OrderTradeType, which is recomputed from
        /// addReduce, and restNumber, which is the ordered quantity minus the filled quantity. If
        /// anything throws, the exception is logged and a blank GuaDanInfo comes back instead of a
        /// partial copy. A new field on WeiTuoInfo is not carried over unless it is added to this
        /// list.
        /// </summary>
        private BaseLib.Bean.GuaDanInfo changeWeiTuoToGuaDan(BaseLib.Bean.WeiTuoInfo weituo)
        {
            try
            {
                BaseLib.Bean.GuaDanInfo guadan = new BaseLib.Bean.GuaDanInfo();
                guadan.accountNo = weituo.accountNo;
                guadan.addReduce = weituo.addReduce;
                // OrderTradeType is not copied from the source; it is derived again from the
                // addReduce value that was just assigned, so this line must stay after the
                // addReduce copy.
                guadan.OrderTradeType = BaseLib.GlobalFunctions.GetOrderTradeTypeDesc(guadan.addReduce);
                guadan.currencyNo = weituo.currencyNo;
                guadan.currencyName = weituo.currencyName;
                guadan.buySale = weituo.buySale;
                guadan.code = weituo.code;
                guadan.name = weituo.name;
                guadan.code2 = weituo.code2;
                guadan.date = weituo.date;
                guadan.localNo = weituo.localNo;
                guadan.menberNo = weituo.menberNo;
                guadan.responseInfo = weituo.responseInfo;
                guadan.stopAddPrice = weituo.stopAddPrice;
                guadan.stopReducePrice = weituo.stopReducePrice;
                guadan.submitTime = weituo.submitTime;
                guadan.systemNo = weituo.systemNo;
                guadan.toubao = weituo.toubao;
                guadan.tradeAccountNo = weituo.tradeAccountNo;
                guadan.jiaoyisuo_code = weituo.jiaoyisuo_code;
                guadan.validDate = weituo.validDate;
                guadan.xiadanUser = weituo.xiadanUser;
                guadan.xiweiNo = weituo.xiweiNo;
                guadan.MaxShow = weituo.MaxShow;
                guadan.MinQty = weituo.MinQty;
                guadan.okAdvPrice = weituo.okAdvPrice;
                guadan.okNumber = weituo.okNumber;
                guadan.orderNo = weituo.orderNo;
                guadan.orderType = weituo.orderType;
                guadan.priceType = weituo.priceType;
                guadan.reduceType = weituo.reduceType;
                guadan.status = weituo.status;
                guadan.time = weituo.time;
                guadan.tradeNumber = weituo.tradeNumber;
                guadan.tradePrice = weituo.tradePrice;
                guadan.tradeType = weituo.tradeType;
                guadan.triggerCondition = weituo.triggerCondition;
                guadan.triggerMethod = weituo.triggerMethod;
                guadan.triggerPrice = weituo.triggerPrice;

                guadan.branchCd = weituo.branchCd;
                guadan.conditionPrice = weituo.conditionPrice;
                guadan.conditionType = weituo.conditionType;
                guadan.errorCd = weituo.errorCd;
                guadan.fillType = weituo.fillType;
                guadan.ipAddress = weituo.ipAddress;
                guadan.numbers = weituo.numbers;
                guadan.originalPrice = weituo.originalPrice;
                guadan.userId = weituo.userId;


                // The remaining quantity is worked out from two strings parsed as integers and is
                // stored back as a string. For example, tradeNumber "10" and okNumber "3" give
                // restNumber "7".
                guadan.restNumber = (BaseLib.GlobalFunctions.PaseInt(weituo.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(weituo.okNumber)).ToString();
                guadan.yingsunNo = weituo.yingsunNo;
                guadan.strategyId = weituo.strategyId;
                guadan.shouxufei = weituo.shouxufei;




                return guadan;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Callers always get a non-null object, but after a failure every field is at its
                // default, so the row cannot be told apart from an empty one except through the
                // exception log.
                return new BaseLib.Bean.GuaDanInfo();
            }
        }


        /// <summary>
        /// Builds a Hong Kong stock order row. Unlike the other generators it logs a start and end
        /// entry keyed by localNo, takes userId from the response rather than from obj, and maps
        /// the server's orderState to three different statuses instead of always using the queued
        /// status.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockHK(CommonClassLib.NetInfo obj, CommonClassLib.OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            BaseLib.Bean.WeiTuoInfo info = new BaseLib.Bean.WeiTuoInfo();
            try
            {
                GlobalFunctions.logOperation("生成港股委托数据开始:" + responseInfo.localNo);
                info.localNo = responseInfo.localNo;
                // The maximum local number is updated before any other field is read. This side
                // effect therefore remains even if a later step throws and the empty object is
                // returned.
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.code = responseInfo.code;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = BaseLib.GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                // buySale is converted from the server code first, because the font color on the
                // following lines is looked up from the converted value, not from the raw code.
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;

                info.cellFontColor2 = getBuySaleFontColor(info.buySale);


                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                // The trigger price is formatted to dotLength decimals. If the result counts as
                // null per GlobalFunctions.isNull, the next line replaces it with a zero formatted
                // at the same precision, so the column never shows an empty trigger price.
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The HK-specific mapping from price type to order type name runs before the price
                // type is used to clear the order price, so clearing tradePrice does not affect
                // it.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);

                // For price types "2" and "6" the order price is cleared. When contract info is
                // present, this empty string is then passed through getFormatMoney further down.
                if (info.priceType == "2" || info.priceType == "6")
                {
                    info.tradePrice = "";
                }
                info.okNumber = "0";
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                // The fee is formatted with the global money precision, not with dotLength, so it
                // can show a different number of decimals than the prices.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // The stock lookup runs whether or not contract info exists, but its name is only
                // used inside the branch below.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                // Without contract info, name and currency stay unset and tradePrice keeps the raw
                // or cleared response string without formatting. Both currency fields take the
                // contract's FCurrencyNo, so currencyName holds the currency number, not a
                // separate display name.
                if (heyueInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = heyueInfo.FCurrencyNo;
                    info.currencyName = heyueInfo.FCurrencyNo;
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);

                }
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";
                info.triggerMethod = "无";
                info.triggerCondition = "无";
                info.userId = responseInfo.userId;
                // The placing user comes from the connection's todayCanUse field, while userId
                // above comes from the response itself.
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // orderState "8" gives the DAISONGCHU status, "9" gives DAIGENGGAI, and every
                // other value, including null, gives YIPAIDUI.
                if (responseInfo.orderState == "8")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                }
                //如果服务器返回待改状态则显示服务器返回的
                else if (responseInfo.orderState == "9")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                }
                else
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                }
                // The status color is derived after the status is chosen. Reordering these lines
                // would color the row from an unset status.
                info.cellFontColor = getStatusColor(info.status);
                // Trade type is a display name looked up from the response's FIsRiskOrder code;
                // validDate is converted from its code in the same way on the next line.
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                info.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
                GlobalFunctions.logOperation("生成港股委托数据完成:" + responseInfo.localNo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new BaseLib.Bean.WeiTuoInfo();
            }

            return info;
        }



        /// <summary>
        /// Builds an order row for the "AM" stock variant. It follows the HK generator, with four
        /// differences: the exchange code comes from obj, the price types that clear the price are
        /// "2" and "4", userId comes from obj, and the status is always the queued status.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockAM(CommonClassLib.NetInfo obj, CommonClassLib.OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            BaseLib.Bean.WeiTuoInfo info = new BaseLib.Bean.WeiTuoInfo();
            try
            {
                info.localNo = responseInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.code = responseInfo.code;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = BaseLib.GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                // The exchange code is read from the connection object obj, not from the response
                // as the HK, CN, spot and futures generators do.
                info.jiaoyisuo_code = obj.exchangeCode;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;

                info.cellFontColor2 = getBuySaleFontColor(info.buySale);


                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The order type uses the AM-specific mapping. Note that the price types cleared
                // below ("2", "4") differ from those cleared in the HK generator ("2", "6").
                info.orderType = GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);

                if (info.priceType == "2" || info.priceType == "4")
                {
                    info.tradePrice = "";
                }
                info.okNumber = "0";
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // The name lookup reuses the HK stock lookup by code; the result is only read when
                // heyueInfo is not null.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                if (heyueInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = heyueInfo.FCurrencyNo;
                    info.currencyName = heyueInfo.FCurrencyNo;
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);

                }
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";
                info.triggerMethod = "无";
                info.triggerCondition = "无";
                // Both userId and xiadanUser come from obj.todayCanUse here, so the response's own
                // userId is ignored.
                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // 下单成功的不管是什么状态都设置为已排队，状态有服务器后面推送过来的回报来修改

                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//兼容美股和沪港通
                // The color is fixed by the queued status set just above, since no branch on
                // orderState exists in this variant.
                info.cellFontColor = getStatusColor(info.status);
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                info.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new BaseLib.Bean.WeiTuoInfo();
            }

            return info;
        }


        /// <summary>
        /// Builds a mainland stock order row. It sets neither addReduce nor OrderTradeType, does
        /// not clear the order price for any price type, and chooses the trade type according to a
        /// global flag.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockCN(CommonClassLib.NetInfo obj, CommonClassLib.OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            BaseLib.Bean.WeiTuoInfo info = new BaseLib.Bean.WeiTuoInfo();
            try
            {
                info.localNo = responseInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.code = responseInfo.code;

                // The exchange code comes from the response, as in the HK generator.
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;

                info.cellFontColor2 = getBuySaleFontColor(info.buySale);


                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The order type comes from this class's getOrderTypeByCdStockCN, not from a
                // GlobalFunctions mapping, and the price stays as sent whatever the price type is.
                info.orderType = getOrderTypeByCdStockCN(info.priceType);

                info.okNumber = "0";
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // The name is again taken from the HK stock lookup by code, and it is used only
                // when contract info is present.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (heyueInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = heyueInfo.FCurrencyNo;
                    info.currencyName = heyueInfo.FCurrencyNo;
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);

                }
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";
                info.triggerMethod = "无";
                info.triggerCondition = "无";
                // Both user fields come from the connection object, as in the AM variant.
                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // 下单成功的不管是什么状态都设置为已排队，状态有服务器后面推送过来的回报来修改

                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//兼容美股和沪港通
                info.cellFontColor = getStatusColor(info.status);

                // When GlobalValues.isTradeStockCN is set, the trade type follows the response's
                // FIsRiskOrder code; otherwise every row is labelled with the MARKET trade type
                // constant.
                if (GlobalValues.isTradeStockCN)
                {
                    info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                }
                else
                {
                    info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }


                info.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new BaseLib.Bean.WeiTuoInfo();
            }

            return info;
        }

        /// <summary>
        /// Builds a spot order row. Its order type and trade type are constants, and its name
        /// lookup uses the spot gold table instead of the HK stock table.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfoSpot(CommonClassLib.NetInfo obj, CommonClassLib.OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            BaseLib.Bean.WeiTuoInfo info = new BaseLib.Bean.WeiTuoInfo();
            try
            {
                info.localNo = responseInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.code = responseInfo.code;

                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;

                info.cellFontColor2 = getBuySaleFontColor(info.buySale);


                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The order type is always the mainland limit constant, whatever priceType says,
                // although priceType itself is still stored on the row.
                info.orderType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;

                info.okNumber = "0";
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // The spot lookup runs unconditionally, but its result is only read when heyueInfo
                // is not null.
                StockInfo stock = GlobalFunctions.getStockInfoSpotGold(responseInfo.code);

                if (heyueInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = heyueInfo.FCurrencyNo;
                    info.currencyName = heyueInfo.FCurrencyNo;
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);

                }
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";
                info.triggerMethod = "无";
                info.triggerCondition = "无";
                // Both user fields come from obj.todayCanUse, as in the other non-HK stock
                // generators.
                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // 下单成功的不管是什么状态都设置为已排队，状态有服务器后面推送过来的回报来修改

                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//兼容美股和沪港通
                info.cellFontColor = getStatusColor(info.status);


                // The trade type is always MARKET; FIsRiskOrder is not consulted for spot orders.
                info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                info.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new BaseLib.Bean.WeiTuoInfo();
            }

            return info;
        }





        /// <summary>
        /// Builds a futures order row from a UseContract. The instrument lookup here depends on the
        /// contract, and MaxShow and MinQty are copied only in this generator. addReduce is filled
        /// only for certain exchanges and OrderTradeType is never set.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfo(CommonClassLib.NetInfo obj, CommonClassLib.OrderResponseInfo responseInfo, CommonClassLib.UseContract heyueInfo, int dotLength)
        {
            BaseLib.Bean.WeiTuoInfo info = new BaseLib.Bean.WeiTuoInfo();
            try
            {
                info.localNo = responseInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;

                info.cellFontColor2 = getBuySaleFontColor(info.buySale);


                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The order type comes from the general getOrderTypeByCd mapping used for futures.
                info.orderType = getOrderTypeByCd(info.priceType);
                /*期权的时候开平清仓的订单，时价是限价单，会从本地fcontract中获取错误的上限价下限价，所以这里此时请现将委托价格清空*/
                {
                    // Price types "2" and "4" clear the order price before the formatting step
                    // below, for the reason given in the comment above.
                    if (info.priceType == "2" || info.priceType == "4")
                    {
                        info.tradePrice = "";
                    }
                }
                info.okNumber = "0";
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                // Filled quantity, average fill price and fee start at zero, because this row
                // represents a newly accepted order.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // The stock lookup uses the contract's code and FExchangeNo and sits inside the
                // null check, so nothing is looked up when contract info is missing.
                if (heyueInfo != null)
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyueInfo.code, heyueInfo.FExchangeNo);
                    info.name = stock.name;
                    // currencyNo comes from the contract's commodity currency, while currencyName
                    // comes from the looked-up stock's currencyNo. Unlike the stock generators,
                    // the two fields can therefore differ.
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = stock.currencyNo;     //增加币种中缀，解决核价问题
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);

                }
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";
                info.triggerMethod = "无";
                info.triggerCondition = "无";
                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                // Every accepted futures order starts as queued; later pushes from the server are
                // expected to change the status.
                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;

                info.cellFontColor = getStatusColor(info.status);
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                info.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                // Display and minimum quantity settings are carried over from the response only
                // for futures orders.
                info.MaxShow = responseInfo.MaxShow;
                info.MinQty = responseInfo.MinQty;
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
                //增加判定是否为国内期货品种的开平辅助判定
                if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                {
                    info.addReduce = BaseLib.GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                }
            }
            catch (Exception ex)
            {
                // As in the other generators, a failure anywhere discards the partly filled info
                // and returns a fresh empty WeiTuoInfo.
                GlobalFunctions.logException(ex);
                return new BaseLib.Bean.WeiTuoInfo();
            }

            return info;
        }


        //生成条件单的数据包

        public BaseLib.bean.ConditionOrderInfo generateConditionOrderInfoByConditionReqInfo(CommonClassLib.ConditionReqInfo info)
        {
            try
            {
                BaseLib.bean.ConditionOrderInfo sp = new BaseLib.bean.ConditionOrderInfo();
                // All fields are filled by updateConditionOrderInfoByConditionReqInfo, so field
                // mapping changes belong in that method, which can also refresh an existing
                // object.
                updateConditionOrderInfoByConditionReqInfo(sp, info);
                return sp;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Unlike the WeiTuoInfo generators, this method returns null on failure, so
                // callers must check for null before using the result.
                return null;
            }
        }



    }
}
