/*
 * Converts server query results into display records for condition orders with their attached
 * stop-loss/take-profit settings, for profit/loss orders, and for position (hold) details. Each
 * method reads a futures contract to get decimal places and names. It maps server codes to display
 * text through GlobalFunctions and formats prices to the contract's decimals. As a side effect it
 * raises the shared counters GlobalValues.maxConditionLocalNo and GlobalValues.maxYingSunLocalNo
 * to the highest local numbers seen. Exceptions are logged and swallowed, so a failure can leave
 * the target object only partly updated.
 */
using System;
using BaseLib;
using BaseLib.bean;
using CommonClassLib;
using CommonFunction;
using CommonFunction.database;
using CommonFunction.bean;
using CommonFunction.stocktrade;
using BaseLib.option;
using System.Windows.Forms;
using ManagementSystem;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// 实现 FormMain 与 服务器逻辑 进行联动
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 根据查询得到的条件单数据更新 ConditionOrderInfo 显示条件单数据
        /// </summary>
        /// <param name="dispInfo"></param>
        /// <param name="info"></param>
        public void updateConditionOrderInfoByConditionReqInfo(ConditionOrderInfo dispInfo, ConditionReqInfo info)
        {
            // Any exception is logged at the end and not rethrown, so dispInfo may keep a mix of
            // new and old values.
            try
            {
                // The contract lookup comes first because decimal places, contract name and
                // currency name depend on it. When it is missing, the method logs and returns
                // before any dispInfo field is written.
                UseContract contractInfoFutures = GlobalFunctions.getContractInfoFutures(info.contractNo);
                if (contractInfoFutures == null)
                {
                    GlobalFunctions.logOperation("合约" + info.contractNo + "不存在，条件单数据" + info.tjLocalNo + "更新失败！");
                    return;
                }

                // This decimal count formats every price produced below, including the stop-loss
                // and take-profit order prices written back into info.
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoFutures);

                dispInfo.userId = info.userId;
                dispInfo.tjSequence = info.tjSequence;
                dispInfo.tjLocalNo = info.tjLocalNo;
                // For local numbers with the condition prefix, everything after the first two
                // characters is parsed. The result only ever raises
                // GlobalValues.maxConditionLocalNo, so that counter holds the highest number
                // loaded so far.
                if (!string.IsNullOrEmpty(dispInfo.tjLocalNo) && dispInfo.tjLocalNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    long localNo = GlobalFunctions.PaseLong(dispInfo.tjLocalNo.Substring(2));
                    if (localNo > GlobalValues.maxConditionLocalNo)
                    {
                        GlobalValues.maxConditionLocalNo = localNo;
                    }
                }
                // Status, direction, order type, validity and trigger fields are stored as display
                // names from code lookups, not as raw codes.
                dispInfo.tjStatus = GlobalFunctions.getTJStatusByCode(info.tjStatus);
                dispInfo.accountNo = info.accountNo;
                dispInfo.contractName = contractInfoFutures.ContractFName;
                dispInfo.contractNo = info.contractNo;
                dispInfo.exchangeNo = info.exchangeNo;
                dispInfo.frontId = info.frontId;
                dispInfo.tjOrderDirect = GlobalFunctions.getBuySaleByCode(info.tjOrderDirect);
                dispInfo.tjOrderPrice = info.tjOrderPrice;
                // The raw price stays in tjOrderPrice, and this display copy is rounded to the
                // contract's decimal places.
                dispInfo.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(dispInfo.tjOrderPrice.ToString(), moneyDotLength);
                dispInfo.tjOrderQuentity = info.tjOrderQuentity;
                dispInfo.tjOrderType = GlobalFunctions.getOrderTypeByCd(info.tjOrderType);
                dispInfo.tjOrderValidate = GlobalFunctions.getValidateByCode(info.tjOrderValidate);
                dispInfo.tjTriggerCompare = GlobalFunctions.getConditionSetTriggerCompareNameByCode(info.tjTriggerCompare);
                dispInfo.tjTriggerMethod = GlobalFunctions.getConditionSetTriggerMethodNameByCode(info.tjTriggerMethod);
                dispInfo.tjTriggerPrice = info.tjTriggerPrice;
                dispInfo.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(dispInfo.tjTriggerPrice.ToString(), moneyDotLength);
                // The trigger text is the trigger method name, the comparison name and the
                // formatted trigger price joined together with no separators.
                dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod + dispInfo.tjTriggerCompare + dispInfo.tjTriggerPriceDisplay;
                string tmd = "";
                // Any direction other than buy is described as sell (卖出).
                if (dispInfo.tjOrderDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    tmd = "买入";
                }
                else
                {
                    tmd = "卖出";
                }
                // Only limit orders put the price in the text, giving 以 + type + price + direction
                // + quantity + 手. Other order types leave the price out.
                if (dispInfo.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    dispInfo.tjTriggerOrder = "以" + dispInfo.tjOrderType + dispInfo.tjOrderPriceDisplay + tmd + dispInfo.tjOrderQuentity + "手";
                }
                else
                {
                    dispInfo.tjTriggerOrder = "以" + dispInfo.tjOrderType + tmd + dispInfo.tjOrderQuentity + "手";
                }

                //止损止盈单情况
                string zhisunSetStr = "";
                string pingcangSetStr = "";
                string orderType = "";
                string currencyName = contractInfoFutures.CurrencyFName;
                // The stop-loss/take-profit section runs only when info.localNo is non-empty.
                // Otherwise dispInfo.zhisunSet and dispInfo.pingcangSet keep whatever they held
                // before.
                if (!string.IsNullOrEmpty(info.localNo))
                {
                    // This raises the shared profit/loss local-number counter in the same way the
                    // second method does.
                    if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(info.localNo))
                    {
                        GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(info.localNo);
                    }
                    dispInfo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                    dispInfo.closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag);
                    dispInfo.isPermanent = GlobalFunctions.getValidityByCode(info.isPermanent);
                    dispInfo.localNo = info.localNo;
                    dispInfo.orderQuantity = info.orderQuantity;
                    dispInfo.orderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                    orderType = dispInfo.orderType;
                    dispInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                    dispInfo.stopLossDot = info.stopLossDot;
                    dispInfo.stopLossPrice = info.stopLossPrice;
                    dispInfo.stopProfitDot = info.stopProfitDot;
                    dispInfo.stopProfitPrice = info.stopProfitPrice;
                    dispInfo.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                    dispInfo.yingsunNo = info.yingsunNo;
                    //分别考虑止损止盈情况
                    string triggerTypeByCode = "";
                    // Trigger codes 1, 2 and 3 give latest price, bid price and ask price. Any
                    // other code leaves an empty string in the text.
                    if (info.triggerType == "1")
                    {
                        triggerTypeByCode = "最新价";
                    }
                    else if (info.triggerType == "2")
                    {
                        triggerTypeByCode = "买价";
                    }
                    else if (info.triggerType == "3")
                    {
                        triggerTypeByCode = "卖价";
                    }
                    string sljtj = "";  //止损触发条件
                    string zycgj = "";  //止盈触发条件

                    decimal orderLossPrice = 0;  //触发止损单交易价格
                    decimal orderProfitPrice = 0;  //触发止盈单交易价格

                    // The closing order always takes the direction opposite to the position, so a
                    // buy position closes with a sell.
                    string orderBuySale = "";  //按止损止盈单买卖方向  卖出
                    // The default tick is the contract's FUpperTick. When stock info exists, each
                    // branch replaces it with the minimum price change at the relevant trigger
                    // price.
                    string tickSize = contractInfoFutures.FUpperTick.ToString();
                    StockInfo stockInfoFuture = GlobalFunctions.getStockInfoFutures(contractInfoFutures.code);
                    // For a buy position, the stop-loss triggers at or below its price and the
                    // take-profit at or above. Both order prices are the trigger price minus dot ×
                    // tick. Example: trigger 100, dot 2, tick 0.5 gives 100 − 1 = 99.
                    if (GlobalFunctions.getBuySaleByCode(info.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        orderBuySale = "卖出";
                        sljtj = "<=";
                        zycgj = ">=";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            // With a trigger price but no dot offset, the order price equals the
                            // trigger price.
                            orderLossPrice = GlobalFunctions.PaseDecimal(info.stopLossPrice);
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfoFuture != null)
                                {
                                    tickSize = GlobalFunctions.getMinPriceChange(info.stopLossPrice, stockInfoFuture, true);
                                }
                                // The trigger price and the offset both go through getRealPrice
                                // before subtracting, and getDisplayPrice converts the difference
                                // back.
                                orderLossPrice = GlobalFunctions.getDisplayPrice(stockInfoFuture,
                                    (GlobalFunctions.getRealPrice(contractInfoFutures, orderLossPrice)
                                    - GlobalFunctions.getRealPrice(contractInfoFutures, GlobalFunctions.PaseDecimal(info.stopLossDot)
                                    * GlobalFunctions.PaseDecimal(tickSize))));
                            }
                        }
                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            orderProfitPrice = GlobalFunctions.PaseDecimal(info.stopProfitPrice);
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfoFuture != null)
                                {
                                    tickSize = GlobalFunctions.getMinPriceChange(info.stopProfitPrice, stockInfoFuture, true);
                                }
                                // The take-profit order price is also trigger minus offset, the
                                // same sign as the stop-loss in this branch.
                                orderProfitPrice = GlobalFunctions.getDisplayPrice(stockInfoFuture,
                                    (GlobalFunctions.getRealPrice(contractInfoFutures, orderProfitPrice)
                                    - GlobalFunctions.getRealPrice(contractInfoFutures, GlobalFunctions.PaseDecimal(info.stopProfitDot)
                                       * GlobalFunctions.PaseDecimal(tickSize))));
                            }
                        }

                    }
                    else
                    {
                        // For a sell position the logic mirrors the buy case. The closing order
                        // buys, the stop-loss triggers at or above, the take-profit at or below,
                        // and both offsets are added.
                        orderBuySale = "买入";
                        sljtj = ">=";
                        zycgj = "<=";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            orderLossPrice = GlobalFunctions.PaseDecimal(info.stopLossPrice);
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfoFuture != null)
                                {
                                    tickSize = GlobalFunctions.getMinPriceChange(info.stopLossPrice, stockInfoFuture, true);
                                }
                                // Example: trigger 100, dot 2, tick 0.5 gives 100 + 1 = 101 before
                                // display conversion.
                                orderLossPrice = GlobalFunctions.getDisplayPrice(stockInfoFuture,
                                    (GlobalFunctions.getRealPrice(contractInfoFutures, orderLossPrice)
                                    + GlobalFunctions.getRealPrice(contractInfoFutures, GlobalFunctions.PaseDecimal(info.stopLossDot)
                                    * GlobalFunctions.PaseDecimal(tickSize))));
                            }
                        }
                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            orderProfitPrice = GlobalFunctions.PaseDecimal(info.stopProfitPrice);
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfoFuture != null)
                                {
                                    tickSize = GlobalFunctions.getMinPriceChange(info.stopProfitPrice, stockInfoFuture, true);
                                }
                                orderProfitPrice = GlobalFunctions.getDisplayPrice(stockInfoFuture,
                                    (GlobalFunctions.getRealPrice(contractInfoFutures, orderProfitPrice)
                                    + GlobalFunctions.getRealPrice(contractInfoFutures, GlobalFunctions.PaseDecimal(info.stopProfitDot)
                                    * GlobalFunctions.PaseDecimal(tickSize))));
                            }
                        }
                    }

                    //修正触发下单价格小数位数
                    info.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(orderLossPrice.ToString(), moneyDotLength));
                    info.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(orderProfitPrice.ToString(), moneyDotLength));

                    // Text is built only for a side that has a trigger price, for example 行情 +
                    // trigger type + <= + price + currency + 时,以 + order part.
                    if (!string.IsNullOrEmpty(info.stopLossPrice))
                    {
                        zhisunSetStr += "行情" + triggerTypeByCode + sljtj + info.stopLossPrice + currencyName + "时,以";
                        if (orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            // Limit orders show the rounded order price computed above. Other
                            // types show only type, direction and quantity.
                            zhisunSetStr += orderType + info.stopLossOrderPrice + orderBuySale + info.orderQuantity + "手";
                        }
                        else
                        {
                            zhisunSetStr += orderType + orderBuySale + info.orderQuantity + "手";
                        }
                    }
                    if (!string.IsNullOrEmpty(info.stopProfitPrice))
                    {
                        pingcangSetStr += "行情" + triggerTypeByCode + zycgj + info.stopProfitPrice + currencyName + "时,以";
                        if (orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            pingcangSetStr += orderType + info.stopProfitOrderPrice + orderBuySale + info.orderQuantity + "手";
                        }
                        else
                        {
                            pingcangSetStr += orderType + orderBuySale + info.orderQuantity + "手";
                        }
                    }
                    // Both strings are assigned even when empty, which clears any earlier text for
                    // a side without a trigger price.
                    dispInfo.zhisunSet = zhisunSetStr;
                    dispInfo.pingcangSet = pingcangSetStr;
                }
            }
            catch (Exception ex)
            {
                // The error is logged here, and the caller gets no signal that the update failed.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据YingSunListResponseInfo 更新盈损单数据
        /// </summary>
        /// <param name="newInfo"></param>
        /// <param name="tmpInfo"></param>
        public void updateYingSunSetInfoByYingSunListResponseInfo(YingSunSetInfo newInfo, YingSunListResponseInfo tmpInfo)
        {
            // As in the first method, exceptions are logged and swallowed.
            try
            {
                // Direction, cancelled count and contract/exchange numbers are written before the
                // contract check, so they stay set even when the method returns early.
                newInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                // An empty cancelled count becomes "0" so the display never shows a blank count.
                // The filled count is handled the same way.
                newInfo.canceledQuantity = (string.IsNullOrEmpty(tmpInfo.canceledQuantity) ? "0" : tmpInfo.canceledQuantity);
                newInfo.contractNo = tmpInfo.contractNo;
                newInfo.exchangeNo = tmpInfo.exchangeNo;
                UseContract contractInfoFutures = GlobalFunctions.getContractInfoFutures(newInfo.contractNo);
                if (contractInfoFutures == null)
                {
                    GlobalFunctions.logOperation("合约" + newInfo.contractNo + "不存在，盈损单数据" + newInfo.localNo + "加载失败！");
                    return;
                }
                int numberDec = 0;
                if (contractInfoFutures != null)
                {
                    numberDec = GlobalFunctions.getMoneyDotLength(contractInfoFutures);
                    newInfo.contractName = contractInfoFutures.ContractFName;
                    newInfo.exchangeName = contractInfoFutures.FName;
                }
                newInfo.filledQuantity = (string.IsNullOrEmpty(tmpInfo.filledQuantity) ? "0" : tmpInfo.filledQuantity);
                newInfo.localNo = tmpInfo.localNo;
                // This raises the shared profit/loss local-number counter with the newly loaded
                // number.
                if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(newInfo.localNo))
                {
                    GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(newInfo.localNo);
                }
                newInfo.orderQuantity = tmpInfo.orderQuantity;
                newInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(tmpInfo.status);
                // A dot count of "0" is shown as empty, while any other value is kept as text.
                newInfo.stopLossDot = GlobalFunctions.nvl(tmpInfo.stopLossDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopLossDot); //若是0则不显示
                // Stop prices are formatted to the contract's decimal places, and numberDec is 0
                // only if the contract branch is skipped.
                newInfo.stopLossPrice = GlobalFunctions.getFormatMoney(tmpInfo.stopLossPrice, numberDec);
                newInfo.stopProfitDot = GlobalFunctions.nvl(tmpInfo.stopProfitDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopProfitDot); //若是0则不显示
                newInfo.stopProfitPrice = GlobalFunctions.getFormatMoney(tmpInfo.stopProfitPrice, numberDec);
                newInfo.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(tmpInfo.triggerType);
                newInfo.orderType = GlobalFunctions.getOrderTypeByCd(tmpInfo.orderType);
                newInfo.userId = tmpInfo.userId;
                newInfo.yingsunNo = tmpInfo.yingsunNo;
                newInfo.traceFlag = tmpInfo.traceFlag;
                newInfo.tracePriceDiff = tmpInfo.tracePriceDiff;
                newInfo.openPrice = (int)(tmpInfo.openPrice);
                newInfo.validity = GlobalFunctions.getValidityByCode(tmpInfo.isPermanent);

                // Trailing orders clear the take-profit price, dot and order price. This step must
                // stay after the assignments above, or it would be overwritten.
                if (newInfo.traceFlag == "1")  //追踪止损止盈设置止盈不显示相关触发条件、触发价格、委托价格
                {
                    newInfo.stopProfitPrice = "";
                    newInfo.stopProfitDot = "";
                    newInfo.stopProfitOrderPrice = 0;
                }
                // The first eight characters go through getDateDisplay and the rest is appended
                // unchanged. A string shorter than eight characters throws, and the exception is
                // logged by the catch.
                if (!string.IsNullOrEmpty(tmpInfo.activeDateTime))
                {
                    newInfo.activeDateTime = GlobalFunctions.getDateDisplay(tmpInfo.activeDateTime.Substring(0, 8)) + tmpInfo.activeDateTime.Substring(8);
                }
                // A trigger condition of zero or less falls back to 1, so 0 becomes 1 while 3
                // stays 3.
                if (tmpInfo.triggerCondition > 0)
                {
                    newInfo.triggerCondition = tmpInfo.triggerCondition;
                }
                else
                {
                    newInfo.triggerCondition = 1;
                }
                // The display copy is the plain number as text.
                newInfo.triggerConditionDisplay = newInfo.triggerCondition.ToString();
                newInfo.closeFlag = GlobalFunctions.getCloseFlagByCd(tmpInfo.closeFlag);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 从服务器返回数据中获取详细数据 ChiCangDetailInfo
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        /// <param name="num"></param>
        public void addHoldDetailDataByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int num)
        {
            // A new detail record is built on every call and passed to both the UI update and the
            // totals update.
            ChiCangDetailInfo detailInfo;
            try
            {
                detailInfo = new ChiCangDetailInfo();
                detailInfo.accountNo = tmpInfo.FAccount;
                detailInfo.buySale = getBuySaleByCode(tmpInfo.FDirect);
                detailInfo.chicangType = getHoldTypeByCode(tmpInfo.FHoldType);
                detailInfo.code = tmpInfo.FCode;

                // The commodity type and trade address come from heyueTmpInfo, so a null contract
                // throws here and is logged.
                detailInfo.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                detailInfo.filledNo = tmpInfo.FMatchNo;
                detailInfo.jiaoyisuo_code = tmpInfo.FExchangeNo;
                // The force-close price, open price and margin are all formatted with the caller's
                // num decimal places.
                detailInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.FForciblyClosePrice.ToString(), num);
                detailInfo.okNumber = tmpInfo.FHoldVol.ToString();
                detailInfo.openPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                detailInfo.tradeAddress = heyueTmpInfo.FExchangeNo;

                // The delivery date is formatted first because the contract name lookup receives
                // the formatted date.
                detailInfo.deliveryDate = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                detailInfo.name = GlobalFunctions.getContractName(detailInfo.code, detailInfo.deliveryDate);
                detailInfo.holdMargin = GlobalFunctions.getFormatMoney(tmpInfo.holdMargin.ToString(), num);

                // The detail row is handed to main through Invoke so UpdateDetailInfo runs on
                // main's thread rather than the calling thread.
                main.Invoke((Action)(() =>
                            {
                                main.UpdateDetailInfo(detailInfo);
                            })
                            );
                // Totals are updated only after the detail row has been sent, using the same
                // record, the raw response and the contract.
                updateHoldTotalByHoldDetailInfo(detailInfo, tmpInfo, heyueTmpInfo, num);
            }
            catch (Exception ex)
            {
                // An exception from any step, including the totals update, stops the method and is
                // only logged.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
