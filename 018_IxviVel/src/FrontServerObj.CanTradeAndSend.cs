/*
 * Checks the client connection before sending requests. For order commands it also rebuilds the
 * order into a WeiTuoInfo, may cancel queued orders through the order-search form, and may open
 * the order search screen before sending. When the connection is down, nothing is sent: the
 * request gets ERR_SERVER_0001 and is fed back through doOneReceivedData as if it were a reply,
 * with an optional message box shown on the main form's thread. setKaiPingByWeiTuoInfo separately
 * picks the open/close flag for a futures order from the holdings in
 * GlobalValues.ChiCangDataCNList.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
        //判断是否可以发送请求
        public bool canTrade()
        {
            // Returns false only when client is null or not connected; if the check itself throws,
            // the exception is logged and the method still returns true.
            try
            {
                if (client == null || !client.isConnected)
                {
                    // 连接已经断开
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
        /// With needLogic false, login and order preprocessing is skipped and only the connection
        /// check and send run. With needNotice false, no message box is shown, but the error reply
        /// is still produced. Any exception is logged and not rethrown.
        /// </summary>
        public void sendData(NetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            try
            {
                if (needLogic)
                {
                    if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK)
                    {
                        // Login requests carry the local endpoint as "ip:port" in exchangeCode,
                        // replacing whatever the caller put there.
                        obj.exchangeCode = localIp + ":" + localPort;
                    }

                    if (obj.code == CommandCode.OrderStockHK) //委托港股
                    {
                        // Checked before the order is rebuilt, so no queued-order cancellation and
                        // no opening of the search screen happen while disconnected.
                        if (!canTrade())
                        {
                            if (needNotice)
                            {
                                // Invoke runs the box on main's UI thread and waits, so this send
                                // path is held until the modal box is closed.
                                main.Invoke(new Action(delegate
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011"
                                        ), GlobalFunctions.getTxtByKey("Msg_Title_200002"));
                                }));
                            }
                            // The failed request goes back through the receive path, so callers
                            // see the failure as an ordinary reply carrying this error code.
                            obj.errorCode = ErrorCode.ERR_SERVER_0001;
                            doOneReceivedData(obj.MyToString());
                            return;
                        }

                        // Only one of the three market branches fills weituo, chosen from
                        // exchangeCode; if none matches, weituo keeps its constructed values.
                        WeiTuoInfo weituo = new WeiTuoInfo();
                        //委托数据重新组包
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                        {
                            //港股
                            logic.generateWeiTuoInfoByOrderInfoStockHK(weituo, obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            //陆股
                            logic.generateWeiTuoInfoByOrderInfoStockCN(weituo, obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            //美股
                            logic.generateWeiTuoInfoByOrderInfoStockAM(weituo, obj);
                        }

                        //是否撤最高排队单
                        string isNeedRemove = GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig);
                        // Only the exact string "1" turns this on; any other or missing value
                        // leaves it off.
                        if (isNeedRemove == "1")
                        {
                            // Cancellation runs only while the form registered under key 1004 is
                            // open.
                            if (GlobalFunctions.FormIsExist(1004))
                            {
                                StockInfo stockinfo = GlobalFunctions.getStockInfoStockHK(weituo.code);
                                (GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder).cancelDiffDirectPaiduiOrder(weituo, stockinfo);
                            }
                        }
                        //是否打开委托查询界面
                        string isNeedShowOrderInfo = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig);
                        if (isNeedShowOrderInfo == "1")
                        {
                            // Runs after the order is rebuilt and any cancellations are done, and
                            // before the send below.
                            main.OpenOrderSearch();
                        }

                    }
                    else if (obj.code == CommandCode.ORDER) //委托股票期货
                    {
                        // Same offline handling as the HK branch above: a notice, then the error
                        // reply, and nothing is sent.
                        if (!canTrade())
                        {
                            if (needNotice)
                            {
                                main.Invoke(new Action(delegate
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011"
                                        ), GlobalFunctions.getTxtByKey("Msg_Title_200002"));
                                }));
                            }
                            obj.errorCode = ErrorCode.ERR_SERVER_0001;
                            doOneReceivedData(obj.MyToString());
                            return;
                        }

                        WeiTuoInfo weituo = new WeiTuoInfo();
                        //委托数据重新组包
                        if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                        {
                            // Domestic futures use their own rebuild; every other exchangeCode
                            // falls to the general futures builder.
                            logic.generateWeiTuoInfoByOrderInfoFuturesCN(weituo, obj);
                        }
                        else
                        {
                            logic.generateWeiTuoInfoByOrderInfoFutures(weituo, obj);
                        }

                        //是否撤最高排队单
                        string isNeedRemove = GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig);
                        if (isNeedRemove == "1")
                        {
                            if (GlobalFunctions.FormIsExist(1004))
                            {
                                // Looks up instrument data through the futures lookup, unlike the
                                // HK branch.
                                StockInfo stockinfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                                (GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder).cancelDiffDirectPaiduiOrder(weituo, stockinfo);
                            }
                        }

                        //是否打开委托查询界面
                        string isNeedShowOrderInfo = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig);
                        if (isNeedShowOrderInfo == "1")
                        {
                            main.OpenOrderSearch();
                        }
                    }

                }
                // This check covers every command, including those sent with needLogic false, and
                // uses different message text from the order branches.
                if (!canTrade())
                {
                    if (needNotice)
                    {
                        main.Invoke(new Action(delegate
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"
                                ), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        }));
                    }
                    obj.errorCode = ErrorCode.ERR_SERVER_0001;
                    doOneReceivedData(obj.MyToString());
                    return;
                }
                // The result of the send is only logged; a failed send produces no error reply,
                // unlike the disconnected case.
                if (base.sendData(obj))
                {
                    GlobalFunctions.logSended("数据发送成功：" + obj.MyToString());
                }
                else
                {
                    GlobalFunctions.logSended("数据发送失败：" + obj.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //设置开平【普通账户】
        public string setKaiPingByWeiTuoInfo(WeiTuoInfo weituo)
        {
            // The result starts as the incoming flag, so flags other than auto and close-today
            // pass through unchanged. If an exception occurs, whatever value has been reached so
            // far is returned.
            string result = weituo.addReduce;
            try
            {
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_AUTO) //自动开平
                {
                    int chicangcount = 0;
                    int todayChicangCount = 0;
                    int ordercount = GlobalFunctions.PaseInt(weituo.tradeNumber);
                    // Sums across all holding rows with the same code, so several rows for one
                    // contract add together.
                    for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                    {
                        HoldInfoInner hi = GlobalValues.ChiCangDataCNList[i];
                        if (hi.code == weituo.code) //筛选出一样的持仓
                        {
                            // A buy closes short holdings, so sale-side quantities are counted; a
                            // sell closes long holdings, so buy-side quantities are counted.
                            if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) //买入
                            {
                                chicangcount += hi.totalHoldSaleNumber;
                                todayChicangCount += hi.todayHoldSaleNumber;
                            }
                            else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE) //卖出
                            {
                                chicangcount += hi.totalHoldBuyNumber;
                                todayChicangCount += hi.todayHoldBuyNumber;
                            }
                        }
                    }
                    // Equal quantities count as enough to close. For example, holding 4 against an
                    // order of 5 opens a new position, while holding 5 against an order of 5
                    // closes.
                    if (chicangcount >= ordercount) //持仓大于委托数量
                    {
                        //判断今仓大于订单数量，直接平今
                        if (weituo.jiaoyisuo_code == "SHFE")
                        {
                            //有今仓
                            if (todayChicangCount >= ordercount)
                            {
                                // Example on SHFE: total 8, today 6, order 5 gives close-today (6
                                // ≥ 5). With total 8, today 3, order 5, today's 3 is not enough
                                // but the older 5 is, so it becomes a plain close.
                                result = GlobalConstants.TRADE_KAIPING_PINGJIN;
                            }
                            else if (chicangcount - todayChicangCount >= ordercount)
                            {
                                result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            }
                            else
                            {
                                // An empty flag results when neither today's nor the older
                                // holdings alone cover the order. For example, total 8, today 3,
                                // order 6: 3 < 6 and 5 < 6.
                                result = "";
                            }
                        }
                        else
                        {
                            //其他交易所没有平今，直接平仓
                            result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                    }
                    else  //否则开仓
                    {
                        result = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }
                    // The log records both the original flag and the chosen one, together with the
                    // summed counts.
                    GlobalFunctions.logOperation("买卖：" + weituo.buySale + ";数量：" + weituo.tradeNumber + ";开平："
                        + weituo.addReduce + ";总持仓：" + chicangcount + ";总今仓：" + todayChicangCount + ";处理后的开平：" + result);

                }
                else if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                {
                    //只有上期所有平今
                    if (weituo.jiaoyisuo_code != "SHFE")
                    {
                        // A close-today request on any exchange other than SHFE is turned into a
                        // plain close.
                        result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }
    }
}
