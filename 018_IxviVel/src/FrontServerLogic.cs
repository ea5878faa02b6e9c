/*
 * Handles error and cancel responses for orders sent through the front server, and merges
 * individual fill records into per-contract fill totals. do_ErrorDataInner and
 * updateCancelDataInner both find the local order record by NetInfo.localSystemCode and change its
 * status, response text and flags; the cancel path then calls follow-up actions on the server
 * object, refreshes pending-order data and may request account data.
 * generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner adds a fill into a matching total
 * in GlobalValues.ChengJiaoDataListFuturesCN with a quantity-weighted average price, or builds a
 * new total. The public server field must be assigned after construction, because the cancel and
 * fill paths dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelnoVik;
using CommonClassLib;
using CommonClassLib;
using BaseLib.Bean;
using System.Timers;
using WPFFiveTen.CusumerControl;
using BaseLib.bean;
using System.Windows;
using BaseLib;
using System.Windows.Threading;
using HPSocketCS;
using WeifenLuo.WinFormsUI.Docking;
using StockCNLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Owning form; updateCancelDataInner uses it to reach frontServerConnectionObj_CITT for
        /// the account query.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Not set by the constructor; it must be assigned before updateCancelDataInner or the
        /// fill-total method runs.
        /// </summary>
        public FrontServerObj server;
        public List<int> listCurrStatus = new List<int>();
        public List<int> listCurrStatusFuturesCN = new List<int>();
        public List<int> listCurrStatusStockHK = new List<int>();
        public List<int> listCurrStatusStockCN = new List<int>();
        public List<int> listCurrStatusStockAM = new List<int>();

        /// <summary>
        /// Stores only the form reference; server stays null until a caller assigns it.
        /// </summary>
        public FrontServerLogic(FormMain main)
        {
            this.main = main;
        }

        /// <summary>
        /// Every branch needs a local order record; if localSystemCode is empty or no record
        /// matches, only the log line is written. Exceptions are caught and logged, so a failure
        /// here never reaches the caller.
        /// </summary>
        public void do_ErrorDataInner(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation(obj.code + " ;localSystemCode=" + obj.localSystemCode + " ;systemCode=" + obj.systemCode + " ;errorcode=" + obj.errorCode);

                // Stays null when localSystemCode is empty, which turns every command branch below
                // into a no-op.
                WeiTuoInfo temp = null;
                if (!GlobalFunctions.isNull(obj.localSystemCode))
                {
                    temp = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                }

                // Order errors: ERR_ORDER_0000 sets ZHILING_FAIL, while ERR_ORDER_0001 and
                // ERR_ORDER_0032 both set ZIJIN_LESS, each with its own message.
                if (obj.code == CommandCode.ORDER)
                {
                    if (temp != null)
                    {
                        if (!GlobalFunctions.isNull(temp.strategyId))
                        {
                            //方案委托指令发送失败处理
                        }
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
                        {
                            temp.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                            temp.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                        {
                            temp.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            temp.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0032)
                        {
                            temp.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            temp.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
                        }
                        else
                        {
                            // Any other code changes the record only when the client message
                            // lookup returns empty and the order is still YIQINGQIU; it then
                            // becomes ZHILING_FAIL with the raw error code as its response text.
                            // Otherwise the record is left as it was.
                            string msg = ErrorCode.getErrorMsgByCodeForClient(obj.errorCode);
                            if (GlobalFunctions.isNull(msg) && temp.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                temp.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                                temp.responseInfo = obj.errorCode;
                            }
                        }
                    }
                }
                else if (obj.code == CommandCode.CANCEL)
                {
                    if (temp != null)
                    {
                        // For strategy orders a failed cancel makes the order cancellable again,
                        // and clears manualCancelFlag unless it is isZhuiDan or isPingZhuDong. An
                        // automatic modify in progress is stopped so a later modify is allowed.
                        if (!GlobalFunctions.isNull(temp.strategyId))
                        {
                            temp.canCancelFlag = true;
                            if (!temp.isZhuiDan && !temp.isPingZhuDong)
                            {
                                temp.manualCancelFlag = false;
                            }
                            //程序化交易撤单失败时不做撤单
                            if (temp.isAutoModify)
                            {
                                temp.isAutoModify = false;
                                temp.canModifyFlag = true;
                            }
                        }
                        // Cancel and modify errors change only responseInfo, never status: a fixed
                        // message for the known code, or the raw code when the client message
                        // lookup is empty.
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0014)
                        {
                            temp.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                        }
                        else
                        {
                            string msg = ErrorCode.getErrorMsgByCodeForClient(obj.errorCode);
                            if (GlobalFunctions.isNull(msg))
                            {
                                temp.responseInfo = obj.errorCode;
                            }
                        }
                    }
                }
                else if (obj.code == CommandCode.MODIFY)
                {
                    if (temp != null)
                    {
                        // Same rule as the cancel branch, keyed on ERR_ORDER_0016.
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0016)
                        {
                            temp.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
                        }
                        else
                        {
                            string msg = ErrorCode.getErrorMsgByCodeForClient(obj.errorCode);
                            if (GlobalFunctions.isNull(msg))
                            {
                                temp.responseInfo = obj.errorCode;
                            }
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
        /// Parses obj.infoT into a CancelResponseInfo, then returns early in order: no local
        /// record, empty orderNo, filled count equal to the order quantity, or cancelNumber "0".
        /// Only after these checks does it stamp the cancel fields, run follow-up orders, move the
        /// status forward and refresh data.
        /// </summary>
        public void updateCancelDataInner(NetInfo obj)
        {
            try
            {
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                // Temporary holder whose fields are copied into the matched record; it is never
                // stored.
                WeiTuoInfo newWeituoInfo = new WeiTuoInfo();
                newWeituoInfo.okNumber = info.filledNumber;
                newWeituoInfo.chedanTime = info.cancelTime;
                newWeituoInfo.chedanUser = info.userId;
                newWeituoInfo.orderNo = info.orderNo;
                WeiTuoInfo updateInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);

                if (updateInfo == null)
                {
                    //没有找到对应委托单
                    //未知方案委托
                    if (GlobalFunctions.isNull(info.orderNo))
                    {
                        //销级下单后还未获取到系统委托编号就被撤单了
                        //此方案委托会丢失
                        //逻辑为程序化所有逻辑完成后暂停30秒再撤销报单
                    }
                    else
                    {
                        //全部内容都没拿到
                    }

                    // Nothing is changed when no local record matches, whether or not an orderNo
                    // came back.
                    return;
                }

                // With no orderNo the order is marked ZHILING_FAIL and processing stops, so no
                // status change to canceled and no refresh happens.
                if (GlobalFunctions.isNull(info.orderNo))
                {
                    updateInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    if (!GlobalFunctions.isNull(updateInfo.strategyId))
                    {
                        //未获取委托撤销编号
                        //此方案委托会丢失
                    }
                    return;
                }

                // A plain string comparison: okNumber "5" against tradeNumber "5" returns here,
                // but "05" against "5" would not.
                if (!GlobalFunctions.isNull(newWeituoInfo.okNumber) && newWeituoInfo.okNumber.Equals(updateInfo.tradeNumber))
                {
                    //全部成交
                    return;                    
                }

                // Compared as the string "0", so a zero written any other way falls through to the
                // canceled handling.
                if (info.cancelNumber == "0")
                {
                    //结束撤单
                    return;                    
                }

                //没有撤销不了的单子，所以不会执行后面的语句了
                //继续排队的情况下，不会跳到这个方法

                //部分成交 撤销未成交部分
                updateInfo.chedanUser = newWeituoInfo.chedanUser;
                updateInfo.chedanTime = newWeituoInfo.chedanTime;
                // Written before the status check, so the success text is set even when the status
                // branch below returns early.
                updateInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // Clearing isZhuiDan and setting isZhuiDanOrdered before the server call also
                // keeps the strategy cancel-only branch further down from running, since that
                // branch needs isZhuiDanOrdered false.
                if (updateInfo.isZhuiDan)
                {
                    updateInfo.isZhuiDan = false;
                    updateInfo.isZhuiDanOrdered = true;

                    server.BeiDongZhuiDanInnerCanceledOrder(updateInfo);
                }

                // The follow-up actions run before the status is moved forward and whatever that
                // status is; isZhuiDan and isPingZhuDong can both fire for one order.
                if (updateInfo.isPingZhuDong)
                {
                    //服务器自动撤单后委托同一价位平仓
                    server.PingCangZhuDong(updateInfo);
                }

                // Only one of these two runs, because of the else-if. Note that this branch checks
                // isAutoTimerZhuiJia but clears isZhuiJia.
                if (updateInfo.isAutoTimerZhuiJia)
                {
                    updateInfo.isZhuiJia = false;
                    updateInfo.isZhuiJiaOrdered = true;
                    server.BeiDongZhuiJiaInnerCanceledOrder(updateInfo);
                }
                else if (updateInfo.isAutoZhudongCancelAndReorder)
                {
                    //撤单后委托单是对价委托
                    server.ReorderZhuDong(updateInfo);
                }

                // Only for local codes starting with "YS": the matching entry is the one whose
                // orderNo equals this order's systemNo, looked up while the list is locked.
                if (obj.localSystemCode.StartsWith("YS"))
                {
                    YingSunSetInfo yingSunSetInfo = null;
                    lock (GlobalValues.yingsunsetDataList)
                    {
                        yingSunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(i => i.orderNo == updateInfo.systemNo);
                    }
                    if (yingSunSetInfo != null)
                    {
                        // Unfilled quantity is the order quantity minus the filled quantity; for
                        // example 10 ordered and 3 filled gives "7".
                        yingSunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(updateInfo.tradeNumber) - GlobalFunctions.PaseInt(updateInfo.okNumber)).ToString();//未成交数量
                        yingSunSetInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                    }                    
                }

                // Status moves from YIPAIDUI to YICHEDAN and from BUFEN to YICHEYUDAN. A record
                // already in a canceled status, or in any other status, returns here and skips
                // strategy handling, the pending-order refresh and the account query, so a
                // repeated cancel response is ignored once the first one has moved the status.
                if (updateInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || updateInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    return;
                }
                else if (updateInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    updateInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (updateInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    updateInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    return;
                }

                //程序化撤单后自动重新下单
                //程序化追单下单不成功，在自动改单里面预撤单，会进入这里，但是因为还没开始对价，会有很多错误
                if (!GlobalFunctions.isNull(updateInfo.strategyId) && updateInfo.isAutoModify)
                {
                    // Strategy orders cancelled for an automatic modify are re-placed through
                    // do_order_for_selfstrategy at originalPrice and tradeNumber. si is the market
                    // entry for the parent strategy order's code and temp is the one for this
                    // order's code. If selfList is empty, the [0] index throws and the catch logs
                    // it.
                    WeiTuoInfo strategyWeituoInfo = updateInfo.strategyWeituoInfo;
                    StockInfo si = GlobalFunctions.getStockInfoFutures(strategyWeituoInfo.code);
                    StockInfo temp = GlobalFunctions.getStockInfoFutures(updateInfo.code);
                    //模拟StrategyDetailDef累加值
                    StrategyDetailDef itemSub = si.strategyInfo.selfList.FirstOrDefault(i => i.time == si.strategyInfo.selfList[0].time);
                    decimal minTriggerSubPrice = 0;
                    decimal maxTriggerSubPrice = 0;
                    decimal marketPrice = 0;
                    // The reference price is the buy quote for buy orders and the sell quote
                    // otherwise, taken through getMarketHideData.
                    if (updateInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(temp.buyPrice));
                    }
                    else
                    {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(temp.salePrice));
                    }
                    //追单条件可以为 限价
                    if (si.strategyInfo.selfList[0].mainRange != 0)
                    {
                        maxTriggerSubPrice = marketPrice + si.strategyInfo.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(temp));
                        minTriggerSubPrice = marketPrice - si.strategyInfo.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(temp));
                    }

                    //auto trigger
                    server.do_order_for_selfstrategy(si, si.strategyInfo, itemSub, strategyWeituoInfo,
                       GlobalFunctions.PaseDecimal(updateInfo.originalPrice),
                       GlobalFunctions.PaseInt(updateInfo.tradeNumber), null, updateInfo.isSafeOrder, updateInfo.isDirectOrder,
                       false, null, minTriggerSubPrice.ToString(), maxTriggerSubPrice.ToString(), 0);

                }
                else if (!GlobalFunctions.isNull(updateInfo.strategyId) && !updateInfo.isZhuiDanOrdered)
                {
                    //仅撤单
                    WeiTuoInfo strategyWeituoInfo = updateInfo.strategyWeituoInfo;
                    // Finds the strategy logic by the parent order's systemNo. Its message window
                    // is closed from code, with isManualClose false, unless the order already has
                    // BeiDongDealedFlag set; then the strategy order data is updated from this
                    // order.
                    StrategyWeiTuoLogic strategyWeiTuoLogic = server.strategyWeituoLogicList.FirstOrDefault(s => s.strategyWeituoInfo.systemNo == strategyWeituoInfo.systemNo);

                    if (strategyWeiTuoLogic != null && strategyWeiTuoLogic.msgWin != null && !updateInfo.BeiDongDealedFlag)
                    {
                        strategyWeiTuoLogic.msgWin.isManualClose = false;
                        strategyWeiTuoLogic.msgWin.Close();
                        strategyWeiTuoLogic.msgWin = null;
                    }

                    server.updateStrategyOrderDataByDetailWeiTuoInfo(updateInfo);
                }

                // Inner futures contracts use the inner pending-order refresh; every other
                // exchange uses the general one.
                if (GlobalFunctions.isInnerFuturesContract(updateInfo.jiaoyisuo_code))
                {
                    updateGuaDanDataInnerByWeituoInfo(updateInfo);
                }
                else
                {
                    updateGuaDanDataByWeituoInfo(updateInfo);
                }

                // Account data is requested again only when the CITT connection is not in the
                // middle of loading data.
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    //重新查询资金
                    main.frontServerConnectionObj_CITT.requestData(CommandCode.ACCOUNTSEARCH, "");
                }
                // For orders flagged excelOrderFlag, the cancel fields are joined with '@' in this
                // order: command, systemNo, orderNo, cancelNo, exchange code, code, buy/sell name,
                // cancelNumber, cancelDate and cancelTime.
                if (updateInfo.excelOrderFlag)
                {
                    string msg = "";
                    msg += CommandCode.CANCEL;
                    msg += "@" + updateInfo.systemNo;
                    msg += "@" + updateInfo.orderNo;
                    msg += "@" + info.cancelNo;
                    msg += "@" + updateInfo.jiaoyisuo_code;
                    msg += "@" + updateInfo.code;
                    msg += "@" + GlobalFunctions.getBuySaleByName(updateInfo.buySale);
                    msg += "@" + info.cancelNumber;
                    msg += "@" + info.cancelDate;
                    msg += "@" + info.cancelTime;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public List<BaseLib.Bean.ChengJiaoDetailInfo> filledToTotalDataList = new List<BaseLib.Bean.ChengJiaoDetailInfo>();

        public bool filledDataOnDoingFlag = false;
        //成交信息转成总的成交数据
        private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(BaseLib.Bean.ChengJiaoDetailInfo info)
        {
            // When a matching total exists it is updated in place and the returned object is a
            // fresh ChengJiaoInfo with default fields. Only when nothing matches is the returned
            // object filled in, and it is not added to the list here. After an exception the
            // partly built object is returned.
            ChengJiaoInfo totalInfo = new ChengJiaoInfo();
            ChengJiaoInfo temp = null;

            try
            {
                // Match key is buySale, code and okNoDuiKong. For inner futures the stored
                // okNoDuiKong carries GlobalValues.neiGouDuiShouCangHao appended, so the suffix is
                // added before comparing. The list lock covers only this lookup.
                lock (GlobalValues.ChengJiaoDataListFuturesCN)
                {
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        temp = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(c => c.buySale == info.buySale
                            && c.code == info.code && c.okNoDuiKong == info.okNoDuiKong + GlobalValues.neiGouDuiShouCangHao);
                    }
                    else
                    {
                        temp = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(c => c.buySale == info.buySale
                            && c.code == info.code && c.okNoDuiKong == info.okNoDuiKong);
                    }
                }
                CommonClassLib.UseContract useContract = GlobalFunctions.getContractInfoFutures(info.code);
                StockInfo stockinfo = GlobalFunctions.getStockInfoFutures(info.code);
                decimal realUnitValue = GlobalFunctions.getRealUnitValue(useContract);
                // Two more decimals than the contract's money precision; for example precision 2
                // formats average prices to 4.
                int dotLength = GlobalFunctions.getMoneyDotLength(useContract) + 2;                

                if (temp != null)
                {
                    // Weighted average in real-price terms: (new price × new qty + old price × old
                    // qty) / (new qty + old qty), converted back with getDisplayPrice. Example: 3
                    // lots at 100 plus 2 at 105 gives 510 / 5 = 102. A combined quantity of 0
                    // throws before any field changes, and the catch logs it.
                    lock (temp)
                    {
                        //成交均价不能直接取出来，要加权处理
                        temp.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockinfo,
                                       ((GlobalFunctions.getRealPrice(useContract, GlobalFunctions.PaseDecimal(info.okAdvPrice))
                                       * GlobalFunctions.PaseInt(info.okNumber))
                                       + (GlobalFunctions.getRealPrice(useContract, GlobalFunctions.PaseDecimal(temp.ActOkAdvPrice))
                                       * GlobalFunctions.PaseInt(temp.ActOkAdvNumber))) /
                                       (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(temp.ActOkAdvNumber))).ToString();
                        // The cumulative quantity goes to both ActOkAdvNumber and okNumber, and
                        // fees add up across fills.
                        temp.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(temp.ActOkAdvNumber)).ToString();
                        temp.okAdvPrice = GlobalFunctions.getFormatMoney(temp.ActOkAdvPrice, dotLength);
                        temp.okNumber = temp.ActOkAdvNumber;
                        temp.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(temp.shouxufei) +
                            GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                        // Option royalty is average price × unit value × cumulative quantity,
                        // negated for buys: price 2, unit 100, quantity 3 gives -600 for a buy and
                        // 600 for a sell.
                        if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            decimal temp_qiquan_value = GlobalFunctions.getRealPrice(useContract, GlobalFunctions.PaseDecimal(temp.ActOkAdvPrice))
                                * realUnitValue * GlobalFunctions.PaseInt(temp.okNumber);
                            if (temp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                temp_qiquan_value = temp_qiquan_value * new decimal(-1);
                            }
                            temp.royalty = GlobalFunctions.getFormatMoney(temp_qiquan_value.ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                }
                else
                {
                    totalInfo.buySale = info.buySale;
                    totalInfo.code = info.code;
                    totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.okNumber = info.okNumber;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    totalInfo.codeType = info.codeType;
                    totalInfo.shouxufei = info.shouxufei;
                    //very important!!! transfer the data into main thread
                    server.main.Invoke(new Action(delegate
                    {
                        // Runs synchronously on the form's UI thread through server.main.Invoke,
                        // so contractSeq is set before the following assignments run.
                        totalInfo.contractSeq =  stockinfo.contractMonth;
                    }));
                    totalInfo.accountNo = info.accountNo;
                    totalInfo.currencyName = info.currencyName;
                    totalInfo.currencyNo = info.currencyNo;
                    totalInfo.addReduce = info.addReduce;
                    totalInfo.name = info.name;
                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        // Same royalty rule as above, using only this first fill's price and
                        // quantity.
                        decimal temp_qiquan_value = GlobalFunctions.getRealPrice(useContract, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice))
                                * realUnitValue * GlobalFunctions.PaseInt(totalInfo.okNumber);
                        if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            temp_qiquan_value = temp_qiquan_value * new decimal(-1);
                        }
                        totalInfo.royalty = GlobalFunctions.getFormatMoney(temp_qiquan_value.ToString(), GlobalValues.moneyDotLen);
                    }
                    totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, dotLength);
                    // Stamped with the local current time, not a time taken from the fill record.
                    totalInfo.time = GlobalFunctions.getCurrentTime();
                    totalInfo.tradeAddress = info.tradeAddress;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return totalInfo;
        }

        public List<BaseLib.Bean.ChengJiaoDetailInfo> waitUpdateWeituoInfoChengJiaoDetailInfoListInner = new List<BaseLib.Bean.ChengJiaoDetailInfo>();
    }
}
