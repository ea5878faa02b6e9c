/*
 * Handles the domestic futures link to a CTP trading object: it answers connection and query
 * events, parses account rows, and sends and receives orders. onUpperEvent drives a fixed chain. A
 * connection triggers a login. A settlement confirmation (98) queries contracts. The end of
 * contracts (101) queries positions. The end of positions (103) requests the account list. The end
 * of accounts (105) shows the settlement window. Row batches pile up in contractList, holdList and
 * accountList until their end event hands them to a Task. Outgoing orders and cancels go from
 * receiveRequestDataQueue to the trading object. Incoming trade data and responses are drained
 * from tradeDataList and responseDataQueue, with queueOnDoingRequestFlag, queueOnDoingFlag and
 * queueOnDoingFlagAll keeping each drain single.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using BaseLib;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using VelnoVik;
using System.Windows.Forms;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// CITT(China Innner Trading Tools)内盘期货通信
    /// </summary>
    public partial class CommunicationServer_CITT : CommunicationServer, IFrontServer
    {
        /// <summary>
        /// 获取资金数据成功
        /// </summary>
        public void do_getAccountData_success()
        {
            try
            {
                // Nothing to do until code 104 events have filled accountList; the end event (105)
                // calls this on a background Task.
                if (accountList.Count == 0) return;

                // Each entry is one '@'-separated row whose fields are positional. Field 0 is
                // skipped, field 1 is the user id, and fields 2 to 29 fill the money, date and
                // settlement fields in the order below, 30 fields in all.
                for (int i = accountList.Count - 1; i >= 0; i--)
                {
                    string obj = accountList[i];

                    // index moves forward once per field read, and every read is guarded by
                    // ss.Length > index. A short row such as "X@U1@100" sets userId "U1" and
                    // preMortgage 100 only. Every later field keeps the value it already had: the
                    // old value for an existing account, or the default for a new one.
                    string[] ss = obj.Split('@');
                    int index = 0;

                    // A row with fewer than two fields leaves userId as "", so it matches or
                    // creates an account whose userID is empty.
                    string userId = "";
                    if (ss.Length > index)
                    {
                        var zijinId = ss[index++];

                    }
                    if (ss.Length > index)
                    {
                        userId = ss[index++];
                    }

                    AccountInfoInner info = null;

                    // The shared fund list is locked only for the lookup. An existing entry found
                    // here is then updated field by field on this worker thread, outside the lock.
                    lock (GlobalValues.ZiJinDataListFuturesCNInner)
                    {

                        info = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.userID == userId);
                    }

                    // A new account object is filled here but only added to the shared list later,
                    // on the UI thread.
                    var insertflag = false;
                    if (info == null)
                    {
                        insertflag = true;
                        info = new AccountInfoInner();
                    }

                    info.userID = userId;
                    // Every account from this link is labelled RMB.
                    info.currencyName = "RMB";
                    info.currencyNo = "RMB";

                    // Every money field below, the two equity values and the risk rate are rounded
                    // to two decimals.
                    var decDigit = 2;

                    if (ss.Length > index)
                    {
                        // Each money field follows the same two steps: parse the raw text, then
                        // round with ChinaRound, format with getFormatMoney and parse back to
                        // decimal. The trailing comment names the field.
                        info.preMortgage = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.preMortgage = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preMortgage, decDigit).ToString(), decDigit));//上次质押余额
                    }
                    if (ss.Length > index)
                    {
                        info.preCredit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.preCredit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preCredit, decDigit).ToString(), decDigit));//上次信用额度
                    }
                    if (ss.Length > index)
                    {
                        info.preDeposit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.preDeposit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preDeposit, decDigit).ToString(), decDigit));//上次存款额
                    }
                    if (ss.Length > index)
                    {
                        info.preBalance = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.preBalance = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preBalance, decDigit).ToString(), decDigit));//上次结算准备金
                    }
                    if (ss.Length > index)
                    {
                        info.preMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.preMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preMargin, decDigit).ToString(), decDigit));//上次占用的保证金
                    }
                    if (ss.Length > index)
                    {
                        info.interestBase = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.interestBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.interestBase, decDigit).ToString(), decDigit));//利息基数
                    }
                    if (ss.Length > index)
                    {
                        info.interest = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.interest = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.interest, decDigit).ToString(), decDigit));//利息收入
                    }
                    if (ss.Length > index)
                    {
                        info.deposit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.deposit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.deposit, decDigit).ToString(), decDigit));//入金金额
                    }
                    if (ss.Length > index)
                    {
                        info.withdraw = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.withdraw = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.withdraw, decDigit).ToString(), decDigit));//出金金额
                    }
                    if (ss.Length > index)
                    {
                        info.frozenMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.frozenMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenMargin, decDigit).ToString(), decDigit));//冻结的保证金
                    }
                    if (ss.Length > index)
                    {
                        info.frozenCash = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.frozenCash = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenCash, decDigit).ToString(), decDigit));//冻结的资金
                    }
                    if (ss.Length > index)
                    {
                        info.frozenCommission = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.frozenCommission = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenCommission, decDigit).ToString(), decDigit));//冻结的手续费
                    }
                    if (ss.Length > index)
                    {
                        info.currMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.currMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.currMargin, decDigit).ToString(), decDigit));//当前保证金总额
                    }

                    if (ss.Length > index)
                    {
                        info.cashIn = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.cashIn = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.cashIn, decDigit).ToString(), decDigit));//资金差额
                    }
                    if (ss.Length > index)
                    {
                        info.commission = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.commission = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.commission, decDigit).ToString(), decDigit));//手续费
                    }
                    if (ss.Length > index)
                    {
                        info.closeProfit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.closeProfit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.closeProfit, decDigit).ToString(), decDigit));//总平仓盈亏
                    }
                    if (ss.Length > index)
                    {
                        info.positionProfit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.positionProfit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.positionProfit, decDigit).ToString(), decDigit));//总持仓盈亏
                    }
                    if (ss.Length > index)
                    {
                        info.balance = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.balance = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.balance, decDigit).ToString(), decDigit));//当前资金余额
                    }
                    if (ss.Length > index)
                    {
                        info.available = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.available = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.available, decDigit).ToString(), decDigit));//可用资金
                    }
                    if (ss.Length > index)
                    {
                        info.withdrawQuota = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.withdrawQuota = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.withdrawQuota, decDigit).ToString(), decDigit));//可取资金
                    }
                    if (ss.Length > index)
                    {
                        info.reserve = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.reserve = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.reserve, decDigit).ToString(), decDigit));//基本准备金
                    }
                    if (ss.Length > index)
                    {
                        // The trading day is converted for display, not rounded.
                        info.tradingDay = GlobalFunctions.getDateDisplay(ss[index++]);//交易日
                    }
                    if (ss.Length > index)
                    {

                        // The settlement id is kept as a string, passed through nvl.
                        info.settlementID = GlobalFunctions.nvl(ss[index++]);//结算编号
                    }
                    if (ss.Length > index)
                    {
                        info.credit = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.credit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.credit, decDigit).ToString(), decDigit));//信用额度
                    }
                    if (ss.Length > index)
                    {
                        info.mortgage = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.mortgage = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.mortgage, decDigit).ToString(), decDigit));//质押金额
                    }
                    if (ss.Length > index)
                    {
                        info.exchangeMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.exchangeMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.exchangeMargin, decDigit).ToString(), decDigit));//交易所保证金
                    }
                    if (ss.Length > index)
                    {
                        info.deliveryMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.deliveryMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.deliveryMargin, decDigit).ToString(), decDigit));//投资者交割保证金
                    }
                    if (ss.Length > index)
                    {
                        info.exchangeDeliveryMargin = GlobalFunctions.PaseDecimal(ss[index++]);
                        info.exchangeDeliveryMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.exchangeDeliveryMargin, decDigit).ToString(), decDigit));//交易所交割保证金
                    }

                    // Static equity is built from the already-rounded fields. Example: preBalance
                    // 10000, preCredit 0, preMortgage 0, mortgage 0, withdraw 500 and deposit 1000
                    // give 10000 − 0 − 0 + 0 − 500 + 1000 = 10500.
                    info.jingTaiQuanYi = info.preBalance - info.preCredit - info.preMortgage + info.mortgage - info.withdraw + info.deposit;
                    // Continuing the example: closeProfit 200, positionProfit −100 and commission
                    // 20 give 10500 + 200 − 100 − 20 = 10580.
                    info.dongTaiQuanYi = info.jingTaiQuanYi + info.closeProfit + info.positionProfit - info.commission;//动态权益 = 静态权益 + 平仓盈亏 + 持仓盈亏 -手续费

                    // The zero check avoids a division by zero. When dynamic equity is 0, riskRate
                    // is not recomputed and keeps its previous or default value.
                    if (info.dongTaiQuanYi != 0)
                    {
                        // Risk rate is the occupied plus frozen amounts as a percentage of dynamic
                        // equity. Example: currMargin 5000, frozenCash 0, frozenCommission 10,
                        // frozenMargin 280 and deliveryMargin 0 sum to 5290, and 5290 / 10580 ×
                        // 100 = 50.00.
                        info.riskRate = (info.currMargin + info.frozenCash + info.frozenCommission + info.frozenMargin + info.deliveryMargin) / info.dongTaiQuanYi * 100m;
                        info.riskRate = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.riskRate, 2).ToString(), 2));
                    }

                    // Both equity values are rounded only after the risk rate has been computed
                    // from them.
                    info.jingTaiQuanYi = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.jingTaiQuanYi, decDigit).ToString(), decDigit));
                    info.dongTaiQuanYi = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.dongTaiQuanYi, decDigit).ToString(), decDigit));

                    // Invoke is synchronous, so this worker waits for the UI thread each row. Only
                    // newly created accounts are added and announced through OnFundListReceived;
                    // updates to existing ones raise no event here.
                    mainWin.Invoke(new Action(() =>
                    {
                        if (insertflag)
                        {
                            lock (GlobalValues.ZiJinDataListFuturesCNInner)
                            {
                                GlobalValues.ZiJinDataListFuturesCNInner.Add(info);
                            }
                            if (GlobalValues.OnFundListReceived != null)
                            {
                                GlobalValues.OnFundListReceived(TradeType.FuturesInner);
                            }
                        }
                    }));
                }

                // Clearing after the loop lets the next query batch start empty. If an exception
                // leaves the loop early, this is skipped and the rows stay for the next call.
                accountList.Clear();
                // The three refresh flags are reset together, and only when an account refresh was
                // flagged.
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushFutures = false;//外盘已经刷新的标志
                    GlobalValues.isFrushFuturesCN = false;//内盘期货已经刷新的标志
                    GlobalValues.isFrushAccountDataList = false;//资金已经刷新的标志
                }

            }
            catch (Exception e)
            {
                // Any exception ends processing of the remaining rows.
                logException(e);
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="obj"></param>
        public void PlaceOrder(NetInfo obj)
        {
            try
            {
                // BeginInvoke does not wait. When the config key common_order_weituosearch_flag is
                // "1", the order-search window opens on the UI thread while the order goes on
                // here.
                mainWin.BeginInvoke(new Action(() => {

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        mainWin.OpenOrderSearch();
                    }

                }));

                // The incoming request is logged before any conversion.
                GlobalFunctions.logOperationObj(obj);

                // tmpModel is filled only when the exchange code belongs to a domestic futures
                // contract. For other exchange codes it reaches requestOrder as newly constructed.
                WeiTuoInfo tmpModel = new WeiTuoInfo();

                //内盘期货下单
                if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                {
                    //生成委托数据
                    mainWin.frontserverLogic.generateWeiTuoInfoByOrderInfoFuturesCN(tmpModel, obj);
                }

                requestOrder(tmpModel);

            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }
        /// <summary>
        /// 改单
        /// </summary>
        /// <param name="obj"></param>
        public void ModifyOrder(NetInfo obj)
        {
        }

        /// <summary>
        /// 获取数据接收的队列
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public void do_RequestDataQueue()
        {
            // The Synchronized attribute holds the instance lock for the whole drain, so a second
            // caller blocks until the first finishes. By then the flag is cleared again, so the
            // second caller then runs a drain of its own.
            try
            {
                if (queueOnDoingRequestFlag) return;

                queueOnDoingRequestFlag = true;

                // Orders enqueued while the loop runs are picked up by the same loop.
                while (receiveRequestDataQueue.Count > 0)
                {
                    WeiTuoInfo weiTuoInfo = null;
                    var dequeued = false;

                    // TryDequeue is wrapped in a lock on the queue object. A failed dequeue or a
                    // null item is skipped.
                    lock (receiveRequestDataQueue)
                    {
                        dequeued = receiveRequestDataQueue.TryDequeue(out weiTuoInfo);
                    }
                    if (dequeued && weiTuoInfo != null)
                    {
                        do_ReceiveRequestData(weiTuoInfo);
                    }

                    // There is an 800 ms pause after every attempt, so N queued orders or cancels
                    // take about N × 0.8 s, with the instance lock held throughout.
                    Thread.Sleep(800);

                }

                // The flag is cleared on both the normal path and the exception path, so a failure
                // does not block later drains.
                queueOnDoingRequestFlag = false;
            }
            catch (Exception exp)
            {
                queueOnDoingRequestFlag = false;
                logException(exp);
            }
        }
        /// <summary>
        /// A non-empty orderNo marks a cancel of an existing order; otherwise the item is a new
        /// order.
        /// </summary>
        public void do_ReceiveRequestData(WeiTuoInfo weituo)
        {
            try
            {
                //处理撤单指令
                if (GlobalFunctions.isNull(weituo.orderNo) == false)
                {
                    // The cancel target is looked up by the local number in
                    // dicOrderInfoByOrderRefKey. If it is found, the stored object goes to
                    // DeleteOrder; if not, only a log line is written. Either way the method
                    // returns without placing anything.
                    if (dicOrderInfoByOrderRefKey.ContainsKey(weituo.localNo))
                    {
                        var desObj = dicOrderInfoByOrderRefKey[weituo.localNo];
                        tradeInnerObj.DeleteOrder(desObj);

                        GlobalFunctions.logTradeData("内盘期货撤单：" + "订单号：" + weituo.orderNo + ";本地号：" + weituo.localNo);
                    }
                    else
                    {
                        GlobalFunctions.logTradeData("内盘期货撤单失败：撤单数据没找到：" + weituo.localNo);
                    }

                    return;
                }

                // The old local number is kept only for the final log line.
                var oldLocalNo = weituo.localNo;

                if (weituo != null)
                {
                    WeiTuoInfo weiTuoInfoTmp;
                    // The cache entry under the old local number is removed, a fresh
                    // domestic-futures local number is assigned, and the order is cached under the
                    // new number. The WeiTuoInfo therefore stays findable only by its new localNo.
                    GlobalValues.weituoDataDicLocal.TryRemove(weituo.localNo, out weiTuoInfoTmp);
                    //重新获取本地号
                    weituo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                    }
                }



                // If generateOrderInfoByWeituoInfoInner fails it returns null, and the next use of
                // tmpInfo throws into the catch below, so nothing is sent.
                NetInfo tmpInfo = generateOrderInfoByWeituoInfoInner(weituo);
                //缓存本地号的对应数据
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                //缓存内盘订单数据
                CommonClassLib.OrderInfo orderInfoObj = new CommonClassLib.OrderInfo();
                // The order fields are read back from the serialized infoT, so the values sent to
                // CTP are the ones just built and logged, including the price forced to 0 and any
                // mapped open/close code.
                orderInfoObj.MyReadString(tmpInfo.infoT);
                GlobalFunctions.logSended("内盘期货下单：" + tmpInfo.MyToString());

                var code = orderInfoObj.code;
                var price= GlobalFunctions.PaseDouble(orderInfoObj.orderPrice);
                var vol= GlobalFunctions.PaseInt(orderInfoObj.orderNumber);
                // Buy/sell and open/close codes are translated by the two mapping helpers into the
                // codes InsertOrder takes.
                var buySale= getUpBuySaleCodeByZdBuySaleCode(orderInfoObj.buySale);
                var open= getUpAddReduceCodeByZdAddReduceCode(orderInfoObj.addReduce);

                // The new local number becomes the outgoing system code and the base of the order
                // reference.
                tmpInfo.localSystemCode = weituo.localNo;
                var OrderRef = tmpInfo.localSystemCode;

                // One leading "G" is removed to form the order reference; for example "G105"
                // becomes "105", while "105" stays as is.
                if (OrderRef.StartsWith("G") == true)
                {
                    OrderRef = OrderRef.Substring(1);
                }

                this.tradeInnerObj.InsertOrder(code, price, buySale, vol, open, OrderRef);
                GlobalFunctions.logTradeData("内盘期货下单：原本地号=" + oldLocalNo + ";" + tmpInfo.MyToString());
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// Converts a WeiTuoInfo into a NetInfo whose infoT carries a serialized OrderInfo. The
        /// login id, password and broker id come from the current domestic-futures session in
        /// GlobalValues. It returns null if any step throws.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfoInner(WeiTuoInfo weituo )
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                CommonClassLib.OrderInfo orderInfo = new CommonClassLib.OrderInfo();

                netInfo.code = CommandCode.ORDER;
                netInfo.accountNo = GlobalValues.CurrentUserBrokerIdFuturesInner;
                netInfo.exchangeCode = weituo.jiaoyisuo_code;
                netInfo.localSystemCode = weituo.localNo;
                // systemCode is set to the same value as the local number.
                netInfo.systemCode = netInfo.localSystemCode;

                orderInfo.FIsRiskOrder = "C";//风险测算标志C：实时检查资金，true:不检查资金，Fase:检查资金
                orderInfo.userId = GlobalValues.CurrentUserFuturesInner;
                orderInfo.tradePwd = GlobalValues.CurrentUserPwdFuturesInner;
                orderInfo.accountNo = GlobalValues.CurrentUserBrokerIdFuturesInner;
                orderInfo.exchangeCode = weituo.jiaoyisuo_code;
                orderInfo.code = weituo.code;
                orderInfo.orderPrice = weituo.tradePrice;
                orderInfo.orderNumber = weituo.tradeNumber;
                orderInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                orderInfo.priceType = weituo.priceType;//市价单，如果是市价单，委托价格要传0
                // Price type code "2" always forces the order price text to "0", whatever
                // tradePrice held.
                if (orderInfo.priceType == "2")
                {
                    orderInfo.orderPrice = "0";
                }
                
                // Validity, open/close and buy/sell are converted from display names into codes by
                // the GlobalFunctions lookups.
                orderInfo.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                orderInfo.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);


                //不支持平今指令
                if (GlobalFunctions.isSupportPingJin(orderInfo.exchangeCode) == false)
                {
                    if (orderInfo.addReduce == "3" || orderInfo.addReduce == "4")
                    {
                        orderInfo.addReduce = "2";
                    }
                }


                // The OrderInfo travels only as text in infoT; do_ReceiveRequestData parses it
                // back with MyReadString.
                netInfo.infoT = orderInfo.MyToString();

                return netInfo;
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="obj"></param>
        public void CancelOrder(WeiTuoInfo obj)
        {
            try
            {
                // Cancel requests go to requestCancelOrder; any exception is only logged.
                requestCancelOrder(obj);
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 提示登录
        /// </summary>
        public void do_login()
        {
            try
            {
                string locParams = "";
                // The comma-joined user id and password are passed as the param, but the LOGIN
                // branch of requestData calls UserLogin without reading it.
                locParams = this.userId + "," + this.pwd;

                GlobalFunctions.logOperation("开始请求登录：" + this.userId);

                requestData(CommandCode.LOGIN, locParams);
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 上手内盘期货CTP返回数据
        /// </summary>
        /// <param name="code"></param>
        /// <param name="msg"></param>
        public void onUpperEvent(int code, string msg)
        {
            try
            {
                // Connection success (0) runs do_connect_success and then logs in at once. Failure
                // (1) and login failure (4) only call their handlers. Login success is 3, not 2.
                if (code == 0)//网络连接成功
                {
                    do_connect_success();
                    Console.WriteLine("do_connect_success>> ");
                    do_login();

                }
                else if (code == 1)//网络连接失败
                {
                    do_connect_fail();
                    Console.WriteLine("do_connect_fail>> ");
                }
                else if (code == 4)// 用户登录失败
                {
                    do_login_fail();
                    Console.WriteLine("do_login_fail>> ");
                }
                else if (code == 3)// 用户登录成功
                {
                    do_login_success();
                    Console.WriteLine("do_login_success>> ");
                }
                else if (code == 98)
                {

                    // Code 98 arrives after settlement confirmation and starts the contract query,
                    // the first step of the load chain.
                    Console.WriteLine("OnRspSettlementInfoConfirm>> " + msg);

                    requestData(CommandCode.GETTCONTRACT, "");
                }
                else if (code == 100)
                {
                    // Code 100 brings one contract row; rows accumulate until code 101.
                    contractList.Add(msg);
                }
                else if (code == 101)
                {
                    Console.WriteLine("do_getContractData_success>> ");

                    GlobalFunctions.logOperation("ReqQryInstrument_End:" + msg);
                    // Contract rows are processed on a separate Task while the position query is
                    // sent at once, so the two run in parallel.
                    Task aTask = new Task(() =>
                    {
                        do_getContractData_success();
                    });
                    aTask.Start();

                    requestData(CommandCode.OPENSEARCH, "");
                }
                else if (code == 102)
                {
                    // Code 102 brings one position row; rows accumulate until code 103.
                    holdList.Add(msg);
                    GlobalFunctions.logOperation(">>>加载持仓数据:" + msg);

                }
                else if (code == 103)
                {
                    GlobalFunctions.logOperation("ReqQryInvestorPosition_End:" + msg);

                    Task aTask = new Task(() =>
                    {
                        // Both branches call do_getHoldData_success. The only difference is that a
                        // pending isFreshHoldFlag is cleared afterwards.
                        if (isLoadDataFlag || isFreshHoldFlag)
                        {
                            do_getHoldData_success();

                            if (isFreshHoldFlag)
                            {
                                isFreshHoldFlag = false;
                                return;
                            }
                        }
                        else
                        {
                            do_getHoldData_success();
                        }

                    });
                    aTask.Start();

                    // The account query is sent without waiting for the position Task to finish.
                    requestAccountList();

                }
                else if (code == 104)
                {
                    // Code 104 brings one account row for do_getAccountData_success to parse.
                    accountList.Add(msg);
                    GlobalFunctions.logOperation(">>>加载资金数据:" + msg);
                }
                else if (code == 105)
                {
                    GlobalFunctions.logOperation("ReqQryTradingAccount_End:" + msg);
                    // Code 105 ends the account batch and starts parsing on a Task. Parsing may
                    // still be running when the settlement window opens below.
                    Task aTask = new Task(() =>
                    {
                        do_getAccountData_success();
                    });
                    aTask.Start();

                    // isLoadDataFlag is cleared before the window is shown, so the settlement
                    // window is requested once per initial load. Invoke plus the modal dialog keep
                    // this callback thread waiting until the dialog closes.
                    if (isLoadDataFlag == true)
                    {
                        isLoadDataFlag = false;

                        mainWin.Invoke(new Action(() =>
                        {
                            showSettleMsgWin();
                        }));
                    }
                }
                else
                {
                    // Unlisted event codes are only logged.
                    GlobalFunctions.logOperation("code=" + code + ";msg=" + msg);
                }

                Console.WriteLine("onUpperEvent>> " + code + " " + msg);
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 显示结算信息窗口
        /// </summary>
        public void showSettleMsgWin()
        {
            try
            {

                // The login form, if one is still open, is closed and its reference cleared before
                // any settlement window appears.
                if (GlobalValues.CurrentLoginingForm != null)
                {
                    var startForm = GlobalValues.CurrentLoginingForm as VelnoVik.FormLoginSystem;
                    startForm.Close();

                    GlobalValues.CurrentLoginingForm = null;
                }
                // settleInfoDisplayedFlag allows one display and is set before the dialog opens.
                // An empty settleInfoList shows nothing and leaves the flag unset, so a later call
                // can still show it.
                if (settleInfoDisplayedFlag == false && settleInfoList.Count > 0)
                {
                    settleInfoDisplayedFlag = true;
                    var frm = new FormFuturesInnerSettleWin(settleInfoList);
                    frm.TopLevel = true;

                    // TopMost is dropped on the main window so the modal dialog can come to the
                    // front. It is restored from GlobalValues.isTopMost only after the dialog
                    // closes.
                    mainWin.TopMost = false;
                    frm.ShowDialog(mainWin);
                    frm.BringToFront();

                    if(GlobalValues.isTopMost)
                    {
                        mainWin.TopMost = true;
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 请求获取数据
        /// </summary>
        /// <param name="commandCode"></param>
        /// <param name="param"></param>
        public void requestData(string commandCode, object param)
        {
            try
            {
                // param.ToString() runs first, so a null param throws into the catch and no
                // request is sent. Each call shown here passes a non-null value.
                GlobalFunctions.logOperation("开始请求数据：" + commandCode + " " + param.ToString());

                // Only the LOGIN, GETTCONTRACT, OPENSEARCH and ACCOUNTSEARCH command codes issue a
                // request; any other code is only logged.
                if (commandCode == CommandCode.LOGIN)//服务器登陆
                {
                    tradeInnerObj.UserLogin();
                }
                else if (commandCode == CommandCode.GETTCONTRACT)//查询合约
                {
                    tradeInnerObj.QueryInstrument();
                }
                else if (commandCode == CommandCode.OPENSEARCH)//查询持仓
                {
                    tradeInnerObj.QueryInvestorPosition();

                    // The position and account need-flags are set after the query call returns,
                    // not before.
                    requestHoldDataNeedFlag = true;
                }
                else if (commandCode == CommandCode.ACCOUNTSEARCH)//查询资金
                {
                    tradeInnerObj.QueryTradingAccount();

                    requestAccountDataNeedFlag = true;
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        private void asyGetInstuments(object data)
        {

        }


        public void SendString(NetInfo netInfo)
        {
        }

        /// <summary>
        /// 开始处理交易数据
        /// </summary>
        public void beginDealTradeData()
        {
            try
            {
                // The flag must be on before the drain, because do_ReceiveDataQueue returns at
                // once while it is off.
                dealTradeDataFlag = true;

                do_ReceiveDataQueue();

            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 处理一笔数据
        /// </summary>
        public void DealOneTradeData(NetInfo obj, bool isFresh = false)
        {
            try
            {


                GlobalFunctions.logReceived("国内期货上手接收的数据：" + obj.MyToString());

                // A non-success errorCode goes to do_ErrorDataInner whatever the command code. On
                // success, ORDER, FILLEDCAST and CANCEL are dispatched; MODIFY and all other codes
                // are ignored.
                if (GlobalFunctions.nvl(obj.errorCode) == ErrorCode.SUCCESS)
                {
                    if (obj.code == CommandCode.ORDER)
                    {
                        // isFresh is passed on for orders and cancels only; fills are handled the
                        // same way either way.
                        mainWin.frontserverLogic.generateOrderDataInner(obj, isFresh);
                    }
                    else if (obj.code == CommandCode.FILLEDCAST)
                    {
                        mainWin.frontserverLogic.generateFilledDataInner(obj);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        mainWin.frontserverLogic.updateCancelDataInner(obj, isFresh);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {

                    }
                }
                else
                {
                    mainWin.frontserverLogic.do_ErrorDataInner(obj);
                }

            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 停止处理交易数据
        /// </summary>
        public void stopDealTradeData()
        {
            // Setting the flag to false keeps later do_ReceiveDataQueue calls from starting;
            // queued items stay in tradeDataList.
            dealTradeDataFlag = false;
        }

        /// <summary>
        /// 接收一行数据然后进行处理
        /// </summary>
        private void do_one_receivedData(string str)
        {
            try
            {
                GlobalFunctions.logOperation(">>>Begin" + str);

                // The raw line is parsed into a NetInfo. Error lines, plus success lines with
                // ORDER, FILLEDCAST or CANCEL, reach DealOneTradeData with isFresh false; other
                // success codes are dropped.
                NetInfo obj = new NetInfo();
                obj.MyReadString(str);
                GlobalFunctions.logReceived(str);
                if (GlobalFunctions.nvl(obj.errorCode) == ErrorCode.SUCCESS)
                {
                    if (obj.code == CommandCode.ORDER)
                    {
                        DealOneTradeData(obj);
                    }
                    else if (obj.code == CommandCode.FILLEDCAST)
                    {
                        DealOneTradeData(obj);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        DealOneTradeData(obj);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {

                    }
                }
                else
                {
                    DealOneTradeData(obj);
                }


            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }


        /// <summary>
        /// 处理交易数据队列
        /// </summary>
        public void do_ReceiveDataQueue()
        {
            // Records whether this call took the guard, so the finally block clears only a guard
            // it set itself.
            var ownsQueueFlag = false;
            try
            {
                // Draining starts only when no drain is running and trade data handling is on. A
                // drain that has already started keeps going until the list is empty, even if
                // stopDealTradeData runs meanwhile. The finally block reopens the guard only for the call that set it.
                if (queueOnDoingFlag) return;
                if (dealTradeDataFlag == false) return;

                queueOnDoingFlag = true;
                ownsQueueFlag = true;

                // Items enqueued while draining are handled in the same call. An exception from
                // the queue ends the drain, and the rest waits for the next call.
                while (tradeDataList.Count > 0)
                {
                    NetInfo netInfo = new NetInfo();

                    // The NetInfo created above is replaced by the dequeued item.
                    var dequeued = tradeDataList.TryDequeue(out netInfo);

                    if (dequeued && netInfo != null)
                    {
                        DealOneTradeData(netInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            finally
            {

                if (ownsQueueFlag) queueOnDoingFlag = false;
            }
        }


        public void SendString(string str)
        {
            try
            {
                Console.WriteLine("SendString(String)>> " + str);

                // The string is only enqueued on receiveDataQueue; no processing happens here.
                this.receiveDataQueue.Enqueue(str);
            }
            catch (Exception exp)
            {
                logException(exp);
            }

        }

        /// <summary>
        /// 获取数据接收的队列
        /// </summary>
        public void do_ReceiveDataQueueAll(CTPTrader trader)
        {
            try
            {

                // Polls until isRunning is false or the trader is replaced. With at most one item
                // per pass and a 10 ms pause, this handles no more than about 100 responses a second.
                while (this.isRunning && trader == tradeInnerObj)
                {

                    // At most one response is taken per pass, and the 10 ms sleep runs whether or
                    // not the queue had anything.
                    if (responseDataQueue.Count > 0)
                    {
                        ResponseData data= null;

                        if(responseDataQueue.TryDequeue(out data))

                        {
                            do_one_responsedData(data);
                        }
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            finally
            {
                // queueOnDoingFlagAll is cleared however the loop ends, including when the trader
                // has been replaced.
                queueOnDoingFlagAll = false;
            }
        }

        /// <summary>
        /// 处理一笔数据
        /// </summary>
        public void do_one_responsedData(ResponseData obj)
        {
            try
            {
                // A null response is ignored and does not set requestResponsed.
                if(obj==null)
                {
                    return;
                }

                // Every non-null response marks requestResponsed, including LOGIN and codes with
                // no handler below.
                requestResponsed = true;

                GlobalFunctions.logReceived("开始接收内盘期货数据：" + obj.commandCode);

                // LOGIN responses, and any command code not listed, are not handled.
                if (obj.commandCode == CommandCode.LOGIN)
                {
                }
                else if (obj.commandCode == CommandCode.GETTCONTRACT)//获取合约
                {
                    do_responseContractData(obj);
                }
                else if (obj.commandCode == CommandCode.ORDERSEARCH)//获取委托列表
                {
                    do_responseOrderListData(obj);
                }
                else if (obj.commandCode == CommandCode.FILLEDSEARCH)//请求成交
                {
                    do_responseFilledListData(obj);
                }
                else if (obj.commandCode == CommandCode.OPENSEARCH)//请求持仓
                {
                    do_responseHoldListData(obj);
                }
                else if (obj.commandCode == CommandCode.ACCOUNTSEARCH)//请求资金
                {
                    do_responseAccountListData(obj);
                }
                else if (obj.commandCode == CommandCode.getSettlementInfo)//获取结算信息
                {
                    do_responseSettlementInfoData(obj);
                }
                else if (obj.commandCode == CommandCode.getSettlementConfirm)//结算确认
                {
                    do_responseSettlementConfirmData(obj);
                }
                else if (obj.commandCode == CommandCode.ORDER)//委托下单
                {
                    do_responseOrderData(obj);

                }
                else if (obj.commandCode == CommandCode.ORDER002)//委托状态推送
                {
                    do_responseOrderStatusData(obj);
                }
                else if (obj.commandCode == CommandCode.CANCEL)//撤单
                {
                    do_responseCancelOrderData(obj);
                }
                else if (obj.commandCode == CommandCode.FILLEDCAST)//成交
                {
                    do_responseFilledData(obj);
                }
                else if (obj.commandCode == CommandCode.GetBankInfoList)
                {
                    // The bank-transfer codes map to handlers whose names differ from the codes.
                    // SaveBankInfo goes to the account-register handler, GetMoneyApplyList to
                    // transfer serials, SearchHistoryAccount to bank account data, TransferMoney
                    // to bank-to-futures, and MoneyApply to futures-to-bank.
                    do_responseBankListData(obj);
                }
                else if (obj.commandCode == CommandCode.SaveBankInfo)
                {
                    do_responseAccountregisterListData(obj);
                }
                else if (obj.commandCode == CommandCode.GetMoneyApplyList)
                {
                    do_responseTransferSerialData(obj);
                }
                else if (obj.commandCode == CommandCode.SearchHistoryAccount)
                {
                    do_responseBankAccountData(obj);
                }
                else if (obj.commandCode == CommandCode.TransferMoney)
                {
                    do_responseBankToFutureData(obj);
                }
                else if (obj.commandCode == CommandCode.MoneyApply)
                {
                    do_responseFutureToBankData(obj);
                }

            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

    }
}
