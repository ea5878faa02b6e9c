using System;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// 发送请求至前置服务器
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="needLogic">是否需要发送前的逻辑处理</param>
        /// <param name="needNotice">是否需要发送前的连接失败弹窗提示</param>
        public void sendData(NetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            try
            {
                if (base.Isencryption)
                {
                    // On an encrypted connection, compress is cleared before anything else touches
                    // obj.
                    obj.compress = "";
                }
                // When the connection is down, the request is only logged, the connection check
                // runs on the UI thread, and the method returns. Nothing is sent and no failure
                // reply is produced.
                if (!canTrade())
                {
                    GlobalFunctions.logOperation("前置服务器未连接，不能发送数据请求！" + obj.MyToString());

                    if (main.InvokeRequired)
                    {
                        main.Invoke((MethodInvoker)delegate
                        {
                            TradeConnectValidate();
                        });
                    }
                    else
                    {
                        TradeConnectValidate();
                    }
                    return;
                }

                if (obj.code == CommandCode.LOGIN)
                {
                    // RegisterTractor runs before the send logic, and only for LOGIN (futures
                    // login). LOGINHK does not trigger it.
                    RegisterTractor();
                }

                // needLogic = false skips the pre-send business logic entirely. needNotice is
                // passed through so that logic can also stay quiet.
                if (needLogic)
                {
                    if (main.InvokeRequired)
                    {
                        main.Invoke((Action)delegate
                        {
                            //发送前的业务逻辑处理
                            doBeforeSendDataLogic(obj, needNotice);
                        });
                    }
                    else
                    {
                        //发送前的业务逻辑处理
                        doBeforeSendDataLogic(obj, needNotice);
                    }
                }

                // canTrade is checked a second time because doBeforeSendDataLogic runs between the
                // two checks and can leave the connection unusable. In that case no request goes
                // out. A failure reply with ERR_SERVER_0001 is built instead and fed back through
                // the normal receive path.
                if (!canTrade())
                {
                    //弹窗弹出系统提示消息
                    if (needNotice)
                    {
                        // main.Invoke is called here without an InvokeRequired check, unlike the
                        // two earlier calls.
                        main.Invoke((Action)delegate
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                        });
                    }

                    obj.errorCode = ErrorCode.ERR_SERVER_0001;
                    obj.errorMsg = string.Empty;
                    // The same obj, now carrying the error code, is treated as if the server had
                    // answered. Handlers waiting on this request therefore see a failure, not
                    // silence.
                    doOneReceivedData(obj.MyToString());

                    return;
                }

                if (base.sendData(obj))
                {
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData("期货登录请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData("股票登录请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData("期货下单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData("股票下单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData("期货改单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData("股票改单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData("期货撤单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData("股票撤单请求发送成功", obj.MyToString(), null);
                    }

                    GlobalFunctions.logSended("数据发送成功：" + obj.MyToString());
                }
                else
                {
                    // The connection-failure popup appears only for the two login commands. For
                    // order, modify and cancel, a failed send is only logged.
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData("期货登录请求发送失败", obj.MyToString(), null);

                        if (needNotice)
                        {
                            main.Invoke((Action)delegate
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            });
                        }
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData("股票登录请求发送失败", obj.MyToString(), null);

                        if (needNotice)
                        {
                            main.Invoke((Action)delegate
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            });
                        }
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData("期货下单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData("股票下单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData("期货改单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData("股票改单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData("期货撤单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData("股票撤单请求发送失败", obj.MyToString(), null);
                    }

                    GlobalFunctions.logSended("数据发送失败：" + obj.MyToString());
                }
            }
            catch (Exception error)
            {
                // Every exception is logged and swallowed, so callers never learn that a send
                // failed by exception.
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// Drains receiveDataQueue until it is empty. If a drain is already running, the call
        /// returns at once, so no two callers process items side by side. The flag is cleared in
        /// finally, so an exception thrown while handling an item doesn't block later drains. The
        /// items left in the queue at that point wait for the next call.
        /// </summary>
        public void do_ReceiveDataQueue()
        {
            if (queueOnDoingFlag)
            {
                return;
            }
            try
            {
                queueOnDoingFlag = true;
                while (receiveDataQueue.Count > 0)
                {
                    NetInfo netInfo = new NetInfo();
                    // TryDequeue can fail if another consumer emptied the queue after the Count
                    // check. In that case the item is skipped and the loop checks Count again.
                    if (receiveDataQueue.TryDequeue(out netInfo))
                    {
                        do_ReceiveData(netInfo);
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
            finally
            {
                queueOnDoingFlag = false;
            }
        }

        /// <summary>
        /// 判断账户是否已登录
        /// </summary>
        /// <returns></returns>
        public bool canTrade()
        {
            try
            {
                //判断账户是否已经登录了
                if (!base.connectedFlag)
                {
                    foreach (AccountDataInfo account in AccountManager.TELNORIOList)
                    {
                        account.LoginState = AccountState.UnLogin;
                    }
                    if (GlobalValues.InnerTradeFlag) AccountManager.FuturesCN.LoginState = AccountState.UnLogin;
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return true;
        }

        /// <summary>
        /// 交易服务器是否没有完成
        /// </summary>
        private void TradeConnectValidate()
        {
            try
            {
                // The resource text marks line breaks with a literal backslash-n pair. It is split
                // on that pair and rejoined with CRLF for the message box.
                string[] arr = GlobalFunctions.getTxtByKey("Msg_Content_100748", null).Split(new string[] { @"\n" }, StringSplitOptions.None);
                if (MessageBox.Show(string.Join("\r\n", arr), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // OK starts a trade-server connect through the main form's menu handler;
                    // Cancel does nothing.
                    main.toolStripMenuItem_ConnectTradeServer_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送命令后处理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="needNotice"></param>
        public void doBeforeSendDataLogic(NetInfo obj, bool needNotice)
        {
            try
            {
                if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK)//登录则加入本地的IP端口及mac地址等信息
                {
                    obj.exchangeCode = base.localIp + ":" + base.localPort;
                    //登陆特殊处理
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.MyReadString(obj.infoT);
                    loginInfo.macAddress = GlobalFunctions.GetLocalMacAdress();
                    loginInfo.computerName = Environment.GetEnvironmentVariable("ComputerName");
                    obj.infoT = loginInfo.MyToString();
                }

                //如果是港股下单则先进行撤单处理，再下单
                if (obj.code == CommandCode.OrderStockHK)
                {
                    //判断账户是否已经登录了
                    if (!canTrade())
                    {
                        if (needNotice)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011", null), GlobalFunctions.getTxtByKey("Msg_Title_200002", null));
                        }

                        // The order is rejected locally. ERR_SERVER_0001 is stamped on it and it
                        // is fed through doOneReceivedData, so listeners get a failure reply as if
                        // it came from the server. The return skips all cancel logic, and
                        // needNotice only decides whether a message box is shown first.
                        obj.errorCode = ErrorCode.ERR_SERVER_0001;
                        obj.errorMsg = string.Empty;
                        this.doOneReceivedData(obj.MyToString());
                        return;
                    }

                    // The first matching market decides how w is filled from obj. If none matches,
                    // the still-empty w is passed on to the cancel calls below anyway.
                    WeiTuoInfo w = new WeiTuoInfo();

                    //港股
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockHK(w, obj);
                    }
                    //内盘股
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockCN(w, obj);
                    }
                    //A股
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockAM(w, obj);
                    }
                    //韩国
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockKRX(w, obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockSGXQ(w, obj);
                    }
                    else if (((TradeType)61184).Contains(TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType))
                    {
                        main.frontserverLogic.GenerateWeiTuoInfoByOrderInfoStock(w, obj);
                    }
                    // cancelFlag starts as None and gains Same only when the same-direction
                    // setting is on. CancelOrder is still called when it stays None.
                    BaseLib.DraraVio.DirectionContrast cancelFlag = BaseLib.DraraVio.DirectionContrast.None;
                    // The queued-order cancel runs only when the setting is exactly "1", and
                    // always before CancelOrder.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.CancelDiffDirectPaiduiOrder(w);
                    }

                    if (GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        cancelFlag |= BaseLib.DraraVio.DirectionContrast.Same;
                    }
                    main.frontserverLogic.CancelOrder(w, cancelFlag);



                    // The order search window opens after the cancels have been issued, and only
                    // when its setting is exactly "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }
                //期货
                else if (obj.code == CommandCode.ORDER)
                {
                    //判断账户是否已经登录了
                    if (!canTrade())
                    {
                        if (needNotice)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011", null), GlobalFunctions.getTxtByKey("Msg_Title_200002", null));
                        }

                        obj.errorCode = ErrorCode.ERR_SERVER_0001;
                        obj.errorMsg = string.Empty;
                        this.doOneReceivedData(obj.MyToString());
                        return;
                    }

                    #region 撤单处理
                    WeiTuoInfo w = new WeiTuoInfo();

                    // Domestic futures and FuturesCNOut contracts use the CN generator; every
                    // other code is treated as foreign futures.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode) || ExchangeCode.IsFuturesCNOut(obj.exchangeCode))   //内盘类
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoFuturesCN(w, obj);
                    }
                    else
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoFutures(w, obj);
                    }
                    BaseLib.DraraVio.DirectionContrast cancelFlag = BaseLib.DraraVio.DirectionContrast.None;
                    // Same order as the stock branch: the queued-order cancel first, then
                    // CancelOrder with a flag that is None unless same-direction cancelling is on.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.CancelDiffDirectPaiduiOrder(w);
                    }

                    if (GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        cancelFlag |= BaseLib.DraraVio.DirectionContrast.Same;
                    }
                    main.frontserverLogic.CancelOrder(w, cancelFlag);



                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
