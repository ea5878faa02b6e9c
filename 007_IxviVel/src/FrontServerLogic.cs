/*
 * Processes trade-server replies for orders. It turns error replies and cancel confirmations into
 * status and response-text changes on locally held order records. It also merges individual fill
 * details into per-contract fill summary rows for domestic futures, INE and foreign futures. Order
 * records are found by their local system code through GlobalFunctions. Shared GlobalValues lists
 * are locked only while a matching row is looked up. New summary rows are handed to the UI thread
 * through the form's Invoke. Strategy-owned orders are also routed to main.strategyTriggerLogic,
 * and after a cancel the matching pending-order view is refreshed and the account list
 * re-requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using BaseLib.Bean;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using CommonFunction;
namespace IxviVel
{
    public class FrontServerLogic
    {
        public event Action<WeiTuoInfo> OrderReceived;
        public event Action<WeiTuoInfo, OrderResponseInfo> ModifyOrderReceived;
        /// <summary>
        /// Raised from updateCancelDataInner only for orders with a strategy id, after the strategy
        /// logic has handled the cancellation.
        /// </summary>
        public event Action<WeiTuoInfo> CancelOrderReceived;

        /// <summary>
        /// Main form. It supplies the strategy trigger logic and the front-server connection, and
        /// its Invoke moves work onto the UI thread.
        /// </summary>
        FormMain main;

        public List<int> listCurrStatus = new List<int>();
        public List<int> listCurrStatusFuturesCN = new List<int>();
        public List<int> listCurrStatusStockHK = new List<int>();
        public List<int> listCurrStatusStockCN = new List<int>();
        public List<int> listCurrStatusStockAM = new List<int>();
        public List<int> listCurrStatusSpotGold = new List<int>();

        public FrontServerLogic(FormMain main)
        {
            // The form is only stored here, so every handler below depends on it being fully built
            // before server replies arrive.
            this.main = main;
        }

        //处理服务器返回的错误信息
        public void do_ErrorDataInner(NetInfo obj)
        {
            // Looks up the order record named by the reply's local system code, then picks a
            // branch by command type (ORDER, CANCEL or MODIFY) to set the record's status and/or
            // response text. If no record is found, info2 stays null and every branch does nothing
            // beyond the log line.
            try
            {
                // Logs command, both system codes and the error code before any lookup, so even
                // replies with no matching order are recorded.
                GlobalFunctions.logOperation(obj.code + " ;localSystemCode=" + obj.localSystemCode + " ;systemCode=" + obj.systemCode + " ;errorcode=" + obj.errorCode);
                WeiTuoInfo info2 = null;
                // An empty local system code skips the lookup entirely, leaving info2 null.
                if (!GlobalFunctions.isNull(obj.localSystemCode))
                {
                    info2 = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                }
                if (obj.code == CommandCode.ORDER)
                {
                    if(info2 != null)
                    {
                        //如果是策略部分失败
                        if (!GlobalFunctions.isNull(info2.strategyId))
                        {
                            // The strategy logic is notified before the status below is rewritten,
                            // so it sees the order as it was when the failure arrived.
                            main.strategyTriggerLogic.doAfterOrderFailed(info2);
                        }
                        // Known order error codes map to a fixed status plus their predefined
                        // message; codes 0001 and 0032 both map to the ZIJIN_LESS status but keep
                        // different messages.
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
                        {
                            info2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                            info2.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                        {
                            info2.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            info2.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                        }
                        //策略准备数量不足
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0032)
                        {
                            info2.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            info2.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
                        }
                        else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)) && info2.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                        {
                            info2.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                            // The response text is the bare code, e.g. an unmapped code "E99" is
                            // shown as "E99".
                            info2.responseInfo = obj.errorCode; 
                        }
                    }
                }
                else if (obj.code == CommandCode.CANCEL)
                {
                    if (info2 != null)
                    {
                        if (!GlobalFunctions.isNull(info2.strategyId))
                        {
                            // Strategy orders are told the cancel failed. The order's own status
                            // is never changed in the cancel branch, only its response text.
                            main.strategyTriggerLogic.doAfterCancelFailed(info2);
                        }
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0014)
                        {
                            info2.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                        }
                        else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)))
                        {
                            info2.responseInfo = obj.errorCode; 
                        }
                    }
                }
                else if (obj.code == CommandCode.MODIFY)
                {
                    if (info2 != null)
                    {
                        // Modify failures touch only the response text and, unlike the other two
                        // branches, never notify the strategy logic.
                        if (obj.errorCode == ErrorCode.ERR_ORDER_0016)
                        {
                            info2.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
                        }
                        else if (GlobalFunctions.isNull(ErrorCode.getErrorMsgByCodeForClient(obj.errorCode)))
                        {
                            info2.responseInfo = obj.errorCode; 
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception is logged and swallowed, so one bad reply does not stop later ones
                // from being processed.
                GlobalFunctions.logException(e);
            }

        }

        public bool filledDataOnDoingFlag = false;
        //更新撤单信息
        public void updateCancelDataInner(NetInfo obj, bool isFresh)
        {
            // Parses the cancel reply and finds the order by local system code. It then either
            // marks a rejected cancel as failed, or records who cancelled and when and moves the
            // status from queued to cancelled or from partly filled to remainder-cancelled.
            // Strategy logic, subscribers, the pending-order view for the order's exchange and the
            // account list are updated only after a real status change. isFresh suppresses the
            // failure voice prompt.
            try
            {
                CancelResponseInfo info = new CancelResponseInfo();
                // infoT carries the serialized cancel response; MyReadString fills the typed
                // fields from it.
                info.MyReadString(obj.infoT);

                //从接收到的返回数据中生成一个委托以供使用
                WeiTuoInfo entity = new WeiTuoInfo();
                // entity is only a temporary holder for the reply's fill count, cancel time, user
                // and order number; it is never stored.
                entity.okNumber = info.filledNumber;
                entity.chedanTime = info.cancelTime;
                entity.chedanUser = info.userId;
                entity.orderNo = info.orderNo;

                // Replies for orders not held locally are dropped silently.
                WeiTuoInfo cancelInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);

                if (cancelInfo == null)
                {
                    return;
                }
                // An empty order number in the reply means the cancel was not carried out. The
                // order is set to the failed status, and strategy orders are pushed to the
                // strategy logic. A voice prompt plays only when strategies do not run locally,
                // the reply is not part of a refresh, the self-parameter flag is "1" and tooltips
                // are enabled.
                if (GlobalFunctions.isNull(info.orderNo))
                {
                    cancelInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    if (!GlobalFunctions.isNull(cancelInfo.strategyId))
                    {
                        main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(cancelInfo);
                        //非策略中语音提示
                        if (!GlobalValues.isStrategyOnLocalFlag && !isFresh && GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_order_failure_flag", GlobalValues.SelfParamSetConfig) == "1" && GlobalValues.ZDToolTip.IsNeddTip)
                        {
                            //控件内部起线程 这里就不再起线程 不然会有问题
                            main.Invoke(new Action(() => GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile)));
                        }
                    }
                    return;
                }
                // Nothing is cancelled when the reply's fill count equals the order quantity, or
                // when cancelNumber is "0". Example: tradeNumber "5" with filledNumber "5" returns
                // here, with no change to the order.
                if ((!GlobalFunctions.isNull(entity.okNumber) && entity.okNumber.Equals(cancelInfo.tradeNumber)) || info.cancelNumber == "0")
                {
                    return;
                }
                else
                {
                    //撤单信息赋值
                    cancelInfo.chedanUser = entity.chedanUser;
                    cancelInfo.chedanTime = entity.chedanTime;
                    // Cancel user, time and the success text are written before the status checks
                    // below, so a repeated reply for an already cancelled order still overwrites
                    // them.
                    cancelInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                    //如果是影速单撤单回来 需要更新影速单状态
                    if (obj.localSystemCode.StartsWith("YS"))
                    {
                        // Local codes starting with "YS" are looked up in yingsunsetDataList by
                        // the code without its first two characters. Example: "YS123" matches
                        // yingsunNo "123".
                        YingSunSetInfo ysInfo = null;
                        // The list is locked only for the lookup; the found record is updated
                        // outside the lock.
                        lock (GlobalValues.yingsunsetDataList)
                        {
                            ysInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == obj.localSystemCode.Substring(2));
                        }
                        if (ysInfo != null)
                        {
                            // Uses the order's own quantities, not the reply's. Example:
                            // tradeNumber "10", okNumber "3" gives canceledQuantity "7".
                            ysInfo.canceledQuantity = (GlobalFunctions.PaseInt(cancelInfo.tradeNumber) - GlobalFunctions.PaseInt(cancelInfo.okNumber)).ToString();
                            ysInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                        }

                    }
                    //状态已经已撤单或已撤余单不能再处理
                    if (cancelInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || cancelInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    {
                        // A second cancel reply for an order already in either cancelled status
                        // stops here, so strategy callbacks, events and view updates run at most
                        // once per order.
                        return;
                    }

                    //如果状态为已排队，修改为已撤单
                    if (cancelInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                    {
                        // Only the queued and partly-filled statuses can be cancelled. Queued
                        // becomes cancelled, and partly filled becomes remainder-cancelled.
                        cancelInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else if (cancelInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                    {
                        //如果状态为部分成交，修改为已撤余单
                        cancelInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    }
                    else
                    {
                        // Any other status, such as failed or fully filled, leaves the order
                        // unchanged and skips all refreshes below.
                        return;
                    }

                    //策略状态修改
                    if (!String.IsNullOrEmpty(cancelInfo.strategyId))
                    {
                        // Strategy logic runs before subscribers are notified, so handlers of
                        // CancelOrderReceived see the strategy state already updated.
                        main.strategyTriggerLogic.doAfterCancelResponsed(cancelInfo);
                        if (CancelOrderReceived != null)
                        {
                            CancelOrderReceived(cancelInfo);
                        }
                    }
                    // The pending-order view to refresh is chosen by exchange: domestic futures
                    // first, then INE-type exchanges (IsFuturesCNOut), and everything else falls
                    // through to the general handler.
                    if (GlobalFunctions.isInnerFuturesContract(cancelInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(cancelInfo, "insert");
                    }
                    else if (ExchangeCode.IsFuturesCNOut(cancelInfo.jiaoyisuo_code)) //ine
                    {
                        updateGuaDanDataINEByWeituoInfo(cancelInfo);
                    }
                    else //委托撤单的处理
                    {
                        updateGuaDanDataByWeituoInfo(cancelInfo, "insert");
                    }

                    //账号信息列表重新请求
                    if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                    {
                        // The account list is requested again unless the connection reports it is
                        // already loading data, which avoids a second overlapping load.
                        main.frontServerConnectionObj_CITT.requestAccountList();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed; steps after the failing one are skipped for
                // this reply.
                GlobalFunctions.logException(e);
            }
        }

        #region 内盘
        /// <summary>
        /// Folds one domestic-futures fill detail into ChengJiaoDataListFuturesCN. If a row with
        /// the same code and buy/sell side exists, its average price, quantity, fee and option
        /// royalty are updated in place. Otherwise a new row is built and added on the UI thread.
        /// The returned object is filled in only in the new-row case; after an in-place update it
        /// is an empty ChengJiaoInfo.
        /// </summary>
        private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(ChengJiaoDetailInfo info)
        {
            ChengJiaoInfo totalInfo = new ChengJiaoInfo();
            try
            {
                ChengJiaoInfo totalInfo0 = null;
                // The list lock covers only the lookup; the matched row is updated under its own
                // lock below.
                lock (GlobalValues.ChengJiaoDataListFuturesCN)
                {
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        totalInfo0 = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                    }
                    else
                    {
                        totalInfo0 = GlobalValues.ChengJiaoDataListFuturesCN.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                    }
                }
                CommonClassLib.UseContract contractInfo = GlobalFunctions.getContractInfoFuturesInner(info.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
                decimal realUnitValue = GlobalFunctions.getRealUnitValue(contractInfo);
                // The average price is formatted with two more decimals than the contract's money
                // precision, so averaged prices keep extra digits.
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo) + 2;
                if (totalInfo0 != null)
                {
                    lock (totalInfo0)
                    {
                        // Volume-weighted average of the existing and incoming fills, computed on
                        // real prices and converted back for display. Example: existing 2 lots at
                        // 100 plus a new fill of 3 at 105 gives (315 + 200) / 5 = 103.
                        totalInfo0.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * (decimal)GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * (decimal)GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))) / (decimal)(GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))).ToString();
                        // ActOkAdvNumber accumulates the total filled quantity, and okNumber is
                        // kept equal to it.
                        totalInfo0.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber)).ToString();
                        totalInfo0.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo0.ActOkAdvPrice, moneyDotLength);
                        totalInfo0.okNumber = totalInfo0.ActOkAdvNumber;
                        // Fees are summed and reformatted to the global money precision.
                        totalInfo0.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(totalInfo0.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                        if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            // Option royalty is real average price × unit value × total quantity,
                            // negated for buys. Example: price 2, unit 10, quantity 3 gives 60, or
                            // -60 on the buy side.
                            decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo0.okNumber);
                            if (totalInfo0.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                royaltyDecimal = royaltyDecimal * -1;
                            }
                            totalInfo0.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                }
                else
                {
                    // The new row copies identity, quantity, fee, currency and open/close fields
                    // directly from the first fill, so its average price is simply that fill's
                    // price.
                    totalInfo.buySale = info.buySale;
                    totalInfo.code = info.code;
                    totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.okNumber = info.okNumber;

                    totalInfo.ActOkAdvNumber = info.okNumber;
                    totalInfo.codeType = info.codeType;
                    totalInfo.shouxufei = info.shouxufei;
                    totalInfo.accountNo = info.accountNo;
                    totalInfo.currencyName = info.currencyName;
                    totalInfo.currencyNo = info.currencyNo;
                    totalInfo.addReduce = info.addReduce;
                    totalInfo.name = info.name;

                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo.okNumber);

                        if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            royaltyDecimal = royaltyDecimal * -1;
                        }
                        totalInfo.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
                    }

                    totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLength);
                    totalInfo.time = GlobalFunctions.getCurrentTime();
                    totalInfo.tradeAddress = info.tradeAddress;
                    // Invoke runs synchronously on the UI thread, so the new row is in the summary
                    // list before this method returns.
                    main.frontServerObj.main.Invoke(new Action(() => updateChengjiaoTotalDataFuturesInner(totalInfo)));
                }

                //修改清除持仓水平线和委托价格线的bug MIMS-684
                foreach (FormInterface fi in GlobalValues.NeedMarketFormList.Values)
                {
                    // Minute-chart forms redraw their holding and order-price lines for this
                    // contract after every fill, whether a row was added or updated.
                    if (fi is FenneLio.FormPicMinute)
                    {
                        (fi as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (fi as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception the partly built result is still returned, after logging.
                GlobalFunctions.logException(e);
            }
            return totalInfo;
        }
        #endregion
        #region INE内盘
        /// <summary>
        /// Same merge as the domestic-futures version, but it works on ChengJiaoDataListTotalIne
        /// and adds new rows through updateChengjiaoTotalDataFuturesIne. Contract and stock info
        /// still come from the domestic lookups, and minute charts are redrawn afterwards in the
        /// same way.
        /// </summary>
        private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoIne(ChengJiaoDetailInfo info)
        {
            ChengJiaoInfo totalInfo = new ChengJiaoInfo();
            try
            {
                ChengJiaoInfo totalInfo0 = null;
                // Only the lookup is under the list lock; the matched row is updated under its own
                // lock.
                lock (GlobalValues.ChengJiaoDataListTotalIne)
                {
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        totalInfo0 = GlobalValues.ChengJiaoDataListTotalIne.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                    }
                    else
                    {
                        totalInfo0 = GlobalValues.ChengJiaoDataListTotalIne.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                    }
                }
                CommonClassLib.UseContract contractInfo = GlobalFunctions.getContractInfoFuturesInner(info.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
                decimal realUnitValue = GlobalFunctions.getRealUnitValue(contractInfo);
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo) + 2;
                if (totalInfo0 != null)
                {
                    lock (totalInfo0)
                    {
                        // Same volume-weighted average as above: the summed real price × quantity
                        // of both parts divided by the combined quantity.
                        totalInfo0.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * (decimal)GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * (decimal)GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))) / (decimal)(GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))).ToString();
                        totalInfo0.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber)).ToString();
                        totalInfo0.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo0.ActOkAdvPrice, moneyDotLength);
                        totalInfo0.okNumber = totalInfo0.ActOkAdvNumber;
                        totalInfo0.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(totalInfo0.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                        if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo0.okNumber);
                            if (totalInfo0.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                royaltyDecimal = royaltyDecimal * -1;
                            }
                            totalInfo0.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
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
                    totalInfo.accountNo = info.accountNo;
                    totalInfo.currencyName = info.currencyName;
                    totalInfo.currencyNo = info.currencyNo;
                    totalInfo.addReduce = info.addReduce;
                    totalInfo.name = info.name;

                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo.okNumber);

                        if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            royaltyDecimal = royaltyDecimal * -1;
                        }
                        totalInfo.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
                    }

                    totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLength);
                    totalInfo.time = GlobalFunctions.getCurrentTime();
                    totalInfo.tradeAddress = info.tradeAddress;
                    // Added synchronously on the UI thread, so a following fill of the same
                    // contract and side finds this row.
                    main.frontServerObj.main.Invoke(new Action(() => updateChengjiaoTotalDataFuturesIne(totalInfo)));
                }

                //修改清除持仓水平线和委托价格线的bug MIMS-684
                foreach (FormInterface fi in GlobalValues.NeedMarketFormList.Values)
                {
                    if (fi is FenneLio.FormPicMinute)
                    {
                        (fi as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (fi as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return totalInfo;
        }
        #endregion

        #region 外盘
        /// <summary>
        /// Merge for ChengJiaoDataList. For domestic-futures exchanges the row must also match
        /// open/close (addReduce); other exchanges match on code and side only. Contract and stock
        /// info are resolved by code plus exchange. Option royalty is skipped for style "E"
        /// contracts. No chart lines are redrawn here.
        /// </summary>
        private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(ChengJiaoDetailInfo info)
        {
            ChengJiaoInfo totalInfo = new ChengJiaoInfo();
            try
            {
                ChengJiaoInfo totalInfo0 = null;
                lock (GlobalValues.ChengJiaoDataList)
                {
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        // Including addReduce keeps opening and closing fills of the same contract
                        // and side in separate rows.
                        totalInfo0 = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale && p.addReduce == info.addReduce);
                    }
                    else
                    {
                        totalInfo0 = GlobalValues.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                    }
                }
                // Both lookups take the exchange code, since the same contract code may exist on
                // several exchanges.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                CommonClassLib.UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);
                decimal realUnitValue = GlobalFunctions.getRealUnitValue(contractInfo);
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo) + 2;
                if (totalInfo0 != null)
                {
                    lock (totalInfo0)
                    {
                        // Volume-weighted average as in the domestic version. Example: 1 lot at 50
                        // plus 1 lot at 52 gives 51.
                        totalInfo0.ActOkAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, ((GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * (decimal)GlobalFunctions.PaseInt(info.okNumber)) + (GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * (decimal)GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))) / (decimal)(GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber))).ToString();
                        totalInfo0.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfo0.ActOkAdvNumber)).ToString();
                        totalInfo0.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo0.ActOkAdvPrice, moneyDotLength);
                        totalInfo0.okNumber = totalInfo0.ActOkAdvNumber;
                        totalInfo0.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(totalInfo0.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                        //20150804 确认期权不相关行情计算 MIMS-667
                        if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contractInfo.FOptionStyle != "E")
                        {
                            // Reached only for option rows whose FOptionStyle is not "E". For
                            // those, royalty is real price × unit value × quantity, with buys made
                            // negative.
                            decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo0.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo0.okNumber);
                            if (totalInfo0.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                royaltyDecimal = royaltyDecimal * -1;
                            }
                            totalInfo0.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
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
                    totalInfo.accountNo = info.accountNo;
                    totalInfo.currencyName = info.currencyName;
                    totalInfo.currencyNo = info.currencyNo;
                    totalInfo.addReduce = info.addReduce;
                    totalInfo.name = info.name;

                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    //20150804 确认期权不相关行情计算 MIMS-667
                    if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contractInfo.FOptionStyle != "E")
                    {
                        decimal royaltyDecimal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * realUnitValue * (decimal)GlobalFunctions.PaseInt(totalInfo.okNumber);

                        if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            royaltyDecimal = royaltyDecimal * -1;
                        }
                        totalInfo.royalty = GlobalFunctions.getFormatMoney(royaltyDecimal.ToString(), GlobalValues.moneyDotLen);
                    }

                    totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, moneyDotLength);
                    totalInfo.time = GlobalFunctions.getCurrentTime();
                    totalInfo.tradeAddress = info.tradeAddress;
                    // New foreign rows go through updateChengjiaoTotalDataFutures on the UI
                    // thread; the returned totalInfo is the same object that was added.
                    main.frontServerObj.main.Invoke(new Action(() => updateChengjiaoTotalDataFutures(totalInfo)));
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged; the returned object may be empty or partly filled.
                GlobalFunctions.logException(e);
            }
            return totalInfo;
        }
        #endregion

        public List<ChengJiaoDetailInfo> filledToTotalDataList = new List<ChengJiaoDetailInfo>();
        public List<ChengJiaoDetailInfo> waitUpdateWeituoInfoChengJiaoDetailInfoListInner = new List<ChengJiaoDetailInfo>();
    }
}
