/*
 * Copies server response records into display objects for three things: conditional orders,
 * stop-loss/take-profit ("yingsun") entries, and position detail rows. The first two methods look
 * up the contract by code and exchange. If it is not found, they log an operation message and
 * return early. Otherwise its money decimal length is used to format every price shown. Both also
 * raise the shared GlobalValues counters maxConditionLocalNo and maxYingSunLocalNo whenever an
 * incoming local number is larger. The detail method builds a fresh record, adds it through
 * main.Invoke under a lock on the shared detail list, and then updates the hold totals. Each
 * method logs and swallows any exception, so its target object can be left partly updated.
 */
using System;

using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid.Views.Grid;

using System.Reflection.Emit;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;

using CommonClassLib;
using CommonFunction;

using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

        public void updateConditionOrderInfoByConditionReqInfo(ConditionOrderInfo dispInfo, CommonClassLib.ConditionReqInfo info)
        {
            // Fills dispInfo from info and builds readable trigger-condition and trigger-order
            // texts. When info carries a localNo, it also works out stop-loss and take-profit
            // order prices and writes them back into info itself (stopLossOrderPrice,
            // stopProfitOrderPrice), so the caller's request object is changed too.
            try
            {

                // Both lookups run before the null check, but only the contract result is checked.
                // The stock info may still be missing; then the name is kept and the currency empty.
                UseContract heyueTmpInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                // Returning here leaves dispInfo exactly as it was passed in, because nothing has
                // been assigned yet.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("合约" + info.contractNo + "不存在，条件单数据" + info.tjLocalNo + "更新失败！");
                    return;
                }
                // dotLen is the number of decimals used for every price display string built
                // below, including the rounding of the stop order prices near the end.
                int dotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                dispInfo.userId = info.userId;
                dispInfo.tjSequence = info.tjSequence;
                dispInfo.tjLocalNo = info.tjLocalNo;

                // Only local numbers with the condition-order prefix count. The first two
                // characters are dropped before parsing, and the result only ever raises the
                // shared maximum, never lowers it.
                if (!string.IsNullOrEmpty(dispInfo.tjLocalNo) && dispInfo.tjLocalNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    long localNoValue = GlobalFunctions.PaseLong(dispInfo.tjLocalNo.Substring(2));
                    if (localNoValue > GlobalValues.maxConditionLocalNo)
                        GlobalValues.maxConditionLocalNo = localNoValue;
                }

                dispInfo.tjStatus = GlobalFunctions.getYingSunSetStatusNameByCode(info.tjStatus);
                dispInfo.accountNo = info.accountNo;
                // When no stock info is found, the existing contract name on dispInfo is kept
                // rather than being cleared.
                dispInfo.contractName = stockInfo?.name ?? dispInfo.contractName;
                dispInfo.contractNo = info.contractNo;
                dispInfo.exchangeNo = info.exchangeNo;
                dispInfo.frontId = info.frontId;
                dispInfo.tjOrderDirect = GlobalFunctions.getBuySaleByCode(info.tjOrderDirect);
                dispInfo.tjOrderPrice = info.tjOrderPrice;
                // The raw price is turned to a string and reformatted to dotLen decimals for
                // display; tjOrderPrice itself keeps the unrounded value.
                dispInfo.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(dispInfo.tjOrderPrice.ToString(), dotLen);
                dispInfo.tjOrderQuentity = info.tjOrderQuentity;
                dispInfo.tjOrderType = GlobalFunctions.getOrderTypeByCd(info.tjOrderType);
                dispInfo.tjOrderValidate = GlobalFunctions.getValidateByCode(info.tjOrderValidate);
                dispInfo.tjTriggerCompare = GlobalFunctions.getConditionSetTriggerCompareNameByCode(info.tjTriggerCompare);
                dispInfo.tjTriggerMethod = GlobalFunctions.getConditionSetTriggerMethodNameByCode(info.tjTriggerMethod);
                dispInfo.tjTriggerPrice = info.tjTriggerPrice;
                dispInfo.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(dispInfo.tjTriggerPrice.ToString(), dotLen);
                dispInfo.tjTime = info.tjTriggerTime.ToString();

                dispInfo.tjTriggerConditionType = info.tjTriggerCondition;
                // The display text is a plain concatenation with no separators. For example,
                // method text M, compare text C and price "3500.00" give "MC3500.00". Code "2"
                // shows only the time and "3" shows both. Any code other than "1" to "3" falls
                // back to the same price-only form as "1".
                if (info.tjTriggerCondition == "1")
                {//价格
                    dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod + dispInfo.tjTriggerCompare + dispInfo.tjTriggerPriceDisplay;
                }
                else if (info.tjTriggerCondition == "2")
                {//时间
                    dispInfo.tjTriggerCondition = ZDExtensionMethods.ResourceValue("Msg_Content_100845") + dispInfo.tjTime;
                }
                else if (info.tjTriggerCondition == "3")
                {//价格和时间
                    dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod + dispInfo.tjTriggerCompare + dispInfo.tjTriggerPriceDisplay + GlobalFunctions.getTxtByKey("Msg_Content_100846") + dispInfo.tjTime;
                }
                else
                {//其他
                    dispInfo.tjTriggerCondition = dispInfo.tjTriggerMethod + dispInfo.tjTriggerCompare + dispInfo.tjTriggerPriceDisplay;
                }
                // Any direction that does not match the buy constant is shown as sale, including
                // an empty or unknown code.
                string orderDirect = "";
                if (dispInfo.tjOrderDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    orderDirect = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else
                {
                    orderDirect = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                // The two format strings take different argument lists. The limit text gets type
                // {0}, price {1}, direction {2} and quantity {3}. The non-limit text has no price,
                // so direction is {1} and quantity {2}.
                if (dispInfo.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    dispInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_Limit"), dispInfo.tjOrderType, dispInfo.tjOrderPriceDisplay, orderDirect, dispInfo.tjOrderQuentity);
                }
                else
                {
                    dispInfo.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_NotLimit"), dispInfo.tjOrderType, orderDirect, dispInfo.tjOrderQuentity);
                }

                // zhiSun collects the stop-loss text and ziYing the take-profit text.
                // dispInfo.zhisunSet and pingcangSet are only assigned inside the localNo block,
                // so without a localNo any earlier values on dispInfo stay.
                string zhiSun = "";
                string ziYing = "";
                string jiaOrderType = "";
                // The currency name is appended to the trigger text. If the stock info is missing
                // it becomes empty instead of throwing.
                string currencyName = stockInfo?.currencyName ?? "";
                
                // Every stop-loss/take-profit field, and the shared yingsun maximum, is only
                // touched when the request carries a non-empty localNo.
                if (!string.IsNullOrEmpty(info.localNo))
                {
                    if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(info.localNo))
                    {
                        GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(info.localNo);
                    }
                    dispInfo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                    dispInfo.closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag);//增加平仓标志说明字段20120131
                    dispInfo.isPermanent = GlobalFunctions.getValidityByCode(info.isPermanent);
                    dispInfo.localNo = info.localNo;
                    dispInfo.orderQuantity = info.orderQuantity;
                    dispInfo.orderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                    jiaOrderType = dispInfo.orderType;
                    dispInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                    dispInfo.stopLossDot = info.stopLossDot;
                    dispInfo.stopLossPrice = info.stopLossPrice;
                    dispInfo.stopProfitDot = info.stopProfitDot;
                    dispInfo.stopProfitPrice = info.stopProfitPrice;
                    dispInfo.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                    dispInfo.yingsunNo = info.yingsunNo;
                    // Only trigger codes "1" to "3" map to text; any other code leaves triggerType
                    // empty in the stop texts.
                    string triggerType = "";
                    if (info.triggerType == "1")
                    {
                        triggerType = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                    }
                    else if (info.triggerType == "2")
                    {
                        triggerType = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    }
                    else if (info.triggerType == "3")
                    {
                        triggerType = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    }
                    string lossCompare = "";
                    string profitCompare = "";
                    decimal lossOrderPrice = 0;
                    decimal profitOrderPrice = 0;
                    string jiaOpt = "";
                    // The tick size starts as the contract's FUpperTick. If stock info exists,
                    // each price branch replaces it with the minimum price change for that
                    // specific price. Without stock info, the take-profit branch reuses
                    // FUpperTick.
                    string jiadadabei = heyueTmpInfo.FUpperTick.ToString();

                    // A buy position is closed by selling. So the loss side fires at or below its
                    // price, the profit side at or above, and the order price is the trigger price
                    // minus dots times tick. Example: trigger 100, 2 dots, tick 0.5 gives an order
                    // price of 100 − 1 = 99, before the real/display price conversions. With no
                    // dot value the order price equals the trigger price. With no trigger price it
                    // stays 0.
                    if (GlobalFunctions.getBuySaleByCode(info.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        jiaOpt = GlobalConstants.TRADE_BUYSALE_SALE;
                        lossCompare = "<=";
                        profitCompare = ">=";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            lossOrderPrice = GlobalFunctions.PaseDecimal(info.stopLossPrice);
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfo != null)
                                {
                                    jiadadabei = GlobalFunctions.getMinPriceChange(info.stopLossPrice, stockInfo, true);
                                }
                                lossOrderPrice = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(heyueTmpInfo, lossOrderPrice) - GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(info.stopLossDot) * GlobalFunctions.PaseDecimal(jiadadabei)));
                            }
                        }
                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            profitOrderPrice = GlobalFunctions.PaseDecimal(info.stopProfitPrice);
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfo != null)
                                {
                                    jiadadabei = GlobalFunctions.getMinPriceChange(info.stopProfitPrice, stockInfo, true);
                                }
                                profitOrderPrice = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(heyueTmpInfo, profitOrderPrice) - GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(info.stopProfitDot) * GlobalFunctions.PaseDecimal(jiadadabei)));
                            }
                        }
                    }
                    else
                    {
                        // A sale position is closed by buying, so the comparisons flip. Dots times
                        // tick are added to the trigger price: trigger 100, 2 dots, tick 0.5 gives
                        // 101.
                        jiaOpt = GlobalConstants.TRADE_BUYSALE_BUY;
                        lossCompare = ">=";
                        profitCompare = "<=";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            lossOrderPrice = GlobalFunctions.PaseDecimal(info.stopLossPrice);
                            if (!string.IsNullOrEmpty(info.stopLossDot))
                            {
                                if (stockInfo != null)
                                {
                                    jiadadabei = GlobalFunctions.getMinPriceChange(info.stopLossPrice, stockInfo, true);
                                }
                                lossOrderPrice = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(heyueTmpInfo, lossOrderPrice) + GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(info.stopLossDot) * GlobalFunctions.PaseDecimal(jiadadabei)));
                            }
                        }
                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            profitOrderPrice = GlobalFunctions.PaseDecimal(info.stopProfitPrice);
                            if (!string.IsNullOrEmpty(info.stopProfitDot))
                            {
                                if (stockInfo != null)
                                {
                                    jiadadabei = GlobalFunctions.getMinPriceChange(info.stopProfitPrice, stockInfo, true);
                                }
                                profitOrderPrice = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(heyueTmpInfo, profitOrderPrice) + GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(info.stopProfitDot) * GlobalFunctions.PaseDecimal(jiadadabei)));
                            }
                        }
                    }
                    // Both order prices are rounded by formatting to dotLen decimals and parsing
                    // back. The results are stored on the incoming info object and are the values
                    // shown in the limit-order texts below.
                    info.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(lossOrderPrice.ToString(), dotLen));
                    info.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(profitOrderPrice.ToString(), dotLen));
                    // The stop-loss text is only built when a stop-loss price exists. It is the
                    // base trigger text followed by either the limit text, which includes the
                    // computed order price, or the non-limit text, which has no price. jiaOpt is
                    // the closing direction chosen above.
                    if (!string.IsNullOrEmpty(info.stopLossPrice))
                    {
                        zhiSun += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base"), triggerType, lossCompare, info.stopLossPrice, currencyName);
                        if (jiaOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            zhiSun += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit"), jiaOrderType, info.stopLossOrderPrice, jiaOpt, info.orderQuantity);
                        }
                        else
                        {
                            zhiSun += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit"), jiaOrderType, jiaOpt, info.orderQuantity);
                        }
                    }
                    // The take-profit text is built the same way, from the profit comparison and
                    // profit order price.
                    if (!string.IsNullOrEmpty(info.stopProfitPrice))
                    {
                        ziYing += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base"), triggerType, profitCompare, info.stopProfitPrice, currencyName);
                        if (jiaOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                        {
                            ziYing += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit"), jiaOrderType, info.stopProfitOrderPrice, jiaOpt, info.orderQuantity);
                        }
                        else
                        {
                            ziYing += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit"), jiaOrderType, jiaOpt, info.orderQuantity);
                        }
                    }
                    dispInfo.zhisunSet = zhiSun;
                    // pingcangSet receives the take-profit text, while zhisunSet receives the
                    // stop-loss text.
                    dispInfo.pingcangSet = ziYing;
                }
                


            }
            catch (Exception expt)
            {
                // The exception is only logged; fields assigned before the failure stay on
                // dispInfo.
                GlobalFunctions.logException(expt);
            }
        }



        /// <summary>
        /// 刷新止盈止损
        /// </summary>
        /// <param name="newInfo"></param>
        /// <param name="tmpInfo"></param>
        public void updateYingSunSetInfoByYingSunListResponseInfo(YingSunSetInfo newInfo, YingSunListResponseInfo tmpInfo)
        {
            // Refreshes a yingsun display record from a list response. Prices are formatted to the
            // contract's decimal length, and empty or zero values are normalized for display.
            try
            {
                // These five fields are copied before the contract lookup, so they are already
                // updated on newInfo even when the lookup fails and the method returns.
                newInfo.setType = tmpInfo.setType;
                newInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                // An empty canceled or filled quantity is stored as "0" so the display never shows
                // a blank count.
                newInfo.canceledQuantity = string.IsNullOrEmpty(tmpInfo.canceledQuantity) ? "0" : tmpInfo.canceledQuantity;
                newInfo.contractNo = tmpInfo.contractNo;
                newInfo.exchangeNo = tmpInfo.exchangeNo;
                UseContract heyueTmpInfo = GlobalFunctions.getContractInfoByCodeAndExchange(newInfo.contractNo, newInfo.exchangeNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(newInfo.contractNo, newInfo.exchangeNo);
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("合约" + newInfo.contractNo + "不存在，盈损单数据" + newInfo.localNo + "加载失败！");
                    return;
                }
                int dotLen = 0;
                // After the early return above, this check is always true.
                if (heyueTmpInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                    // If stock info is missing, the existing contract and exchange names are kept.
                    newInfo.contractName = stockInfo?.name ?? newInfo.contractName;
                    newInfo.exchangeName = stockInfo?.jiaoyisuo ?? newInfo.exchangeName;
                }
                newInfo.filledQuantity = string.IsNullOrEmpty(tmpInfo.filledQuantity) ? "0" : tmpInfo.filledQuantity;

                newInfo.localNo = tmpInfo.localNo;
                // Like the conditional-order method, this only raises the shared yingsun
                // local-number maximum.
                if (GlobalValues.maxYingSunLocalNo < GlobalFunctions.PaseLong(newInfo.localNo))
                {
                    GlobalValues.maxYingSunLocalNo = GlobalFunctions.PaseLong(newInfo.localNo);
                }
                newInfo.orderQuantity = tmpInfo.orderQuantity;
                newInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(tmpInfo.status);
                // A dot value that equals "0" after nvl is stored as empty, so zero offsets show
                // as blank.
                newInfo.stopLossDot = GlobalFunctions.nvl(tmpInfo.stopLossDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopLossDot);
                newInfo.stopLossPrice = GlobalFunctions.getFormatMoney(tmpInfo.stopLossPrice, dotLen);
                newInfo.stopProfitDot = GlobalFunctions.nvl(tmpInfo.stopProfitDot) == "0" ? "" : GlobalFunctions.nvl(tmpInfo.stopProfitDot);
                newInfo.stopProfitPrice = GlobalFunctions.getFormatMoney(tmpInfo.stopProfitPrice, dotLen);
                newInfo.triggerType = tmpInfo.triggerType;
                newInfo.orderType = tmpInfo.orderType;
                newInfo.userId = tmpInfo.userId;
                newInfo.yingsunNo = tmpInfo.yingsunNo;
                newInfo.traceFlag = tmpInfo.traceFlag;
                newInfo.tracePriceDiff = tmpInfo.tracePriceDiff;
                newInfo.openPrice = (int)tmpInfo.openPrice;
                newInfo.validity = tmpInfo.isPermanent;
                // With the trace flag "1", every take-profit field is cleared, so only the loss
                // side is shown for this entry.
                if (newInfo.traceFlag == "1") // 当前为跟踪止损
                {
                    newInfo.stopProfitPrice = "";
                    newInfo.stopProfitDot = "";
                    newInfo.stopProfitOrderPrice = 0;
                }

                // The first eight characters go through getDateDisplay, and the characters from
                // the ninth onward are appended unchanged. A value shorter than eight characters
                // throws and is handled by the catch below.
                if (!string.IsNullOrEmpty(tmpInfo.activeDateTime))
                {
                    newInfo.activeDateTime = GlobalFunctions.getDateDisplay(tmpInfo.activeDateTime.Substring(0, 8)) + tmpInfo.activeDateTime.Substring(8);
                }
                // A zero or negative trigger condition becomes 1, so the display lookup always
                // gets a positive code.
                if (tmpInfo.triggerCondition > 0)
                {
                    newInfo.triggerCondition = tmpInfo.triggerCondition;
                }
                else
                {
                    newInfo.triggerCondition = 1;
                }
                newInfo.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(newInfo.triggerCondition);
                newInfo.closeFlag = tmpInfo.closeFlag;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so fields set before the failure remain on newInfo.
                GlobalFunctions.logException(ex);
            }
        }



        #region 持仓汇总相关

        /// <summary>
        /// 增加当前用户汇总后的持仓明细记录
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="dotLen"></param>
        public void addHoldDetailDataByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int dotLen)
        {
            // Builds one new detail row per response. heyueTmpInfo is dereferenced without a
            // check, so a null contract ends in the catch with nothing added.
            try
            {
                ChiCangDetailInfo newInfo = new ChiCangDetailInfo();
                newInfo.accountNo = tmpInfo.FAccount;
                newInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                newInfo.chicangType = getHoldTypeByCode(tmpInfo.FHoldType);
                newInfo.code = tmpInfo.FCode;
                newInfo.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                newInfo.filledNo = tmpInfo.FMatchNo;
                newInfo.jiaoyisuo_code = tmpInfo.FExchangeNo;
                // The forced-close price, hold price and hold margin all use the caller's dotLen,
                // which is meant to match heyueTmpInfo.
                newInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.FForciblyClosePrice.ToString(), dotLen);
                newInfo.okNumber = tmpInfo.FHoldVol.ToString();
                newInfo.openPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                // tradeAddress comes from the contract's exchange, while jiaoyisuo_code comes from
                // the response.
                newInfo.tradeAddress = heyueTmpInfo.FExchangeNo;
                newInfo.deliveryDate = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                // The name lookup receives the already formatted delivery date, not the raw value
                // from the response.
                newInfo.name = GlobalFunctions.getContractName(newInfo.jiaoyisuo_code, newInfo.code, newInfo.deliveryDate);
                newInfo.holdMargin = GlobalFunctions.getFormatMoney(tmpInfo.holdMargin.ToString(), dotLen);

                // The add runs through main.Invoke and inside a lock on
                // GlobalValues.ChiCangDetailDataList, so it cannot run alongside any other code
                // that locks that same list.
                main.Invoke(new Action(() => 
                {
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        addChiCangDetailData(newInfo, tmpInfo);
                    }
                }));
                // Totals are updated after the row is added, outside both the Invoke and the lock,
                // using the same newInfo and response.
                updateHoldTotalByHoldDetailInfo(newInfo, tmpInfo, heyueTmpInfo, dotLen);
            }
            catch (Exception ex)
            {
                // Logged and swallowed. If the failure happens after the add, the row stays in the
                // list even though the totals were not updated.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion



    }
}
