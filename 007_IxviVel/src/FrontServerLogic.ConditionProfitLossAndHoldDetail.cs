/*
 * Converts server responses for condition orders, profit/loss orders and hold details into the
 * display records the front end uses. Each method looks up the contract by code and exchange,
 * formats prices with that contract's decimal length, and builds localized description strings
 * from resource keys. The first two methods also keep running maxima of the local order numbers
 * they see in GlobalValues.maxConditionLocalNo and GlobalValues.maxYingSunLocalNo. The hold-detail
 * method builds a new record, adds it to the shared detail list on the main form's thread, and
 * then updates the hold totals. Every method catches and logs its own exceptions, so a failure can
 * leave a record partly updated.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using System;
using static BaseLib.GlobalFunctions;

namespace IxviVel
{
    /// <summary>
    /// 交易前置服务器业务逻辑类。
    /// </summary>
    public partial class FrontServerLogic
    {
        /* 条件单数据转换/更新开始 */
        /// <summary>
        /// 根据条件单请求返回信息更新条件单记录信息。
        /// </summary>
        /// <param name="dispInfo">需要更新的条件单记录信息。</param>
        /// <param name="info">条件单请求返回信息。</param>
        public void updateConditionOrderInfoByConditionReqInfo(ConditionOrderInfo dispInfo, ConditionReqInfo info)
        {
            // Any exception is logged and swallowed. Fields already copied to dispInfo keep their
            // new values, so a failure midway leaves a partly updated record.
            try
            {
                // Only a missing contract stops the update. stockInfo may be null, and every later
                // use guards it with ?. or a null check.
                CommonClassLib.UseContract tmpContract = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                // Without a contract there is no decimal length for prices, so dispInfo is left
                // untouched and only an operation log line is written.
                if (tmpContract == null)
                {
                    GlobalFunctions.logOperation("合约" + info.contractNo + "不存在，条件单数据" + info.tjLocalNo + "更新失败！");
                    return;
                }
                // This decimal length is used for every price display and every rounded order
                // price in this method.
                int intDotLength = GlobalFunctions.getMoneyDotLength(tmpContract);
                dispInfo.userId = info.userId;
                dispInfo.tjSequence = info.tjSequence;
                //条件单编号-本地[tjLocalNo]
                dispInfo.tjLocalNo = info.tjLocalNo;
                //条件单编号自增最大值
                if (!string.IsNullOrEmpty(dispInfo.tjLocalNo)
                    && dispInfo.tjLocalNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    // Parses the text after the first two characters as a number, and does so only
                    // for local numbers that start with the condition-order prefix.
                    long tmpLocalNo = GlobalFunctions.PaseLong(dispInfo.tjLocalNo.Substring(2));
                    if (tmpLocalNo > GlobalValues.maxConditionLocalNo)
                    {
                        // The shared maximum only ever grows, so replaying older records never
                        // lowers it.
                        GlobalValues.maxConditionLocalNo = tmpLocalNo;
                    }
                }
                //条件单状态[tjStatus]
                dispInfo.tjStatus = GlobalFunctions.getTJStatusByCode(info.tjStatus);
                //客户资金账号[accountNo]
                dispInfo.accountNo = info.accountNo;
                //合约名称[contractName]
                dispInfo.contractName = stockInfo?.name ?? dispInfo.contractName;
                //合约代码[contractNo]
                dispInfo.contractNo = info.contractNo;
                //交易所代码[exchangeNo]
                dispInfo.exchangeNo = info.exchangeNo;
                //前置机[frontId]
                dispInfo.frontId = info.frontId;
                //买卖[tjOrderDirect]
                dispInfo.tjOrderDirect = GlobalFunctions.getBuySaleByCode(info.tjOrderDirect);
                //委托价格[tjOrderPrice],委托价格[tjOrderPriceDisplay]
                dispInfo.tjOrderPrice = info.tjOrderPrice;
                // The decimal price is turned into text and then formatted to intDotLength places
                // for display; the raw value stays in tjOrderPrice.
                dispInfo.tjOrderPriceDisplay = getFormatMoney(dispInfo.tjOrderPrice.ToString(), intDotLength);
                //委托手数[tjOrderQuentity]
                dispInfo.tjOrderQuentity = info.tjOrderQuentity;
                //委托类型[tjOrderType]
                dispInfo.tjOrderType = GlobalFunctions.getOrderTypeByCd(info.tjOrderType);
                //委托有效性[tjOrderValidate]
                dispInfo.tjOrderValidate = GlobalFunctions.getValidateByCode(info.tjOrderValidate);
                //触发比较符号[tjTriggerCompare]
                dispInfo.tjTriggerCompare = GlobalFunctions.getConditionSetTriggerCompareNameByCode(info.tjTriggerCompare);
                //触发方式[tjTriggerMethod]
                dispInfo.tjTriggerMethod = GlobalFunctions.getConditionSetTriggerMethodNameByCode(info.tjTriggerMethod);
                //触发价格[tjTriggerPrice],触发价格[tjTriggerPriceDisplay]
                dispInfo.tjTriggerPrice = info.tjTriggerPrice;
                dispInfo.tjTriggerPriceDisplay = getFormatMoney(dispInfo.tjTriggerPrice.ToString(), intDotLength);
                // The trigger time is kept as plain text and reused in the condition strings
                // below.
                dispInfo.tjTime = info.tjTriggerTime.ToString();
                /*触发条件[tjTriggerCondition]*/
                dispInfo.tjTriggerConditionType = info.tjTriggerCondition;
                // For code "1" the text is method, comparator and price. For "2" it is a localized
                // prefix plus the time. For "3" it is the price part and the time joined by a
                // localized word. Any other code leaves tjTriggerCondition as it was.
                if (info.tjTriggerCondition == "1")
                {
                    dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod
                        + dispInfo.tjTriggerCompare
                        + dispInfo.tjTriggerPriceDisplay;
                }
                else if (info.tjTriggerCondition == "2")
                {
                    // This branch reads its text through ZDExtensionMethods.ResourceValue, while
                    // branch "3" uses getTxtByKey.
                    dispInfo.tjTriggerCondition = ZDExtensionMethods.ResourceValue("Msg_Content_100845") + dispInfo.tjTime;
                }
                else if (info.tjTriggerCondition == "3")
                {
                    dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod
                    + dispInfo.tjTriggerCompare + dispInfo.tjTriggerPriceDisplay + GlobalFunctions.getTxtByKey("Msg_Content_100846", null)
                    + dispInfo.tjTime;
                }
                /* 触发委托 */
                string tjOrderType = "";
                // The local tjOrderType holds a buy/sell value, not an order type. Any direction
                // other than buy is treated as sell.
                if (dispInfo.tjOrderDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    tjOrderType = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else
                {
                    tjOrderType = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                //触发委托[tjTriggerOrder]
                if (dispInfo.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    // The limit-order template takes four arguments: type, formatted price, side
                    // and quantity.
                    dispInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_Limit", null),
                        dispInfo.tjOrderType,
                        dispInfo.tjOrderPriceDisplay, tjOrderType, dispInfo.tjOrderQuentity);
                }
                else
                {
                    // The non-limit template leaves out the price and takes only type, side and
                    // quantity.
                    dispInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_NotLimit", null),
                        dispInfo.tjOrderType,
                        tjOrderType, dispInfo.tjOrderQuentity);
                }

                //止损
                string zhisun = "";
                //平仓
                string pingcang = "";
                // Holds the profit/loss order type so both description blocks below can choose
                // between the limit and non-limit template.
                string tmpOrderType = "";
                string currencyNameDisplay = "";
                // Falls back to an empty currency name when no stock info exists, so the
                // descriptions simply show no currency.
                currencyNameDisplay = stockInfo?.currencyName ?? "";
                // The profit/loss part runs only when the response carries a localNo. Otherwise
                // zhisunSet and pingcangSet keep their previous values.
                if (!string.IsNullOrEmpty(info.localNo))
                {
                    // Keeps the running maximum of profit/loss local numbers, the same rule the
                    // list-response method applies.
                    if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(info.localNo))
                    {
                        GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(info.localNo);
                    }
                    //买卖[buySale]
                    dispInfo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                    //平仓标志[closeFlag]
                    dispInfo.closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag);
                    //永久有效[isPermanent]
                    dispInfo.isPermanent = GlobalFunctions.getValidityByCode(info.isPermanent);
                    //盈损单编号-本地[localNo]
                    dispInfo.localNo = info.localNo;
                    //止损下单数量[orderQuantity]止盈下单数量[orderQuantity]
                    dispInfo.orderQuantity = info.orderQuantity;
                    //盈损委托类型[orderType]
                    dispInfo.orderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                    tmpOrderType = dispInfo.orderType;
                    //状态[status]
                    dispInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                    //止损点差[stopLossDot]
                    dispInfo.stopLossDot = info.stopLossDot;
                    //止损价格[stopLossPrice]
                    dispInfo.stopLossPrice = info.stopLossPrice;
                    //止盈点差[stopProfitDot]
                    dispInfo.stopProfitDot = info.stopProfitDot;
                    //止盈价格[stopProfitPrice]
                    dispInfo.stopProfitPrice = info.stopProfitPrice;
                    //触发方式[triggerType]
                    dispInfo.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                    //盈损编号[yingsunNo]
                    dispInfo.yingsunNo = info.yingsunNo;
                    //止损触发条件
                    string triggerMehtod = "";

                    // Trigger-type codes "1" to "3" map to localized method names. Any other code
                    // leaves triggerMehtod empty, so the description starts with no method text.
                    if (info.triggerType == "1")
                    {
                        triggerMehtod = getTxtByKey("Common_comboBox_triggerMethod_1", null);
                    }
                    else if (info.triggerType == "2")
                    {
                        triggerMehtod = getTxtByKey("Common_comboBox_triggerMethod_2", null);
                    }
                    else if (info.triggerType == "3")
                    {
                        triggerMehtod = getTxtByKey("Common_comboBox_triggerMethod_3", null);
                    }

                    string comType = "";
                    string profitComType = "";
                    decimal zhisunPrice = 0;
                    decimal profitPrice = 0;
                    string profitOrderType = "";
                    // orderPrice is the size of one dot. It defaults to the contract's FUpperTick
                    // and is replaced by getMinPriceChange only when stock info exists. It is
                    // shared by the stop-loss and take-profit calculations.
                    string orderPrice = tmpContract.FUpperTick.ToString();
                    // A buy position is closed by selling. Its stop-loss fires on "<=", its
                    // take-profit on ">=", and both order prices are the trigger minus dots times
                    // tick. For example, trigger 100, 2 dots and tick 0.5 give 99, before any
                    // scaling by getRealPrice and getDisplayPrice.
                    if (GlobalFunctions.getBuySaleByCode(info.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        profitOrderType = GlobalConstants.TRADE_BUYSALE_SALE;
                        comType = "<=";
                        profitComType = ">=";
                        // With no stop-loss price, zhisunPrice stays 0, and that 0 is still
                        // formatted into stopLossOrderPrice below.
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            // 止损触发价
                            zhisunPrice = PaseDecimal(info.stopLossPrice);
                            // 止损盈价
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfo != null)
                                {
                                    // When stockInfo is null this line is skipped and FUpperTick
                                    // stays the dot size for both the stop-loss and the
                                    // take-profit.
                                    orderPrice = getMinPriceChange(info.stopLossPrice, stockInfo, true);
                                }

                                // Both the trigger and the dot offset are converted with
                                // getRealPrice before subtracting. The difference is converted
                                // back with getDisplayPrice, which receives stockInfo even when it
                                // is null.
                                zhisunPrice = getDisplayPrice(stockInfo, getRealPrice(tmpContract, zhisunPrice)
                                    - getRealPrice(tmpContract, PaseDecimal(info.stopLossDot) * PaseDecimal(orderPrice)));
                            }
                        }

                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            // 止盈触发价
                            profitPrice = PaseDecimal(info.stopProfitPrice);
                            // 止盈盈价
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfo != null)
                                {
                                    orderPrice = getMinPriceChange(info.stopProfitPrice, stockInfo, true);
                                }
                                // For a buy position the take-profit order price is also the
                                // trigger minus the dot offset, the same direction as the
                                // stop-loss.
                                profitPrice = getDisplayPrice(stockInfo, getRealPrice(tmpContract, profitPrice)
                                    - getRealPrice(tmpContract, PaseDecimal(info.stopProfitDot) * PaseDecimal(orderPrice)));
                            }
                        }
                    }
                    else
                    {
                        // A sell position is closed by buying, so the comparators swap: the
                        // stop-loss fires on ">=" and the take-profit on "<=".
                        profitOrderType = GlobalConstants.TRADE_BUYSALE_BUY;
                        comType = ">=";
                        profitComType = "<=";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            // 止损触发价
                            zhisunPrice = PaseDecimal(info.stopLossPrice);
                            // 止损盈价
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfo != null)
                                {
                                    orderPrice = getMinPriceChange(info.stopLossPrice, stockInfo, true);
                                }

                                // On the sell side the dot offset is added, so trigger 100 with 2
                                // dots of 0.5 gives 101 before scaling.
                                zhisunPrice = getDisplayPrice(stockInfo, getRealPrice(tmpContract, zhisunPrice)
                                    + getRealPrice(tmpContract, PaseDecimal(info.stopLossDot) * PaseDecimal(orderPrice)));
                            }
                        }

                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            // 止盈触发价
                            profitPrice = PaseDecimal(info.stopProfitPrice);
                            // 止盈盈价
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfo != null)
                                {
                                    orderPrice = getMinPriceChange(info.stopProfitPrice, stockInfo, true);
                                }
                                profitPrice = getDisplayPrice(stockInfo, getRealPrice(tmpContract, profitPrice)
                                    + getRealPrice(tmpContract, PaseDecimal(info.stopProfitDot) * PaseDecimal(orderPrice)));
                            }
                        }
                    }
                    // The computed prices are rounded by formatting to intDotLength places and
                    // then parsed back. They are written onto the input info, not onto dispInfo.
                    info.stopLossOrderPrice = PaseDecimal(getFormatMoney(zhisunPrice.ToString(), intDotLength));
                    info.stopProfitOrderPrice = PaseDecimal(getFormatMoney(profitPrice.ToString(), intDotLength));

                    //止损触发[zhisunSet]
                    if (!string.IsNullOrEmpty(info.stopLossPrice))
                    {
                        // The base text combines trigger method, comparator, trigger price and
                        // currency. The order part is appended next.
                        zhisun += string.Format(getTxtByKey("ConditionSet_StopLossProfit_Base", null), triggerMehtod, comType,
                            info.stopLossPrice, currencyNameDisplay);
                        // Only a limit order shows the computed order price. The side is always
                        // the closing side, profitOrderType, which is the opposite of the
                        // position.
                        if (tmpOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            zhisun += string.Format(getTxtByKey("ConditionSet_StopLossProfit_Limit", null), tmpOrderType, info.stopLossOrderPrice,
                            profitOrderType, info.orderQuantity);
                        }
                        else
                        {
                            zhisun += string.Format(getTxtByKey("ConditionSet_StopLossProfit_NotLimit", null), tmpOrderType,
                            profitOrderType, info.orderQuantity);
                        }
                    }
                    //止盈触发[pingcangSet]
                    if (!string.IsNullOrEmpty(info.stopProfitPrice))
                    {
                        // The take-profit text uses profitComType and stopProfitOrderPrice but the
                        // same trigger method and quantity as the stop-loss text.
                        pingcang += string.Format(getTxtByKey("ConditionSet_StopLossProfit_Base", null), triggerMehtod, profitComType,
                            info.stopProfitPrice, currencyNameDisplay);
                        if (tmpOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            pingcang += string.Format(getTxtByKey("ConditionSet_StopLossProfit_Limit", null), tmpOrderType, info.stopProfitOrderPrice,
                            profitOrderType, info.orderQuantity);
                        }
                        else
                        {
                            pingcang += string.Format(getTxtByKey("ConditionSet_StopLossProfit_NotLimit", null), tmpOrderType,
                            profitOrderType, info.orderQuantity);
                        }
                    }

                    // Each string is empty when its trigger price was empty, so a record can show
                    // only a stop-loss, only a take-profit, or neither.
                    dispInfo.zhisunSet = zhisun;
                    dispInfo.pingcangSet = pingcang;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller gets no signal that the record may be
                // incomplete.
                GlobalFunctions.logException(ex);
            }
        }
        /* 条件单数据转换/更新结束 */

        /* 盈损单数据转换/更新开始 */

        /// <summary>
        /// 根据盈损单查询返回信息更新盈损单记录信息。
        /// </summary>
        /// <param name="newInfo">需要更新的盈损单记录信息。</param>
        /// <param name="tmpInfo">盈损单返回信息。</param>
        public void updateYingSunSetInfoByYingSunListResponseInfo(YingSunSetInfo newInfo, YingSunListResponseInfo tmpInfo)
        {
            // Any exception is logged and swallowed, and fields assigned before the failure stay
            // set on newInfo.
            try
            {
                //买卖[buySale]
                newInfo.setType = tmpInfo.setType;
                // These fields are copied before the contract lookup, so they are already set on
                // newInfo even when the method returns early below.
                newInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                // An empty cancelled quantity is shown as "0"; filledQuantity follows the same
                // rule below.
                newInfo.canceledQuantity = string.IsNullOrEmpty(tmpInfo.canceledQuantity) ? "0" : tmpInfo.canceledQuantity;
                newInfo.contractNo = tmpInfo.contractNo;
                newInfo.exchangeNo = tmpInfo.exchangeNo;
                CommonClassLib.UseContract tmpContract = GlobalFunctions.getContractInfoByCodeAndExchange(newInfo.contractNo, newInfo.exchangeNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(newInfo.contractNo, newInfo.exchangeNo);
                if (tmpContract == null)
                {
                    // The message shows newInfo.localNo as it was before this call, because
                    // localNo is only assigned further down.
                    GlobalFunctions.logOperation("合约" + newInfo.contractNo + "不存在，盈损单数据" + newInfo.localNo + "加载失败！");
                    return;
                }
                int intDotLength = 0;
                if (tmpContract != null)
                {
                    intDotLength = GlobalFunctions.getMoneyDotLength(tmpContract);
                    newInfo.contractName = stockInfo?.name ?? newInfo.contractName;
                    // When stock info is null, the contract name and exchange name keep their
                    // previous values.
                    newInfo.exchangeName = stockInfo?.jiaoyisuo ?? newInfo.exchangeName;
                }
                //已成交手数[filledQuantity]
                newInfo.filledQuantity = string.IsNullOrEmpty(tmpInfo.filledQuantity) ? "0" : tmpInfo.filledQuantity;
                //盈损单编号-本地[localNo]
                newInfo.localNo = tmpInfo.localNo;
                //盈损单号自增最大值
                if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(newInfo.localNo))
                {
                    // Raises the shared maximum of profit/loss local numbers and never lowers it.
                    GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(newInfo.localNo);
                }
                //单数量[orderQuantity]
                newInfo.orderQuantity = tmpInfo.orderQuantity;
                //状态[status]
                newInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(tmpInfo.status);
                //止损点差[stopLossDot]
                newInfo.stopLossDot = GlobalFunctions.nvl(tmpInfo.stopLossDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopLossDot);
                //止损价[stopLossPrice]
                newInfo.stopLossPrice = getFormatMoney(tmpInfo.stopLossPrice, intDotLength);
                //止盈点差[stopProfitDot]
                newInfo.stopProfitDot = GlobalFunctions.nvl(tmpInfo.stopProfitDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopProfitDot);
                //止盈价[stopProfitPrice]
                newInfo.stopProfitPrice = getFormatMoney(tmpInfo.stopProfitPrice, intDotLength);
                //触发方式[triggerType]
                newInfo.triggerType = tmpInfo.triggerType;
                //盈损委托类型[orderType]
                newInfo.orderType = tmpInfo.orderType;
                //客户号[userId]
                newInfo.userId = tmpInfo.userId;
                //盈损编号[yingsunNo]
                newInfo.yingsunNo = tmpInfo.yingsunNo;
                //跟踪止损开关
                newInfo.traceFlag = tmpInfo.traceFlag;
                newInfo.tracePriceDiff = tmpInfo.tracePriceDiff;
                // The cast through int drops any fractional part, so an open price of 3.75 becomes
                // 3.
                newInfo.openPrice = (decimal)(int)tmpInfo.openPrice;
                newInfo.validity = tmpInfo.isPermanent;
                // When traceFlag is "1", all take-profit fields are cleared, so only the stop-loss
                // side is shown.
                if (newInfo.traceFlag == "1")
                {
                    newInfo.stopProfitPrice = "";
                    newInfo.stopProfitDot = "";
                    newInfo.stopProfitOrderPrice = decimal.Zero;
                }
                //生效时间[activeDateTime]
                if (!string.IsNullOrEmpty(tmpInfo.activeDateTime))
                {
                    // The first eight characters are formatted by getDateDisplay and the rest is
                    // appended unchanged. A value shorter than eight characters throws, and the
                    // exception is logged.
                    newInfo.activeDateTime = getDateDisplay(tmpInfo.activeDateTime.Substring(0, 8)) + tmpInfo.activeDateTime.Substring(8);
                }
                //触发条件[triggerCondition]
                //触发条件显示[triggerConditionDisplay]
                if (tmpInfo.triggerCondition > 0)
                {
                    newInfo.triggerCondition = tmpInfo.triggerCondition;
                }
                else
                {
                    newInfo.triggerCondition = 1;
                }
                // The display text is built from the final value, including the fallback of 1.
                newInfo.triggerConditionDisplay = getTriggerConditionDisplay(newInfo.triggerCondition);

                //平仓FLAG[closeFlag]
                newInfo.closeFlag = tmpInfo.closeFlag;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /* 盈损单数据转换/更新结束 */

        #region 持仓明细请求返回信息转换
        /// <summary>
        /// HoldDetailResponseInfo 对象转换为 ChiCangDetailInfo 对象。
        /// </summary>
        /// <param name="tmpInfo">持仓明细信息。</param>
        /// <param name="heyueTmpInfo">持仓明细对应的合约综合交易平台信息。</param>
        public void addHoldDetailDataByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int num)
        {
            // Any exception is logged. If it happens before the Invoke, nothing is added to the
            // list and the totals are not updated.
            try
            {
                // A fresh record is built on each call. num is the decimal length used for every
                // money field.
                ChiCangDetailInfo detailInfo = new ChiCangDetailInfo();
                detailInfo.accountNo = tmpInfo.FAccount;

                detailInfo.buySale = getBuySaleByCode(tmpInfo.FDirect);
                detailInfo.chicangType = getHoldTypeByCode(tmpInfo.FHoldType);
                detailInfo.code = tmpInfo.FCode;
                // heyueTmpInfo must not be null: both the commodity type and the trade address are
                // read from it.
                detailInfo.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                detailInfo.filledNo = tmpInfo.FMatchNo;
                detailInfo.jiaoyisuo_code = tmpInfo.FExchangeNo;
                // The forced-close price, the open price and the hold margin are all formatted to
                // num decimal places.
                detailInfo.okAdvPrice = getFormatMoney(tmpInfo.FForciblyClosePrice.ToString(), num);
                detailInfo.okNumber = tmpInfo.FHoldVol.ToString();
                detailInfo.openPrice = getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                detailInfo.tradeAddress = heyueTmpInfo.FExchangeNo;
                detailInfo.deliveryDate = getDateDisplay(tmpInfo.deliveryDate);
                // The name depends on the delivery date, so deliveryDate must be formatted first;
                // the name is built from the formatted text.
                detailInfo.name = getContractName(detailInfo.jiaoyisuo_code, detailInfo.code, detailInfo.deliveryDate);
                detailInfo.holdMargin = getFormatMoney(tmpInfo.holdMargin.ToString(), num);
                //详细持仓信息
                main.Invoke(new Action(() =>
                {
                    // main.Invoke runs this block on the main form's thread and waits for it to
                    // finish. The lock serializes the add with any other code that locks the same
                    // list.
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        // The totals are updated after Invoke returns, on the calling thread,
                        // using the same detail record and contract.
                        addChiCangDetailData(detailInfo, tmpInfo);
                    }
                }));
                //持仓合计信息
                updateHoldTotalByHoldDetailInfo(detailInfo, tmpInfo, heyueTmpInfo, num);
            }
            catch (Exception ex)
            {
                // Only logged. A detail already added to the list stays there even if updating the
                // totals failed.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 
    }
}
