 /*
  * Turns order-submission responses into order records (WeiTuoInfo) for several markets, copies
  * order records into pending-order rows (GuaDanInfo), and keeps the shared futures pending-order
  * list in step with order status reports. updateGuaDanDataInnerByWeituoInfo finds the row by
  * orderNo under a lock on GlobalValues.GuaDanDataListFuturesCN. It then adds, updates or removes
  * that row, depending on whether the report's status is one of five listed statuses. Adding and
  * removing run on the UI thread through main.Invoke, and OnUpdateOrderVol is raised with Add or
  * Del. The generate methods all copy response fields, register localNo through updateMaxLocalNo,
  * fill fixed defaults and, on any exception, log it and return an empty WeiTuoInfo.
  */
 using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BaseLib;
using BaseLib.bean;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 根据委托回报更新面板
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataInnerByWeituoInfo(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            // The whole body is one try block, so a failure anywhere is only logged; the caller
            // gets no error, and a step already run through main.Invoke is not undone.
            try
            {
                // orderNo is the only key used to match a report to a row, so a report without one
                // is dropped before any lookup or event.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }

                GuaDanInfo guadanInfo = null;

                // The lock is held only for the search. FirstOrDefault returns the first row with
                // an equal orderNo, or null if none matches.
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    guadanInfo = GlobalValues.GuaDanDataListFuturesCN.FirstOrDefault(p => p.orderNo == info.orderNo);
                }

                // New-row case: no row exists yet and the status is not one of the five listed.
                // For example, a first report with status TRADE_STATUS_YIPAIDUI lands here, while
                // a first report with TRADE_STATUS_YICHEDAN falls through to the last branch.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                            && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                            && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                            && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                            && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // The conversion also derives restNumber from tradeNumber minus okNumber.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);

                    // Invoke runs the delegate on main's UI thread and blocks this thread until it
                    // returns. addOrInsertGuaDan ("insert" by default) is passed straight to
                    // addGuaDanInfoFuturesCN.
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoFuturesCN(newGuadanInfo, addOrInsertGuaDan);
                    }));

                    // Raised only after the row is added. It reports the full ordered quantity
                    // (tradeNumber) at the parsed order price with ChangeDirection.Add. The
                    // null-conditional call skips it when nothing is subscribed.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                            && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                            && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                            && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                            && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // Existing-row case with a status outside the five: the row is updated in
                    // place through updateGuadanData with TradeType.Common. No volume event is
                    // raised on this path.
                    updateGuadanData(info, guadanInfo, TradeType.Common);
                }
                else
                {
                    // Status is one of the five. If no row was found (for example, a cancel report
                    // for an order never listed), nothing happens.
                    if (guadanInfo != null)
                    {
                        // The Del event uses the row's restNumber, not the report's tradeNumber,
                        // and is raised before the row is removed.
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Del, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));

                        // The removal runs on the UI thread and takes the same lock as the lookup,
                        // so it is serialised with other access that locks this list.
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.GuaDanDataListFuturesCN)
                            {
                                GlobalValues.GuaDanDataListFuturesCN.Remove(guadanInfo);
                            }
                        }));
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 转换委托数据对象为挂单数据对象
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        private GuaDanInfo changeWeiTuoToGuaDan(WeiTuoInfo weituo)
        {
            // Builds a fresh GuaDanInfo by copying each listed field from the order record. Fields
            // not named here, such as the colour fields and ActOkAdvPrice, keep the GuaDanInfo
            // defaults.
            try
            {
                GuaDanInfo guaDan = new GuaDanInfo();

                guaDan.accountNo = weituo.accountNo;
                guaDan.addReduce = weituo.addReduce;
                // OrderTradeType is recomputed from the copied addReduce, not copied from the
                // order record.
                guaDan.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(guaDan.addReduce);

                guaDan.currencyNo = weituo.currencyNo;
                guaDan.currencyName = weituo.currencyName;
                guaDan.buySale = weituo.buySale;
                guaDan.code = weituo.code;
                guaDan.name = weituo.name;
                guaDan.code2 = weituo.code2;
                guaDan.date = weituo.date;
                guaDan.localNo = weituo.localNo;
                guaDan.menberNo = weituo.menberNo;
                guaDan.responseInfo = weituo.responseInfo;
                guaDan.stopAddPrice = weituo.stopAddPrice;
                guaDan.stopReducePrice = weituo.stopReducePrice;
                guaDan.submitTime = weituo.submitTime;
                guaDan.systemNo = weituo.systemNo;
                guaDan.toubao = weituo.toubao;
                guaDan.tradeAccountNo = weituo.tradeAccountNo;
                guaDan.jiaoyisuo_code = weituo.jiaoyisuo_code;
                guaDan.validDate = weituo.validDate;
                guaDan.ValidDateValue = weituo.ValidDateValue;
                guaDan.xiadanUser = weituo.xiadanUser;
                guaDan.xiweiNo = weituo.xiweiNo;

                guaDan.MaxShow = weituo.MaxShow;
                guaDan.MinQty = weituo.MinQty;
                guaDan.okAdvPrice = weituo.okAdvPrice;
                guaDan.okNumber = weituo.okNumber;
                guaDan.orderNo = weituo.orderNo;
                guaDan.orderType = weituo.orderType;
                guaDan.priceType = weituo.priceType;
                guaDan.reduceType = weituo.reduceType;
                guaDan.status = weituo.status;
                guaDan.time = weituo.time;
                guaDan.tradeNumber = weituo.tradeNumber;
                guaDan.tradePrice = weituo.tradePrice;
                guaDan.tradeType = weituo.tradeType;
                guaDan.triggerCondition = weituo.triggerCondition;
                guaDan.triggerMethod = weituo.triggerMethod;
                guaDan.triggerPrice = weituo.triggerPrice;
                guaDan.branchCd = weituo.branchCd;
                guaDan.conditionPrice = weituo.conditionPrice;
                guaDan.conditionType = weituo.conditionType;
                guaDan.errorCd = weituo.errorCd;
                guaDan.fillType = weituo.fillType;
                guaDan.ipAddress = weituo.ipAddress;
                guaDan.numbers = weituo.numbers;
                guaDan.originalPrice = weituo.originalPrice;
                guaDan.userId = weituo.userId;
                // Remaining quantity is ordered minus filled, after both are parsed with PaseInt.
                // For example, tradeNumber "10" and okNumber "3" give restNumber "7". It is stored
                // back as a string.
                guaDan.restNumber = (GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber)).ToString();

                guaDan.yingsunNo = weituo.yingsunNo;
                guaDan.strategyId = weituo.strategyId;

                guaDan.shouxufei = weituo.shouxufei;

                return guaDan;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // On failure an empty GuaDanInfo is returned instead of null, so
                // updateGuaDanDataInnerByWeituoInfo still receives an object to pass to
                // addGuaDanInfoFuturesCN.
                return new GuaDanInfo();
            }
        }

        /// <summary>
        /// 根据提交委托返回信息生成委托对象
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockHK(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            // info is created outside the try, but the catch returns a new empty WeiTuoInfo rather
            // than the partly filled one.
            WeiTuoInfo info = new WeiTuoInfo();

            try
            {
                // Start and end are logged with localNo. A start entry with no matching end entry
                // means the build failed in between.
                GlobalFunctions.logOperation("生成港股委托数据开始:" + responseInfo.localNo);
                info.localNo = responseInfo.localNo;
                // updateMaxLocalNo is called with the response's localNo before any other field is
                // mapped.
                updateMaxLocalNo(info.localNo);//判断并更新最大委托流水号
                info.code = responseInfo.code;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                // The buy/sell code is turned into its display value first, and the font colour is
                // then chosen from that value, so the order of these two lines matters.
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.orderNo = responseInfo.orderNo;
                info.systemNo = responseInfo.systemNo;
                info.accountNo = responseInfo.accountNo;
                info.strategyId = responseInfo.strategyId;
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                info.tradeNumber = responseInfo.orderNumber;
                info.tradePrice = responseInfo.orderPrice;
                // The trigger price is formatted to dotLength decimals. If formatting yields an
                // empty value, it is replaced on the next line by a formatted zero.
                info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                info.triggerPrice = GlobalFunctions.isNull(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;
                info.priceType = responseInfo.priceType;
                // The order type text comes from priceType through the Hong Kong mapping.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);//订单类型(限价单，触价单......)
                // For priceType "2" or "6" the price is blanked before the formatting step below.
                if(info.priceType == "2" || info.priceType == "6")
                {
                    info.tradePrice = "";//市价单，市价单转限价单等都、价格不用显示
                }
                // A new order starts with nothing filled. The average fill price uses the
                // contract's dotLength, while the fee uses GlobalValues.moneyDotLen.
                info.okNumber = "0";//成交数量
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);//成交均价
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // stockInfo is looked up by code in every case but is read only when heyueInfo is
                // not null.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (heyueInfo != null)
                {
                    // name comes from stockInfo, while both currencyNo and currencyName take the
                    // contract's FCurrencyNo.
                    info.name = stockInfo.name;
                    info.currencyNo = heyueInfo.FCurrencyNo;
                    info.currencyName = heyueInfo.FCurrencyNo;
                    // The price is formatted only inside this branch. With a null heyueInfo it
                    // stays as the raw response string, or blank for the price types above.
                    info.tradePrice = GlobalFunctions.getFormatMoney(info.tradePrice, dotLength);
                }

                // Stop prices, second code, reduce type and trigger method and condition get fixed
                // placeholder values.
                info.stopAddPrice = "0";
                info.stopReducePrice = "0";
                info.code2 = "";
                info.reduceType = "";

                info.triggerMethod = "无";
                info.triggerCondition = "无";

                // Here userId comes from the response while xiadanUser comes from obj.todayCanUse.
                // The other generators take both from obj.todayCanUse.
                info.userId = responseInfo.userId;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // Only this generator maps orderState: "8" gives TRADE_STATUS_DAISONGCHU, "9"
                // gives TRADE_STATUS_DAIGENGGAI, and any other value, including null, gives
                // TRADE_STATUS_YIPAIDUI.
                if(responseInfo.orderState == "8")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                }else if(responseInfo.orderState == "9")
                {
                    info.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                }
                else
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//订单状态(已排队)
                }
                
                // The status colour depends on the status chosen just above, so it must be set
                // after it.
                info.cellFontColor = getStatusColor(info.status);
                // tradeType text is derived from the response's FIsRiskOrder.
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                // The displayed validity is the text form of the validity code. The raw code is
                // not kept in this generator.
                info.validDate = getValidateByCode(responseInfo.validDate);//有效期类型整数类型转换成汉字s
                // Date and time are copied as given, with no formatting.
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
                GlobalFunctions.logOperation("生成港股委托数据完成:" + responseInfo.localNo);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }

            return info;
        }

        /// <summary>
        /// 根据提交委托返回信息生成委托对象
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockAM(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            // Follows the same steps as the Hong Kong generator, with these differences: no
            // operation log, exchange code taken from obj, price blanked for priceType "2" or "4",
            // userId taken from obj, status fixed to TRADE_STATUS_YIPAIDUI, and the raw validity
            // code kept.
            WeiTuoInfo info = new WeiTuoInfo();

            try
            {
                info.localNo = responseInfo.localNo;
                updateMaxLocalNo(info.localNo);//判断并更新最大委托流水号
                info.code = responseInfo.code;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                // The exchange code comes from obj.exchangeCode, not from the response.
                info.jiaoyisuo_code = obj.exchangeCode;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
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
                // Order type text uses the AM mapping of priceType.
                info.orderType = GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);//订单类型(限价单，触价单......)
                if (info.priceType == "2" || info.priceType == "4")
                {
                    info.tradePrice = "";//市价单，市价单转限价单等都、价格不用显示
                }
                info.okNumber = "0";//成交数量
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);//成交均价
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // The stock lookup uses getStockInfoStockHK, the same lookup as the Hong Kong
                // generator.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (heyueInfo != null)
                {
                    info.name = stockInfo.name;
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

                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                // The status is always TRADE_STATUS_YIPAIDUI here, whatever the response's
                // orderState.
                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//订单状态(已排队)
                info.cellFontColor = getStatusColor(info.status);
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                info.validDate = getValidateByCode(responseInfo.validDate);//有效期类型整数类型转换成汉字
                // The raw validity code is stored next to its text form. changeWeiTuoToGuaDan
                // copies ValidDateValue into the pending row.
                info.ValidDateValue = responseInfo.validDate;
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }

            return info;
        }

        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoStockCN(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            // Unlike the Hong Kong and AM generators, this one sets neither addReduce nor
            // OrderTradeType and never blanks the price for any priceType.
            WeiTuoInfo info = new WeiTuoInfo();

            try
            {
                info.localNo = responseInfo.localNo;
                updateMaxLocalNo(info.localNo);//判断并更新最大委托流水号
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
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
                // Order type text comes from this class's getOrderTypeByCdStockCN, not from
                // GlobalFunctions.
                info.orderType = getOrderTypeByCdStockCN(info.priceType);//订单类型(限价单，触价单......)
                info.okNumber = "0";//成交数量
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);//成交均价
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // The code is looked up with getStockInfoStockHK. Its name is used only when
                // heyueInfo is not null.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (heyueInfo != null)
                {
                    info.name = stockInfo.name;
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

                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//订单状态(已排队)
                info.cellFontColor = getStatusColor(info.status);
                // When GlobalValues.isTradeStockCN is true, tradeType is derived from
                // FIsRiskOrder. Otherwise it is fixed to TRADE_TRADETYPE_MARKET.
                if (GlobalValues.isTradeStockCN)
                {
                    info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                }
                else
                {
                    info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                info.validDate = getValidateByCode(responseInfo.validDate);//有效期类型整数类型转换成汉字
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }

            return info;
        }

        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoSpot(NetInfo obj, OrderResponseInfo responseInfo, ContractStockHK heyueInfo, int dotLength)
        {
            // Spot variant: order type is always TRADE_ORDERTYPE_STOCKCN_LIMIT whatever priceType
            // says, stock data comes from getStockInfoSpotGold, and tradeType is always
            // TRADE_TRADETYPE_MARKET.
            WeiTuoInfo info = new WeiTuoInfo();

            try
            {
                info.localNo = responseInfo.localNo;
                updateMaxLocalNo(info.localNo);//判断并更新最大委托流水号
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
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
                // priceType is still stored above, but it does not affect orderType or the price
                // here.
                info.orderType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
                info.okNumber = "0";//成交数量
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);//成交均价
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // The lookup runs for every response, but its name is read only when heyueInfo is
                // not null.
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(responseInfo.code);

                if (heyueInfo != null)
                {
                    info.name = stockInfo.name;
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

                info.userId = obj.todayCanUse;
                info.xiadanUser = obj.todayCanUse;
                info.chedanUser = "";
                info.chedanTime = "";
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//订单状态(已排队)
                info.cellFontColor = getStatusColor(info.status);
                // FIsRiskOrder is ignored here, unlike most other generators.
                info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                info.validDate = getValidateByCode(responseInfo.validDate);//有效期类型整数类型转换成汉字
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }

            return info;
        }

        /// <summary>
        /// 根据提交委托返回信息生成委托对象
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfo(NetInfo obj, OrderResponseInfo responseInfo, UseContract heyueInfo, int dotLength)
        {
            // Futures variant taking a UseContract. It is the only generator that copies MaxShow
            // and MinQty, and it sets addReduce only for some exchanges.
            WeiTuoInfo info = new WeiTuoInfo();

            try
            {
                info.localNo = responseInfo.localNo;
                updateMaxLocalNo(info.localNo);//判断并更新最大委托流水号
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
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
                // Order type text uses this class's getOrderTypeByCd. Price is blanked for
                // priceType "2" or "4", as in the AM variant.
                info.orderType = getOrderTypeByCd(info.priceType);//订单类型(限价单，触价单......)
                if(info.priceType == "2" || info.priceType == "4")
                {
                    info.tradePrice = "";//市价单，市价单转限价单等都、价格不用显示
                }
                info.okNumber = "0";//成交数量
                info.ActOkAdvPrice = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);//成交均价
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (heyueInfo != null)
                {
                    // The stock record is found by the contract's code and exchange number, not by
                    // the response code.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyueInfo.code, heyueInfo.FExchangeNo);
                    info.name = stockInfo.name;
                    // currencyNo comes from the contract's CommodityFCurrencyNo, while
                    // currencyName comes from stockInfo.currencyNo.
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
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
                info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;//订单状态(已排队)
                info.cellFontColor = getStatusColor(info.status);
                info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                info.validDate = getValidateByCode(responseInfo.validDate);//有效期类型整数类型转换成汉字
                // Display quantity and minimum quantity are copied straight from the response.
                info.MaxShow =  responseInfo.MaxShow;
                info.MinQty = responseInfo.MinQty;
                info.date = responseInfo.orderDate;
                info.time = responseInfo.orderTime;

                // addReduce is converted and set only when the exchange code passes one of these
                // two checks; for other exchanges it keeps the WeiTuoInfo default. OrderTradeType
                // is never set in this generator.
                if(GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code) || ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                {
                    info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                }
            }
            catch (Exception e)
            {
                // As in the other generators, a failure yields an empty WeiTuoInfo rather than
                // null.
                GlobalFunctions.logException(e);
                return new WeiTuoInfo();
            }

            return info;
        }

        /// <summary>
        /// 生成条件询价交易条件订单对象
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ConditionOrderInfo generateConditionOrderInfoByConditionReqInfo(ConditionReqInfo info)
        {
            // Creates an empty ConditionOrderInfo and fills it through
            // updateConditionOrderInfoByConditionReqInfo, so one mapping serves both creating and
            // updating.
            try
            {
                ConditionOrderInfo conditionOrderInfo = new ConditionOrderInfo();
                updateConditionOrderInfoByConditionReqInfo(conditionOrderInfo, info);
                return conditionOrderInfo;
            }
            catch (Exception e)
            {
                // Unlike the WeiTuoInfo generators, failure here returns null, so callers must
                // check the result before using it.
                GlobalFunctions.logException(e);
                return null;
            }
        }
    }
}
