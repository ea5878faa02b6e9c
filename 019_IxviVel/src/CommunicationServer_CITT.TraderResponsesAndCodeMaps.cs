/*
 * Handles callbacks from the futures trader and quote connections and turns their data into the
 * application's own formats. Failed authentication or login results go to do_connect_fail or
 * do_login_fail on a background task after a short pause. A successful login resets market data,
 * sets the trading clock in GlobalValues and, the first time, starts a one-second UI timer. Query
 * results are not processed here: each is tagged with a CommandCode and queued on
 * responseDataQueue. Quote ticks become MarketInfo objects pushed to mainWin and the StockInfo,
 * while order and trade records are rendered as '@'-separated text through two-way maps between
 * the trader's enums and short string codes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using VelnoVik;
using DevExpress.XtraEditors;
using System.Collections.Concurrent;
using ZalveVia.Trading.CTP;

namespace IxviVel
{
    //服务器通讯
    /// <summary>
    /// 服务器通讯
    /// </summary>
    public partial class CommunicationServer_CITT : CommunicationServer, IFrontServer
    {
        #region 交易认证响应

        /// <summary>
        /// 交易认证响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_UserAuthResponse(object sender, CTPEventArgs<CThostFtdcRspAuthenticateField> e)
        {
            // Exceptions from the checks and the failure handling are caught below and passed to
            // logException rather than propagating into the trader callback.
            try
            {
                // A missing sender, trade object, event or response info ends the handler
                // silently: nothing is logged and no failure path runs.
                if (sender == null || null == tradeInnerObj
                    || null == e || null == e.ResponseInfo)
                {
                    return;
                }
                // Only failures are acted on; a successful authentication takes no action in this
                // handler.
                if (e.ResponseInfo.ErrorID != (int)ErrorID.SUCCESS)
                {
                    // The login worker is asked to stop before the failure is reported.
                    loginWorker.CancelAsync();
                    GlobalFunctions.logOperation(
                        "国内交易认证失败返回:ErrorID=" + e.ResponseInfo.ErrorID
                        + ";Message=" + e.ResponseInfo.Message
                        + ";server=" + frontServer
                        + ";canLogin=" + tradeInnerObj.canLogin
                        );
                    // The failure handling runs on a new task, so this callback returns at once
                    // and the 100 ms pause happens on the task, not here. The lambda still reads e
                    // after the handler has returned.
                    Task taskA = new Task(() =>
                    {
                        Thread.Sleep(100);

                        // NOTCONNECT is routed to the connection-failure path; every other error
                        // code goes to the login-failure path.
                        if (e.ResponseInfo.ErrorID == (int)ErrorID.NOTCONNECT)//req请求出错
                        {
                            do_connect_fail();
                        }
                        else//登录请求出错
                        {
                            do_login_fail();
                        }
                    });
                    taskA.Start();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion 交易认证响应

        #region 交易登录响应

        /// <summary>
        /// 交易登录响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            try
            {
                if (sender == null || null == tradeInnerObj
                    || null == e || null == e.ResponseInfo)
                {
                    return;
                }
                // This is set before the error check, so it records that a reply arrived whether
                // login succeeded or failed.
                requestResponsed = true;
                if (e.ResponseInfo.ErrorID != (int)ErrorID.SUCCESS)
                {
                    // Failure handling follows the authentication handler: stop the worker, log,
                    // then report on a task after 100 ms.
                    loginWorker.CancelAsync();
                    GlobalFunctions.logOperation(
                        "国内交易登录失败返回:ErrorID=" + e.ResponseInfo.ErrorID
                        + ";Message=" + e.ResponseInfo.Message
                        + ";server=" + frontServer + ";canLogin=" + tradeInnerObj.canLogin
                        );
                    Task taskA = new Task(() =>
                    {
                        Thread.Sleep(100);

                        if (e.ResponseInfo.ErrorID == (int)ErrorID.NOTCONNECT)//req请求出错
                        {
                            do_connect_fail();
                        }
                        else//登录请求出错
                        {
                            do_login_fail();
                        }
                    });
                    taskA.Start();
                }
                else
                {
                    // On success the market list is reset first, then flags read by other parts of
                    // this class are raised.
                    ResetMarketList();//重置行情信息列表

                    need_doLoginSuccessInnerTrade = true;

                    canDisplayConnectMsg = true;
                    CThostFtdcRspUserLoginField loginField = e.Value;

                    #region 行情重连时记录交易有关的时间

                    // Local time is recorded as the session start. It is set even when the server
                    // time below is rejected.
                    BaseLib.GlobalValues.InnerTradeBeginDateTime = DateTime.Now;

                    DateTime serverTime = DateTime.MinValue;
                    string shfeTimeA = null;
                    // Only the date parts are compared, as formatted strings. When the trading
                    // date differs from today's local date, the day before the trading date is
                    // paired with the server clock; otherwise the trading date itself is used.
                    if (tradeInnerObj.TradingDate.ToString("yyyy-MM-dd") != DateTime.Now.ToString("yyyy-MM-dd"))
                    {
                        shfeTimeA = (tradeInnerObj.TradingDate.AddDays(-1d)).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        shfeTimeA = tradeInnerObj.TradingDate.ToString("yyyy-MM-dd");
                    }
                    //上期所时间负责校正
                    string shfeTimeB = loginField.SHFETime.Substring(0, 8);
                    // The first eight characters of SHFETime are taken as the time of day and
                    // joined to the chosen date, so a time part of '21:00:05' parses to that date
                    // at 21:00:05. A SHFETime shorter than eight characters throws in Substring.
                    // That skips the rest of this branch, including the timer setup, and ends in
                    // logException.
                    if (DateTime.TryParse(shfeTimeA + " " + shfeTimeB, out serverTime))
                    {
                        // Server times more than a year behind are replaced by local time. A
                        // server year one less than the local year is still accepted; two less
                        // falls back to local time.
                        if (serverTime.Year + 1 < DateTime.Now.Year)
                        {
                            BaseLib.GlobalValues.InnerTradeDateTime = DateTime.Now;
                            GlobalFunctions.logOperation("》》》国内期货登录成功服务器返回时间不对：servertime=" + serverTime.ToString("yyyy-MM-dd HH:mm:ss") + "；本地时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        else
                        {
                            BaseLib.GlobalValues.InnerTradeDateTime = serverTime;
                            GlobalFunctions.logOperation("》》》国内期货登录成功服务器返回时间：servertime=" + serverTime.ToString("yyyy-MM-dd HH:mm:ss") + "；本地时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        // If parsing fails, local time is used and the log shows serverTime as
                        // DateTime.MinValue.
                        BaseLib.GlobalValues.InnerTradeDateTime = DateTime.Now;
                        GlobalFunctions.logOperation("》》》国内期货登录成功服务器返回时间异常：servertime=" + serverTime.ToString("yyyy-MM-dd HH:mm:ss") + "；本地时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    #endregion 行情重连时记录交易有关的时间

                    // The timer is created only once; later successful logins reuse the existing
                    // one.
                    if (timer_LoginSuccessInnerTrade == null)
                    {
                        // Invoke runs the creation on the UI thread and blocks this callback until
                        // it finishes. A Windows Forms timer raises Tick through the message loop
                        // of the thread that creates it, so it has to be built there. Tick then
                        // fires about every 1000 ms.
                        mainWin.Invoke(new Action(() =>
                        {
                            timer_LoginSuccessInnerTrade = new System.Windows.Forms.Timer();
                            timer_LoginSuccessInnerTrade.Interval = 1000;
                            timer_LoginSuccessInnerTrade.Enabled = true;
                            timer_LoginSuccessInnerTrade.Tick += new System.EventHandler(timer_Tick_LoginSuccessInnerTrade);
                            timer_LoginSuccessInnerTrade.Start();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 注册交易响应处理
        /// </summary>
        /// <param name="trader"></param>
        private void RegisterTraderResponseHandler(CTPTrader trader)
        {
            // Each += adds a subscription, so calling this twice for the same trader makes every
            // handler run twice per event. If one subscription throws, the ones before it stay
            // attached and the rest are skipped.
            try
            {
                trader.QueryInstrumentResponse += new EventHandler<CTPEventArgs<List<CTPInstrument>>>(trader_QueryInstrumentResponse);
                trader.QueryInvestorResponse += new EventHandler<CTPEventArgs<CThostFtdcInvestorField>>(trader_QueryInvestorResponse);
                trader.QueryTradingAccountResponse += new EventHandler<CTPEventArgs<CThostFtdcTradingAccountField>>(trader_QueryTradingAccountResponse);
                trader.QueryInvestorPositionResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionField>>>(trader_QueryInvestorPositionResponse);
                trader.QueryInvestorPositionDetailResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>>>(trader_QueryInvestorPositionDetailResponse);
                trader.QueryOrderResponse += new EventHandler<CTPEventArgs<List<CThostFtdcOrderField>>>(trader_QueryOrderResponse);
                trader.QueryTradeResponse += new EventHandler<CTPEventArgs<List<CThostFtdcTradeField>>>(trader_QueryTradeResponse);
                trader.OrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(trader_OrderInsertResponse);
                trader.OrderActionResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderActionField>>(trader_OrderActionResponse);
                trader.ErrorReturnOrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(trader_ErrorReturnOrderInsertResponse);
                trader.ErrorReturnOrderActionResponse += new EventHandler<CTPEventArgs<CThostFtdcOrderActionField>>(trader_ErrorReturnOrderActionResponse);
                trader.ErrorResponse += new EventHandler<CTPEventArgs>(trader_ErrorReturnResponse);
                trader.ReturnOrderResponse += new EventHandler<CTPEventArgs<CThostFtdcOrderField>>(trader_ReturnOrderResponse);
                trader.ReturnTradeResponse += new EventHandler<CTPEventArgs<CThostFtdcTradeField>>(trader_ReturnTradeResponse);
                trader.ReturnInstrumentStatusResponse += new EventHandler<CTPEventArgs<CThostFtdcInstrumentStatusField>>(trader_ReturnInstrumentStatusResponse);

                // Settlement, password, bank-contract and transfer events are wired to the
                // matching handlers of this class.
                trader.QuerySettlementInfoResponse += new EventHandler<CTPEventArgs<CTPSettlementInfo>>(trader_SettlementInfoResponse);
                trader.QuerySettlementInfoConfirmResponse += new EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>>(trader_ReqSettlementInfoConfirmResponse);
                trader.SettlementInfoConfirmResponse += new EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>>(trader_SettlementInfoConfirmResponse);
                trader.UserPasswordUpdateResponse += new EventHandler<CTPEventArgs<CThostFtdcUserPasswordUpdateField>>(Trader_UserPasswordUpdateResponse);
                trader.TradingAccountPasswordUpdateResponse += new EventHandler<CTPEventArgs<CThostFtdcTradingAccountPasswordUpdateField>>(Trader_TradingAccountPasswordUpdateResponse);
                trader.QueryContractBankResponse += new EventHandler<CTPEventArgs<List<CThostFtdcContractBankField>>>(Trader_QueryContractBankResponse);
                trader.QueryAccountregisterResponse += new EventHandler<CTPEventArgs<List<CThostFtdcAccountregisterField>>>(Trader_QueryAccountregisterResponse);
                trader.QueryTransferSerialResponse += new EventHandler<CTPEventArgs<List<CThostFtdcTransferSerialField>>>(Trader_QueryTransferSerialResponse);

                // Each of the three bank operations below has three events: the immediate
                // response, the later return notification and the error return.
                trader.QueryBankAccountMoneyByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqQueryAccountField>>(Trader_QueryBankAccountMoneyByFutureResponse);
                trader.ReturnQueryBankBalanceByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcNotifyQueryAccountField>>(Trader_ReturnQueryBankBalanceByFutureResponse);
                trader.ErrorReturnQueryBankBalanceByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqQueryAccountField>>(Trader_ErrorReturnQueryBankBalanceByFutureResponse);

                trader.FromBankToFutureByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqTransferField>>(Trader_FromBankToFutureByFutureResponse);
                trader.ReturnFromBankToFutureByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcRspTransferField>>(Trader_ReturnFromBankToFutureByFutureResponse);
                trader.ErrorReturnBankToFutureByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqTransferField>>(Trader_ErrorReturnBankToFutureByFutureResponse);

                trader.FromFutureToBankByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqTransferField>>(Trader_FromFutureToBankByFutureResponse);
                trader.ReturnFromFutureToBankByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcRspTransferField>>(Trader_ReturnFromFutureToBankByFutureResponse);
                trader.ErrorReturnFutureToBankByFutureResponse += new EventHandler<CTPEventArgs<CThostFtdcReqTransferField>>(Trader_ErrorReturnFutureToBankByFutureResponse);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 反注册交易响应处理
        /// </summary>
        /// <param name="trader"></param>
        private void UnRegisterTraderResponseHandler(CTPTrader trader)
        {
        }

        #endregion 交易登录响应

        #region 生成响应信息类

        #region 行情数据响应

        /// <summary>
        /// 行情数据响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void quote_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            try
            {
                // A null event is ignored. A null ResponseInfo counts as success, and the data is
                // processed.
                if (null == e)
                {
                    return;
                }
                if (e.ResponseInfo != null && e.ResponseInfo.ErrorID != (int)ErrorID.SUCCESS)
                {
                    GlobalFunctions.logOperation(
                        "国内行情接收行情数据错误返回:ErrorID=" + e.ResponseInfo.ErrorID
                        + ";Message=" + e.ResponseInfo.Message);
                    return;
                }
                else
                {
                    CThostFtdcDepthMarketDataField dataInfo = e.Value;
                    // Ticks for instruments that have no StockInfo are dropped.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(dataInfo.InstrumentID);
                    if (stockInfo == null)
                    {
                        return;
                    }

                    // A fresh MarketInfo is filled on every update; filledNum starts at the shown
                    // total, so currNumber is the volume traded since it.
                    MarketInfo marketInfo = new MarketInfo();
                    marketInfo.filledNum = stockInfo.totalNumber;
                    generateMarketInfoByCThostFtdcDepthMarketDataField(dataInfo, ref marketInfo);
                    // mainWin receives the new MarketInfo before stockInfo.SetMarketData is called
                    // with it. Swapping these two calls changes what stockInfo holds while the
                    // window handles the tick.
                    mainWin.MarketInfoReceived(stockInfo, marketInfo);
                    stockInfo.SetMarketData(marketInfo);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 根据CThostFtdcDepthMarketDataField生成MarketInfo
        /// </summary>
        public void generateMarketInfoByCThostFtdcDepthMarketDataField(CThostFtdcDepthMarketDataField tmpInfo, ref MarketInfo newInfo)
        {
            try
            {
                // newInfo is filled in place. Volumes, open interest and time are always copied.
                // Each price is copied only when it is below 10000000; otherwise that field keeps
                // whatever newInfo already had.
                newInfo.code = tmpInfo.InstrumentID;
                
                newInfo.buyNumber = tmpInfo.BidVolume1.ToString();
                if (tmpInfo.BidPrice1 < 10000000)
                {
                    newInfo.buyPrice = tmpInfo.BidPrice1.ToString();
                }
                
                newInfo.saleNumber = tmpInfo.AskVolume1.ToString();
                if (tmpInfo.AskPrice1 < 10000000)
                {
                    newInfo.salePrice = tmpInfo.AskPrice1.ToString();
                }

                // currNumber is computed only when filledNum holds a non-zero previous total: a
                // previous total of 1200 and a Volume of 1250 give currNumber 50. With a previous
                // total of zero, currNumber is left unset.
                if ((GlobalFunctions.PaseInt(newInfo.filledNum)) != 0)
                {
                    newInfo.currNumber = (tmpInfo.Volume - (GlobalFunctions.PaseInt(newInfo.filledNum))).ToString();
                }

                // filledNum is overwritten with the cumulative volume only after currNumber has
                // used the old value. Moving this line above the subtraction would make currNumber
                // zero or unset on every tick.
                newInfo.filledNum = tmpInfo.Volume.ToString();
                if (tmpInfo.LastPrice < 10000000)
                {
                    newInfo.currPrice = tmpInfo.LastPrice.ToString();
                }
                
                if (tmpInfo.HighestPrice < 10000000)
                {
                    newInfo.high = tmpInfo.HighestPrice.ToString();
                }
                
                if (tmpInfo.LowestPrice < 10000000)
                {
                    newInfo.low = tmpInfo.LowestPrice.ToString();
                }

                if (tmpInfo.OpenPrice < 10000000)
                {
                    newInfo.open = tmpInfo.OpenPrice.ToString();
                }

                if (tmpInfo.PreSettlementPrice < 10000000)
                {
                    // oldClose is filled from the previous settlement price, not from a previous
                    // close.
                    newInfo.oldClose = tmpInfo.PreSettlementPrice.ToString();
                }
                
                newInfo.holdNum = tmpInfo.OpenInterest.ToString();
                newInfo.time = tmpInfo.UpdateTime.ToString();
                // Every MarketInfo built here is tagged with type 'Z'.
                newInfo.type = "Z";
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        #endregion 行情数据响应

        #region 用户交易持仓仓位查询响应

        /// <summary>
        /// 用户交易持仓仓位查询响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryInvestorPositionResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionField>> e)
        {
            try
            {
                // Position results are only queued here, with command OPENSEARCH. Whatever e.Value
                // holds is passed on unchanged to the code that drains responseDataQueue. A null e
                // throws and is logged.
                ResponseData rd = new ResponseData();
                rd.commandCode = CommandCode.OPENSEARCH;
                rd.responseDataObj = e.Value;
                responseDataQueue.Enqueue(rd);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion 用户交易持仓仓位查询响应

        #region 用户投资者查询响应

        /// <summary>
        /// 用户投资者查询响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryInvestorResponse(object sender, CTPEventArgs<CThostFtdcInvestorField> e)
        {
        }

        #endregion 用户投资者查询响应

        /// <summary>
        /// 加载数据结束处理
        /// </summary>
        public void doLoadDataEnd()
        {
            try
            {
                // canLogin is set on every call, before the one-time UI work.
                tradeInnerObj.canLogin = true;
                // isLoadDataFlag gates the post-login UI work. It is cleared at the end, so later
                // calls go straight to starting the trigger.
                if (isLoadDataFlag)
                {
                    // The UI changes run on the UI thread through Invoke, which blocks until they
                    // finish, so the flag reset below happens after them. An exception inside is
                    // rethrown here and skips the reset.
                    mainWin.Invoke(new Action(() =>
                    {
                        // The account is shown as logged in only when a current inner-futures user
                        // is set.
                        if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                        {
                            AccountManager.FuturesCN.LoginState = AccountState.UnLogin;
                        }
                        else
                        {
                            AccountManager.FuturesCN.LoginState = AccountState.Login;
                        }

                        // Any open login form is closed and the reference is cleared before the
                        // main window is activated.
                        if (GlobalValues.CurrentLoginingForm != null)
                        {
                            (GlobalValues.CurrentLoginingForm as FormLoginSystem).Close();
                            GlobalValues.CurrentLoginingForm = null;
                        }

                        mainWin.ActiveFormAfterLogin(TradeType.FuturesInner);
                        showSettleMsgWin();
                    }));
                    // requestDataTimeStep becomes 1000 once loading has finished.
                    requestDataTimeStep = 1000;
                    isLoadDataFlag = false;
                }

                // The inner-futures strategy trigger is started on every call, whether or not the
                // one-time block ran.
                mainWin.strategyTriggerLogic.startFuturesInnerTrigger();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #region 用户交易查询响应

        /// <summary>
        /// 用户交易查询响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryTradingAccountResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountField> e)
        {
            try
            {
                // Same queueing pattern as the position query, with command ACCOUNTSEARCH.
                ResponseData rd = new ResponseData();
                rd.commandCode = CommandCode.ACCOUNTSEARCH;
                rd.responseDataObj = e.Value;
                responseDataQueue.Enqueue(rd);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion 用户交易查询响应

        #region 用户交易持仓详情查询响应

        /// <summary>
        /// 用户交易持仓详情查询响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryInvestorPositionDetailResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>> e)
        {
        }

        #endregion 用户交易持仓详情查询响应

        #region 用户交易成交查询响应

        /// <summary>
        /// 用户交易成交查询响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryTradeResponse(object sender, CTPEventArgs<List<CThostFtdcTradeField>> e)
        {
            try
            {
                // Same queueing pattern, with command FILLEDSEARCH for trade query results.
                ResponseData rd = new ResponseData();
                rd.commandCode = CommandCode.FILLEDSEARCH;
                rd.responseDataObj = e.Value;
                responseDataQueue.Enqueue(rd);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion 用户交易成交查询响应

        /// <summary>
        /// 根据CThostFtdcTradeField生成网络传输数据
        /// </summary>
        public string generateNetInfoByCThostFtdcTradeField(CThostFtdcTradeField info)
        {
            // A fill broadcast is built as the FILLEDCAST header followed by the body from
            // makeNetInfoInfoTByFilledResponseInfo. On an exception the empty string is returned,
            // and a null header or body is joined as empty text.
            string result = "";
            try
            {
                // The trimmed OrderRef becomes the reference in the header, gaining a 'G' prefix
                // there if it lacks one.
                string headA = makeNetInfoHead(CommandCode.FILLEDCAST, ErrorCode.SUCCESS, info.OrderRef.Trim());
                string infoT = makeNetInfoInfoTByFilledResponseInfo(info);
                result = headA + infoT;
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }
        #region 用户交易报单响应

        /// <summary>
        /// 用户交易报单响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trader_QueryOrderResponse(object sender, CTPEventArgs<List<CThostFtdcOrderField>> e)
        {
            try
            {
                // Same queueing pattern, with command ORDERSEARCH for order query results.
                ResponseData rd = new ResponseData();
                rd.commandCode = CommandCode.ORDERSEARCH;
                rd.responseDataObj = e.Value;
                responseDataQueue.Enqueue(rd);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion 用户交易报单响应

        /// <summary>
        /// 组织网络传输请求头
        /// </summary>
        public string makeNetInfoHead(string cmd, string errorCode, string OrderRef)
        {
            try
            {
                // The layout is cmd, reference, two empty fields, errorCode and three empty
                // fields, each ended by '@', then a closing '&'. For example, cmd 'X', errorCode
                // '0' and OrderRef '123' give 'X@G123@@@0@@@@&'.
                string separator = "@";
                string result = "";
                result += cmd + separator;
                string na = OrderRef;
                // A 'G' prefix is added unless already present, so '123' and 'G123' both become
                // 'G123'. A null OrderRef throws here, and the method returns null.
                if (!na.StartsWith("G"))
                {
                    na = "G" + na;
                }
                result += na + separator;
                result += separator;
                result += separator;
                result += errorCode;
                result += separator;
                result += separator;
                result += separator;
                result += separator;
                result += "&";
                return result;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        /// <summary>
        /// 根据UpBuySaleCode生成zd下单数据
        /// </summary>
        public string getZdBuySaleCodeByUpBuySaleCode(CTPDirectionType upBuySaleCode)
        {
            string result = "";
            try
            {
                // Buy maps to '1' and Sell to '2'; any other direction gives the empty string.
                if (upBuySaleCode == CTPDirectionType.Buy)
                {
                    result = "1";
                }
                else if (upBuySaleCode == CTPDirectionType.Sell)
                {
                    result = "2";
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据ZdBuySaleCode生成下单数据
        /// </summary>
        public CTPDirectionType getUpBuySaleCodeByZdBuySaleCode(string zdBuySaleCode)
        {
            // '1' gives Buy and '2' gives Sell. Any other text, including null, falls back to Buy,
            // so this map and the one above are not inverses for unknown values.
            CTPDirectionType result = CTPDirectionType.Buy;
            try
            {
                if (zdBuySaleCode == "1")
                {
                    result = CTPDirectionType.Buy;
                }
                else if (zdBuySaleCode == "2")
                {
                    result = CTPDirectionType.Sell;
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据UpOrderTypeCode生成zd下单数据
        /// </summary>
        public string getZdOrderTypeCodeByUpOrderTypeCode(CTPOrderPriceType upOrderTypeCode)
        {
            string result = "";
            try
            {
                // LimitPrice is '1' and AnyPrice '2'; other price types give the empty string. '3'
                // is never produced here, and the order body uses it for touch-condition orders.
                if (upOrderTypeCode == CTPOrderPriceType.LimitPrice)
                {
                    result = "1";
                }
                else if (upOrderTypeCode == CTPOrderPriceType.AnyPrice)
                {
                    result = "2";
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据ZdOrderTypeCode生成下单数据
        /// </summary>
        public CTPOrderPriceType getUpOrderTypeCodeByZdOrderTypeCode(string zdOrderTypeCode)
        {
            // Unrecognized codes, including '3', default to LimitPrice.
            CTPOrderPriceType result = CTPOrderPriceType.LimitPrice;
            try
            {
                if (zdOrderTypeCode == "1")
                {
                    result = CTPOrderPriceType.LimitPrice;
                }
                else if (zdOrderTypeCode == "2")
                {
                    result = CTPOrderPriceType.AnyPrice;
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据UpAddReduceCode生成zd下单数据
        /// </summary>
        public string getZdAddReduceCodeByUpAddReduceCode(CTPOffsetFlagType upAddReduceCode)
        {
            string result = "";
            try
            {
                // Open is '1', Close '2' and CloseToday '3'; any other offset flag gives the empty
                // string.
                if (upAddReduceCode == CTPOffsetFlagType.Open)
                {
                    result = "1";
                }
                else if (upAddReduceCode == CTPOffsetFlagType.Close)
                {
                    result = "2";
                }
                else if (upAddReduceCode == CTPOffsetFlagType.CloseToday)
                {
                    result = "3";
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据ZdAddReduceCode生成下单数据
        /// </summary>
        public CTPOffsetFlagType getUpAddReduceCodeByZdAddReduceCode(string zdAddReduceCode)
        {
            // Anything other than '2' or '3' yields Open.
            CTPOffsetFlagType result = CTPOffsetFlagType.Open;
            try
            {
                if (zdAddReduceCode == "1")
                {
                    result = CTPOffsetFlagType.Open;
                }
                else if (zdAddReduceCode == "2")
                {
                    result = CTPOffsetFlagType.Close;
                }
                else if (zdAddReduceCode == "3")
                {
                    result = CTPOffsetFlagType.CloseToday;
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据UpOrderStatusCode生成zd下单数据
        /// </summary>
        public string getZdOrderStatusCodeByUpOrderStatusCode(CTPOrderStatusType upOrderStatusCode)
        {
            string result = "";
            try
            {
                // Statuses map to the digits 0–5 and the letters a–c. A status outside these nine
                // gives the empty string, which the order body writes as an empty field.
                if (upOrderStatusCode == CTPOrderStatusType.AllTraded)
                {
                    result = "0";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.PartTradedQueueing)
                {
                    result = "1";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.PartTradedNotQueueing)
                {
                    result = "2";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NoTradeQueueing)
                {
                    result = "3";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NoTradeNotQueueing)
                {
                    result = "4";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Canceled)
                {
                    result = "5";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Unknown)
                {
                    result = "a";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NotTouched)
                {
                    result = "b";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Touched)
                {
                    result = "c";
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 根据UpValidateCode生成zd下单数据
        /// </summary>
        public string getZdValidateCodeByUpValidateCode(CTPTimeConditionType upValidateCode)
        {
            string result = "";
            try
            {
                // Time conditions IOC through GFA map to '1'–'6' in the order tested; any other
                // condition gives the empty string.
                if (upValidateCode == CTPTimeConditionType.IOC)
                {
                    result = "1";
                }
                else if (upValidateCode == CTPTimeConditionType.GFS)
                {
                    result = "2";
                }
                else if (upValidateCode == CTPTimeConditionType.GFD)
                {
                    result = "3";
                }
                else if (upValidateCode == CTPTimeConditionType.GTD)
                {
                    result = "4";
                }
                else if (upValidateCode == CTPTimeConditionType.GTC)
                {
                    result = "5";
                }
                else if (upValidateCode == CTPTimeConditionType.GFA)
                {
                    result = "6";
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return result;
        }

        /// <summary>
        /// 组织网络传输请求体T
        /// </summary>
        /// <returns></returns>
        public string makeNetInfoInfoTByOrderResponseInfo(CThostFtdcOrderField info)
        {
            try
            {
                // Builds the order body as 31 fields, each ended by '@', so empty fields still
                // hold their place. Unlike makeNetInfoHead, no '&' is appended. Positions are
                // fixed, so adding or removing one separator shifts every later field for whatever
                // parses the text.
                string flagB = "@";

                string result = "";
                result = result + info.InvestorID + flagB;
                result += flagB;
                result = result + info.OrderLocalID + flagB;
                // OrderRef is trimmed and follows the same 'G' prefix rule as the header.
                string sRef = info.OrderRef.Trim();
                if (!sRef.StartsWith("G"))
                {
                    sRef = "G" + sRef;
                }
                result = result + sRef + flagB;
                result = result + info.OrderSysID + flagB;
                result += flagB;
                result += flagB;
                result += flagB;
                result = result + info.ExchangeID + flagB;
                // With needChangeCodeFlag set, the instrument ID is translated by
                // getZdCodeByUpCode; otherwise it is written unchanged.
                if (needChangeCodeFlag)
                {
                    result += GlobalFunctions.getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    result += info.InstrumentID;
                }
                result += flagB;
                string buySaleCode = getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                // An unmapped direction leaves the field empty but keeps its separator.
                if (!GlobalFunctions.isNull(buySaleCode))
                {
                    result += buySaleCode;
                }
                result += flagB;
                // Numbers are appended with their default ToString formatting, which for
                // floating-point values depends on the current culture.
                result = result + info.VolumeTotalOriginal;
                result += flagB;
                result = result + info.LimitPrice;
                result += flagB;
                result = result + info.VolumeTraded;
                result += flagB;
                result += flagB;
                result += flagB;
                // Touch-condition orders get order type '3' whatever their price type; all other
                // orders use the price-type map.
                if (info.ContingentCondition == CTPContingentConditionType.Touch)//电子单条件单差异
                {
                    result += "3";
                }
                else
                {
                    string orderTypeCode = getZdOrderTypeCodeByUpOrderTypeCode(info.OrderPriceType);
                    if (!GlobalFunctions.isNull(orderTypeCode))
                    {
                        result += orderTypeCode;
                    }
                }
                result += flagB;
                result += flagB;
                string insertDate = info.InsertDate;

                // The date field is filled only when the insert date has at least eight
                // characters, formatted by getDateDisplay; otherwise it stays empty.
                if (GlobalFunctions.nvl(insertDate).Length >= 8)
                {
                    result += GlobalFunctions.getDateDisplay(insertDate);
                }
                result += flagB;
                result += info.InsertTime;
                result += flagB;
                result += flagB;
                // The status code, possibly empty, follows one blank field after InsertTime.
                string orderStatusCode = getZdOrderStatusCodeByUpOrderStatusCode(info.OrderStatus);
                result += orderStatusCode;
                result += flagB;
                result += flagB;
                result += flagB;
                // StopPrice, time condition and offset flag follow, then four empty fields. The
                // last two of these are marked as position ID and reserved.
                result = result + info.StopPrice;
                result += flagB;
                result += getZdValidateCodeByUpValidateCode(info.TimeCondition);
                result += flagB;
                result += getZdAddReduceCodeByUpAddReduceCode(info.OffsetFlag);
                result += flagB;
                result += flagB;
                result += flagB;
                result += flagB;//持仓ID
                result += flagB;//预留
                return result;
            }
            catch (Exception e)
            {
                // Any exception, such as one from a null OrderRef, returns null rather than a
                // partial body.
                logException(e);
                return null;
            }
        }

        #endregion 生成响应信息类
    }
}
