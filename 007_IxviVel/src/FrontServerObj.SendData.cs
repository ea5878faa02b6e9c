/*
 * Sends outgoing requests through the front server and works through the queue of incoming
 * results. SendData first routes a request to whichever server ZDFrontServer.GetFrontServer
 * returns. It then checks the connection, runs exchange-specific checks and the pre-send logic on
 * the UI thread, and stamps order and modify payloads with IsMemberAccount. Finally it hands the
 * request to base.sendData and logs the outcome per command code. setKaiPingByWeiTuoInfo derives
 * an order's open/close value from GlobalValues.ChiCangDataCNList, and do_ReceiveDataQueue
 * processes queued NetInfo results one at a time behind a shared flag.
 */
using System;
using System.Collections.Concurrent;

using CommonClassLib;
using BaseLib;
using System.Windows.Forms;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// needLogic turns the pre-send logic on or off, needNotice allows message boxes, and
        /// serverSitchCheck enables routing to another server. Nothing is returned and every
        /// exception is logged and swallowed, so callers learn of failures only through logs,
        /// dialogs or an error reply.
        /// </summary>
        public override void SendData(NetInfo obj, bool needLogic = true, bool needNotice = true, bool serverSitchCheck = true)
        {
            try
            {
                if (serverSitchCheck)
                {
                    ZDFrontServer r = ZDFrontServer.GetFrontServer(obj);
                    if (r != this)
                    {
                        // Passing false makes the chosen server send the request itself instead of
                        // routing it again, so a request cannot bounce between servers.
                        r.SendData(obj, needLogic, needNotice, false);
                        return;
                    }
                }

                if (Isencryption)
                {
                    obj.compress = "";
                }
                if (!this.canTrade())
                {
                    GlobalFunctions.logOperation("前置服务器未连接，不能发送数据请求！" + obj.MyToString());
                    // TradeConnectValidate always runs on the thread that owns main; from any
                    // other thread the call is marshalled through Invoke.
                    if (main.InvokeRequired)
                    {
                        main.Invoke(new MethodInvoker(() =>
                        {
                            this.TradeConnectValidate();
                        }));
                    }
                    else
                    {
                        this.TradeConnectValidate();
                    }
                    // Only this first connection check returns without producing an error reply;
                    // the request is just logged and dropped.
                    return;
                }
                if (
                       obj.code == CommandCode.LOGIN // 期货登录
                    )
                {
                    this.RegisterTractor();
                }
                else if (obj.code == CommandCode.OrderStockHK && obj.exchangeCode == "NASD")
                {
                    // 美股委托1，交易时段check
                    if (!BaseLib.ZDTradeHandler.TradeHandlerManager.StockNASD.CheckTradingSection(obj))
                    {
                        // A rejected NASD order returns without any error reply, unlike the second
                        // connection check below.
                        return;
                    }
                    // 美股委托2，做空 10% 风控警告
                    if (!BaseLib.ZDTradeHandler.TradeHandlerManager.StockNASD.CheckShortSellRiskWaring(obj))
                    {
                        // 点击“否”，不下单。
                        return;
                    }
                }
                
                // 提交前的预处理（非登录、心跳、查询）（共通个性预处理）
                if (needLogic)
                {
                    // Invoke blocks until doBeforeSendDataLogic finishes, so the steps below
                    // always see whatever it changed on obj.
                    if (main.InvokeRequired)
                    {
                        main.Invoke(new Action(() =>
                        {
                            this.doBeforeSendDataLogic(obj, needNotice);
                        }));
                    }
                    else
                    {
                        this.doBeforeSendDataLogic(obj, needNotice);
                    }
                }

                // The connection is checked a second time after the pre-send logic. This failure
                // is reported back to the caller rather than only logged.
                if (this.canTrade() == false)
                {
                        if (needNotice)
                    {
                            main.Invoke(new Action(()=>{
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"),
                                     GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        }

                    obj.errorCode = ErrorCode.ERR_SERVER_0001;
                    obj.errorMsg = string.Empty;
                    // The serialized request, now carrying ERR_SERVER_0001, goes through
                    // doOneReceivedData, so the failure reaches the same handling as a server
                    // reply.
                    this.doOneReceivedData(obj.MyToString());
                    return;
                }

                if (obj.code == CommandCode.ORDER
                    || obj.code == CommandCode.OrderStockHK)
                {
                    // The payload is parsed, its IsMemberAccount set to "1" when
                    // AccountManager.SHZD.IsLoggedIn and "0" otherwise, and then serialized back
                    // into infoT. Its other fields make the round trip through MyReadString and
                    // MyToString.
                    OrderInfo od = new OrderInfo();
                    od.MyReadString(obj.infoT);
                    //纯外盘平台的账户
                    od.IsMemberAccount = AccountManager.SHZD.IsLoggedIn ? "1" : "0";
                    obj.infoT = od.MyToString();
                }
                else if(obj.code == CommandCode.MODIFY
                    || obj.code == CommandCode.ModifyStockHK)
                {
                    ModifyInfo mif = new ModifyInfo();
                    mif.MyReadString(obj.infoT);
                    //纯外盘平台的账户
                    mif.IsMemberAccount = AccountManager.SHZD.IsLoggedIn ? "1" : "0";
                    obj.infoT = mif.MyToString();
                }
                // This must be base.sendData: the override below calls SendData, so calling
                // this.sendData here would recurse without end.
                if (base.sendData(obj))
                {
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData(this, "期货登录请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票登录请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData(this, "期货下单请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票下单请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData(this, "期货改单请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票改单请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData(this, "期货撤单请求发送成功", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票撤单请求发送成功", obj.MyToString());
                    }

                    GlobalFunctions.logSended("数据发送成功：" + obj.MyToString());
                }
                else
                {
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData(this, "期货登录请求发送失败", obj.MyToString());
                        // Only the two login codes show a dialog on a failed send; orders,
                        // modifications and cancels are only logged.
                        if (needNotice)
                        {
                            main.Invoke(new Action(()=>{
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"),
                                   GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        }
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票登录请求发送失败", obj.MyToString());
                        if (needNotice)
                        {
                            main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"),
                                   GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        }
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData(this, "期货下单请求发送失败", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票下单请求发送失败", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData(this, "期货改单请求发送失败", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票改单请求发送失败", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData(this, "期货撤单请求发送失败", obj.MyToString());
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData(this, "股票撤单请求发送失败", obj.MyToString());
                    }

                    GlobalFunctions.logSended("数据发送失败：" + obj.MyToString());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Always returns true, whatever the outcome, because SendData reports none.
        /// </summary>
        public override bool sendData(NetInfo netInfo)
        {
            this.SendData(netInfo);
            return true;
        }

        /// <summary>
        /// Returns the open/close value to send for an order. TRADE_KAIPING_AUTO is resolved from
        /// current holdings, and TRADE_KAIPING_PINGJIN falls back to TRADE_KAIPING_PINGCANG where
        /// isSupportPingJin is false. Every other value comes back unchanged.
        /// </summary>
        public string setKaiPingByWeiTuoInfo(WeiTuoInfo weituo)
        {
            string addReduce = weituo.addReduce;
            try
            {
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                {
                    // 委托中的开平为：自动时

                    int totalHoldNumber = 0;
                    int totalHoldTodayOpenNumber = 0;

                    // The order quantity is compared against the opposite side's holdings, because
                    // a buy can only offset sell holdings and a sell can only offset buy holdings.
                    int todayTradeNumer = GlobalFunctions.PaseInt(weituo.tradeNumber);

                    for (int ii = 0; ii < GlobalValues.ChiCangDataCNList.Count; ii++)
                    {
                        HoldInfoInner cc = GlobalValues.ChiCangDataCNList[ii];
                        // Every entry with a matching code is added in, so several holding rows
                        // for one code count together.
                        if (cc.code == weituo.code)
                        {
                            if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {// 买入时，卖出持仓，是总开仓数（包括今仓）
                                totalHoldNumber += cc.totalHoldSaleNumber;//总持仓
                                totalHoldTodayOpenNumber += cc.todayHoldSaleNumber;
                            }
                            else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {// 卖出时，买入持仓，是总开仓数（包括今仓）
                                totalHoldNumber += cc.totalHoldBuyNumber;//总持仓
                                totalHoldTodayOpenNumber += cc.todayHoldBuyNumber;//持仓中的今仓
                            }
                        }
                    }
                    // Example with isSupportPingJin true: a sell of 5 against buy holdings of 8
                    // total and 3 today. Since 8 >= 5, it goes on: 3 < 5 rules out
                    // TRADE_KAIPING_PINGJIN, and 8 - 3 = 5 >= 5 gives TRADE_KAIPING_PINGCANG.
                    if (totalHoldNumber >= todayTradeNumer)
                    {// 可对冲数>=下单数量。通过下面可以判断是平仓还是平今。
                        if (GlobalFunctions.isSupportPingJin(weituo.jiaoyisuo_code))
                        {// 支持平今仓
                            if (totalHoldTodayOpenNumber >= todayTradeNumer)
                            {// 今仓大于等于下单数量
                                addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                            }
                            else if (totalHoldNumber - totalHoldTodayOpenNumber >= todayTradeNumer)
                            {// 总持仓 - 今仓 >= 下单数量
                                addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            }
                            else
                            {// 今仓和非今仓都不能单独满足下单数量时，不自动判断是平仓还是平今。
                                // Example: order 5, total 6, today 3. Both 3 < 5 and 6 - 3 = 3 <
                                // 5, so the split would be needed and the value is left empty
                                // instead.
                                addReduce = "";
                            }
                        }
                        else
                        {// 不支持平今
                            addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                    }
                    else
                    {
                        // Holdings smaller than the order always give TRADE_KAIPING_KAICANG, even
                        // when some holdings exist. With 2 held and an order of 5, the whole order
                        // opens.
                        addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }
                    GlobalFunctions.logOperation("买卖：" + weituo.buySale + ";数量：" + weituo.tradeNumber + ";开平：" + weituo.addReduce
                        + ";总持仓：" + totalHoldNumber + ";总今仓：" + totalHoldTodayOpenNumber + ";处理后的开平：" + addReduce);
                }
                else if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                {
                    // 委托中的开平为：平今时
                    if (!GlobalFunctions.isSupportPingJin(weituo.jiaoyisuo_code))
                    {// 不支持平今（中金所）时，改为：平仓
                        addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            // If an exception was thrown, the result is whatever addReduce held at that point,
            // which starts as the order's own value.
            return addReduce;
        }


        /// <summary>
        /// Guards only queueOnDoingFlag. Items are processed outside the lock, so enqueuing threads
        /// are never blocked by do_ReceiveData.
        /// </summary>
        private readonly object queueDoingLock = new object();

        /// <summary>
        /// 对委托结果数据队列，一条一条处理。
        /// </summary>
        public void do_ReceiveDataQueue()
        {
            do
            {
                // A call that arrives while the queue is being drained returns at once. Anything
                // it enqueued is still handled, because the running loop checks the queue again
                // after clearing the flag.
                lock (queueDoingLock)
                {
                    if (queueOnDoingFlag)
                    {
                        return;
                    }
                    queueOnDoingFlag = true;
                }
                try
                {
                    while (receiveDataQueue.Count > 0)
                    {
                        NetInfo netInfo = new NetInfo();
                        // TryDequeue can still fail if something else took the item after the
                        // Count check; the loop then simply tests Count again.
                        if (receiveDataQueue.TryDequeue(out netInfo))
                        {
                            do_ReceiveData(netInfo);
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception from one item ends the inner loop. The outer loop restarts the
                    // drain if items remain, so one bad result does not strand the others.
                    GlobalFunctions.logException(e);
                }
                finally
                {
                    lock (queueDoingLock)
                    {
                        // The flag is cleared in finally so that an exception can never leave
                        // later calls returning at once with the queue still full.
                        queueOnDoingFlag = false;
                    }
                }
            } while (receiveDataQueue.Count > 0);
        }
    }
}
