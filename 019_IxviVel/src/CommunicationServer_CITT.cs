/*
 * Connects a trader and a market-data feed, turns each depth quote into a MarketInfo for the
 * matching StockInfo, and carries the trader's login through to handler registration and a
 * contract request. The constructor stores the credentials and calls initTradeServer, which
 * creates the trader, empties the request and response queues and starts three queue loops bound
 * to that trader. connectCTP and connectCTPMarketInner each start a BackgroundWorker that calls
 * Connect and polls for up to about 15 seconds. The login callbacks arrive off the UI thread, so
 * they only raise a need flag. A WinForms timer created through mainWin.Invoke then runs the
 * login-success work on the UI thread. After market login, depth quotes pass through
 * generateMarketInfoByCThostFtdcDepthMarketDataField and are pushed to the main window, and for
 * paired exchange codes also to a second instrument record.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.CTPBean;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using CommonFunction;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxviVel;

namespace IxviVel
{
    public partial class CommunicationServer_CITT : CommunicationServer, IFrontServer
    {
        /// <summary>
        /// Static, so subscribers are shared by every instance of this class; nothing in this class
        /// raises it.
        /// </summary>
        public static event Action<TradeType> OnOrderRefreshCallBack;

        /// <summary>
        /// Created once per instance with the object; the code here never reads it again.
        /// </summary>
        private FuturesInnerTradeObj obj = new FuturesInnerTradeObj();
        /// <summary>
        /// Always returns null; no event trigger is exposed by this server.
        /// </summary>
        public CommonClassLib.EventTrigger getEventTrigger()
        {
            return null;
        }


        /// <summary>
        /// Static, so its value is shared across every instance rather than held per connection.
        /// </summary>
        public static bool isInnerTradeConnectedFlag = false;
        /// <summary>
        /// Created by initTradeServer; doLoginSuccessInnerTrade checks it for null before
        /// registering response handlers.
        /// </summary>
        public CTPTrader tradeInnerObj = null;
        /// <summary>
        /// Replaced, not reused, by each connectCTPMarketInner call that does not return early: the
        /// old object is disposed first.
        /// </summary>
        public CTPMarketData marketInnerObj = null;//内盘 行情独立

        BlockingCollection<string> blockingDataList;
        public volatile bool isRunning = false;
        public bool settleInfoDisplayedFlag = false;
        #region  请求定时
        /// <summary>
        /// The holdings group and the account group below share one shape: a need flag, a
        /// last-request TimeSpan, a step of 5 and a WinForms timer.
        /// </summary>
        bool requestHoldDataNeedFlag = false;
        TimeSpan requestHoldDataLastTime;
        int requestHoldDataStepSeconds = 5;
        System.Windows.Forms.Timer requestHoldDataTimer;

        bool requestAccountDataNeedFlag = false;
        TimeSpan requestAccountDataLastTime;
        int requestAccountDataStepSeconds = 5;
        System.Windows.Forms.Timer requestAccountDataTimer;

        /// <summary>
        /// BindingList so that bound WinForms controls see additions and removals without manual
        /// refresh.
        /// </summary>
        public System.ComponentModel.BindingList<CThostFtdcContractBankField> BankList { get; set; } = new System.ComponentModel.BindingList<CThostFtdcContractBankField>();
        public System.ComponentModel.BindingList<AccountRegisterInfo> RegisterInfoList { get; set; } = new System.ComponentModel.BindingList<AccountRegisterInfo>();
        public System.ComponentModel.BindingList<BankTransferSerialInfo> TransferSerialList { get; set; } = new System.ComponentModel.BindingList<BankTransferSerialInfo>();

        #endregion

        #region 属性
        public DateTime loginDateTime;
        public bool isSettlementInfoLoaded;
        public bool isFreshHoldFlag;
        public FormMain mainWin;
        public bool NeedAuthUser;
        public bool needChangeCodeFlag;
        private BackgroundWorker loginWorker;
        private BackgroundWorker loginMarketWorker;
        public bool IsMarketServer;

        /// <summary>
        /// Concurrent because trader callbacks and the queue loops can reach it from different
        /// threads.
        /// </summary>
        public ConcurrentDictionary<string, CThostFtdcOrderField> dicOrderInfoByOrderRefKey = new ConcurrentDictionary<string, CThostFtdcOrderField>();
        private ConcurrentQueue<NetInfo> tradeDataList = new ConcurrentQueue<NetInfo>();
        public bool isLoadDataFlag = true;
        public List<string> contractList = new List<string>();
        public List<string> holdList = new List<string>();
        public List<string> accountList = new List<string>();

        public string userId = "";
        public string pwd = "";
        public string brokerId = "";
        public string AuthCode = "";
        public string AuthUserProductInfo = "";
        public string AppID = "";

        public string connection_status = GlobalConstants.TRADE_NETSTATUS_FAIL;//外盘交易
        public string frontServer = "";

        public string marketServer = "";

        private bool isFirstLoginFlag = true;
        private int reconnectStepTime = 3;
        private DateTime lastFilledDataReceiveTime = new DateTime(1900, 1, 1);

        public List<CTPInstrument> CTPInstrumentList = new List<CTPInstrument>();
        private bool isFirstLoadContract = true;

        public bool needReloadContractToMarketListFlag = true;
        /// <summary>
        /// The queues below are concurrent because producers and the loop tasks started in
        /// initTradeServer run on different threads.
        /// </summary>
        public ConcurrentQueue<WeiTuoInfo> receiveRequestDataQueue = new ConcurrentQueue<WeiTuoInfo>();
        public ConcurrentQueue<string> receiveDataQueue = new ConcurrentQueue<string>();
        public ConcurrentQueue<ResponseData> responseDataQueue = new ConcurrentQueue<ResponseData>();
        public ConcurrentQueue<RequestData> requestDataQueue = new ConcurrentQueue<RequestData>();
        public ConcurrentQueue<RequestData> requestTradeDataQueue = new ConcurrentQueue<RequestData>();
        public ConcurrentQueue<RequestData> requestHoldAccountDataQueue = new ConcurrentQueue<RequestData>();
        public int requestDataTimeStep = 250;
        private DateTime preSearchTime = DateTime.MinValue;
        private DateTime beginRequestTime = DateTime.MinValue;

        public bool queueOnDoingRequestFlag;
        public bool queueOnDoingFlag;
        public bool queueOnDoingFlagAll;
        public bool queueRequestOnDoingFlagAll;
        private RequestData lastRequestData;
        private int sendedNum;
        public bool isOnLogining;
        private bool requestResponsed;
        #endregion

        /// <summary>
        /// All failures are logged and swallowed, so construction never throws; if the trader
        /// cannot be built, tradeInnerObj stays null and the login-success path handles that case.
        /// </summary>
        public CommunicationServer_CITT(string user, string password, string broker, FormMain main, bool needAuthUser = false, string authCode = "", string appID = "", string authProductInfo = "")
        {
            try
            {
                this.userId = user;
                this.pwd = password;
                this.brokerId = broker;
                this.mainWin = main;
                this.NeedAuthUser = needAuthUser;
                this.AuthCode = authCode;
                this.AppID = appID;
                this.AuthUserProductInfo = authProductInfo;
                initTradeServer();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Handlers are attached before any Connect call, so the first connect and login callbacks
        /// are not missed.
        /// </summary>
        void initTradeServer()
        {
            try
            {
                tradeInnerObj = new CTPTrader();
                tradeInnerObj.FrontDisconnectedResponse += trader_FrontDisconnectedResponse;
                tradeInnerObj.FrontConnectedResponse += trader_FrontConnectedResponse;
                tradeInnerObj.AuthenticateResponse += trader_UserAuthResponse;
                tradeInnerObj.UserLoginResponse += trader_UserLoginResponse;

                settleInfoDisplayedFlag = false;
                isRunning = true;
                //清空队列
                if (requestDataQueue.Count > 0)
                {
                    // Dequeuing until Count reaches zero discards stale requests from an earlier
                    // session so the new loops do not send them.
                    RequestData lpRequestData = null;
                    while (requestDataQueue.Count > 0)
                    {
                        requestDataQueue.TryDequeue(out lpRequestData);
                    }
                }
                //清空队列
                if (requestTradeDataQueue.Count > 0)
                {
                    RequestData lpRequestData = null;
                    while (requestTradeDataQueue.Count > 0)
                    {
                        requestTradeDataQueue.TryDequeue(out lpRequestData);
                    }
                }
                //清空队列
                if (responseDataQueue.Count > 0)
                {
                    ResponseData lpResponseData = null;
                    while (responseDataQueue.Count > 0)
                    {
                        responseDataQueue.TryDequeue(out lpResponseData);
                    }
                }

                // A fresh queue replaces the old one instead of draining it; any reference still
                // held elsewhere keeps the old contents.
                tradeDataList = new ConcurrentQueue<NetInfo>();

                // Each queue loop runs on its own task. isRunning is set to true just above,
                // before the loops start. Each serves this trader only: a loop of the trader
                // before, started late or asleep through Dispose's pause, ends instead of running
                // beside these.
                CTPTrader trader = tradeInnerObj;
                Task receiveDataQueueThread = new Task(() => { do_ReceiveDataQueueAll(trader); });
                receiveDataQueueThread.Start();

                Task requestDataQueueThread = new Task(() => { do_RequestDataQueueAll(trader); });
                requestDataQueueThread.Start();

                Task requestTradeDataQueueThread = new Task(() => { do_RequestTradeDataQueueAll(trader); });
                requestTradeDataQueueThread.Start();

            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        public List<string> settleInfoList = new List<string>();
        public bool IsLogin { get; set; }
        public event EventHandler TradeServerLogged;//事件

        #region 内盘行情
        /// <summary>
        /// If the feed is already connected and its front address contains the requested server,
        /// nothing is done. Otherwise the rebuild runs on a worker so the caller's thread is not
        /// blocked by the dispose pause and the polling.
        /// </summary>
        public void connectCTPMarketInner(string frontServer, string brokerId, string userId, string pwd)
        {
            try
            {
                if (marketInnerObj != null && marketInnerObj.IsConnect && marketInnerObj.FrontAddress != null && marketInnerObj.FrontAddress.Contains(frontServer))
                {
                    return;
                }
                // A new worker is made on every call; the field keeps only the latest, and the
                // cancellation check in the loop reads that field.
                loginMarketWorker = new BackgroundWorker();
                loginMarketWorker.WorkerSupportsCancellation = true;
                loginMarketWorker.DoWork += ((obj, args) =>
                {
                    // The old feed is disposed and given 500 ms before it is replaced, so its
                    // callbacks settle before the new object takes the field.
                    if (marketInnerObj != null)
                    {
                        marketInnerObj.Dispose();
                        Thread.Sleep(500);
                        marketInnerObj = null;
                    }
                    marketInnerObj = new CTPMarketData();

                    GlobalFunctions.logOperation("开始连接内盘行情服务器：" + frontServer);
                    marketInnerObj.AuthenticateResponse += innerMarket_AuthenticateResponse;
                    marketInnerObj.FrontConnectedResponse += innerMarket_FrontConnectedResponse;
                    marketInnerObj.FrontDisconnectedResponse += innerMarket_FrontDisconnectedResponse;
                    marketInnerObj.ErrorResponse += innerMarket_ErrorResponse;
                    marketInnerObj.UserLoginResponse += innerMarket_UserLoginResponse;
                    marketInnerObj.UserLogoutResponse += innerMarket_UserLogoutResponse;
                    string[] frontServerArray = new string[] { frontServer };
                    // The market feed gets the single server in an array and the same broker, user
                    // and password passed in here.
                    marketInnerObj.Connect(frontServerArray, brokerId, userId, pwd, true);
                    int pollCount = 0;

                    // Polls every 500 ms and stops on login, after 30 polls (about 15 s), or if
                    // the field is cleared. The result is not acted on here; login success is
                    // handled by innerMarket_UserLoginResponse.
                    while (true)
                    {
                        if (marketInnerObj == null)
                        {
                            break;
                        }
                        if (marketInnerObj.IsLogin || pollCount >= 30)
                        {
                            break;
                        }
                        if (loginMarketWorker != null && loginMarketWorker.CancellationPending)
                        {
                            return;
                        }
                        pollCount++;
                        Thread.Sleep(500);
                    }
                });
                loginMarketWorker.RunWorkerAsync();
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Logging only; it reads marketInnerObj.canLogin, so a null feed throws and the exception
        /// is logged by the catch.
        /// </summary>
        private void innerMarket_FrontConnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";canLogin=" + marketInnerObj.canLogin.ToString());
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// On disconnect, the upper inner feed is marked unusable and the change-code flag is
        /// raised before the main window is asked to request market data again, so that request
        /// sees the new flags.
        /// </summary>
        private void innerMarket_FrontDisconnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接断开返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                    GlobalValues.IsUseUpperFuturesInnerMarketFlag = false;
                    GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag = true;
                    mainWin.requestMarket();
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// No subscription to this handler is made in this class.
        /// </summary>
        private void innerMarket_HeartBeatWarningResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接心跳警告返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Only logs the authentication result; login itself is driven by the login response.
        /// </summary>
        private void innerMarket_AuthenticateResponse(object sender, CTPEventArgs<CThostFtdcRspAuthenticateField> e)
        {
            try
            {
                if (sender == null || marketInnerObj == null || e == null || e.ResponseInfo == null)
                {
                    return;
                }
                if (e.ResponseInfo.ErrorID != 0)
                {
                    GlobalFunctions.logOperation((((("国内行情连接客户认证错误:" + "ErrorID=") + e.ResponseInfo.ErrorID) + ";Message=") + e.ResponseInfo.Message));
                }
                else
                {
                    GlobalFunctions.logOperation("国内行情连接客户认证成功！");
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        //登陆失败
        private void doLoginFailInnerMarket()
        {
            try
            {
                GlobalFunctions.logOperation("国内行情连接登陆失败！");
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        private bool need_doLoginSuccessInnerMarket = false;
        private System.Windows.Forms.Timer timer_LoginSuccessInnerMarket;
        /// <summary>
        /// Runs on the UI thread because its timer was created through mainWin.Invoke. Clearing the
        /// flag before the call means each login callback triggers the success work once, even if
        /// that work throws.
        /// </summary>
        private void timer_Tick_LoginSuccessInnerMarket(object sender, EventArgs e)
        {
            try
            {
                if (need_doLoginSuccessInnerMarket)
                {
                    need_doLoginSuccessInnerMarket = false;
                    doLoginSuccessInnerMarket();
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Sets the global flags that innerMarket_DepthMarketDataResponse checks before requesting
        /// market data, so incoming quotes are not dropped by its gate.
        /// </summary>
        private void doLoginSuccessInnerMarket()
        {
            try
            {
                GlobalFunctions.logOperation("国内行情连接登陆成功！");
                // The depth handler is attached only after a successful login, so quotes cannot
                // arrive before the feed is marked active. It is removed first, so a re-login on
                // the same object keeps a single subscription.
                marketInnerObj.DepthMarketDataResponse -= innerMarket_DepthMarketDataResponse;
                marketInnerObj.DepthMarketDataResponse += innerMarket_DepthMarketDataResponse;
                GlobalValues.IsUseUpperFuturesInnerMarketFlag = true;
                GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag = false;
                GlobalFunctions.logOperation("登录内盘行情成功后请求行情");
                GlobalValues.startReceiveMarketDataFlag = true;
                requestMarket();
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        private System.Windows.Forms.Timer timer_LoginSuccessInnerTrade;
        private bool need_doLoginSuccessInnerTrade = false;
        /// <summary>
        /// Runs on the feed's callback thread, so the success path only sets a flag for the timer
        /// to consume on the UI thread.
        /// </summary>
        private void innerMarket_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            try
            {
                if (sender == null || marketInnerObj == null || e == null || e.ResponseInfo == null)
                {
                    return;
                }
                if (e.ResponseInfo.ErrorID != 0)
                {
                    // Called on loginWorker, the worker started by connectCTP, not on
                    // loginMarketWorker; if connectCTP has not run, loginWorker is null and the
                    // catch logs the exception.
                    loginWorker.CancelAsync();
                    doLoginFailInnerMarket();
                    GlobalFunctions.logOperation((((("国内行情连接登陆错误:" + "ErrorID=") + e.ResponseInfo.ErrorID) + ";Message=") + e.ResponseInfo.Message));
                }
                else
                {
                    // The timer is created only once, on the first successful login. It keeps
                    // ticking every 1000 ms, and later logins only set the flag again, so success
                    // work runs within about a second of each login.
                    need_doLoginSuccessInnerMarket = true;
                    if (timer_LoginSuccessInnerMarket == null)
                    {
                        // Invoke blocks until the UI thread has created the timer, so a WinForms
                        // timer gets the UI message loop it needs.
                        mainWin.Invoke(new Action(() =>
                        {
                            timer_LoginSuccessInnerMarket = new System.Windows.Forms.Timer();
                            timer_LoginSuccessInnerMarket.Interval = 1000;
                            timer_LoginSuccessInnerMarket.Enabled = true;
                            timer_LoginSuccessInnerMarket.Tick += new EventHandler(timer_Tick_LoginSuccessInnerMarket);
                            timer_LoginSuccessInnerMarket.Start();
                        }));
                    }
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same handling as a front disconnect: fall back and re-request through the main window.
        /// </summary>
        private void innerMarket_UserLogoutResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接登出返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                    GlobalValues.IsUseUpperFuturesInnerMarketFlag = false;
                    GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag = true;
                    mainWin.requestMarket();
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        private void innerMarket_ErrorResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情错误返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Quotes are dropped unless the upper inner feed is active and the form wants market
        /// refreshes.
        /// </summary>
        public void innerMarket_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            try
            {
                if (e == null || !GlobalValues.IsUseUpperFuturesInnerMarketFlag || !FormMainLogic.needFreshMarketFlag)
                {
                    return;
                }
                if (e.ResponseInfo != null && e.ResponseInfo.ErrorID != 0)
                {
                    GlobalFunctions.logOperation((((("国内行情接收行情数据错误返回:" + "ErrorID=") + e.ResponseInfo.ErrorID) + ";Message=") + e.ResponseInfo.Message));
                    return;
                }
                // The lookup is keyed by the raw instrument ID; instruments without a StockInfo
                // are ignored.
                CThostFtdcDepthMarketDataField markJsonInfo = e.Value;
                BaseLib.StockInfo stockInfo = null;
                stockInfo = GlobalFunctions.getStockInfoFuturesInner(markJsonInfo.InstrumentID);
                if (stockInfo != null)
                {
                    MarketInfo marketInfo = new MarketInfo();
                    // Builds the MarketInfo from the quote and the StockInfo's current fields.
                    // When volume moved backwards or nothing changed, it returns before setting
                    // type, and the empty-type check below then drops the quote.
                    generateMarketInfoByCThostFtdcDepthMarketDataField(markJsonInfo, stockInfo, ref marketInfo);
                    if (marketInfo.type == "Y")
                    {
                        marketInfo.type = "2";
                    }
                    if (string.IsNullOrEmpty(marketInfo.type))
                    {
                        return;
                    }
                    // Direct mode stores the data and refreshes the StockInfo here before
                    // notifying the UI. The other path lets SetMarketData handle the update after
                    // notification.
                    if (GlobalValues.isFreshFuturesInnerMarketDirectly)
                    {
                        stockInfo.marketData = marketInfo;
                        stockInfo.hasNewMarketNeedUpdate = true;
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        stockInfo.freshMarket();
                        sw.Stop();
                        mainWin.MarketInfoReceived(stockInfo, marketInfo);
                        GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();

                        //如果是直接返回结果，则需要处理期货内外盘切换
                        if (stockInfo.jiaoyisuo == "NY-INE" && marketInfo.code.StartsWith("NY-"))
                        {
                            // The code on the shared MarketInfo is rewritten without the "NY-"
                            // prefix. The same object is then pushed to the inner record found by
                            // that stripped code, so both records receive one quote.
                            marketInfo.code = marketInfo.code.Replace("NY-", "");
                            stockInfo = GlobalFunctions.getStockInfoFuturesInner(marketInfo.code);
                            if (stockInfo != null)
                            {
                                stockInfo.marketData = marketInfo;
                                stockInfo.hasNewMarketNeedUpdate = true;
                                Stopwatch sw2 = new Stopwatch();
                                sw2.Start();
                                stockInfo.freshMarket();
                                sw2.Stop();
                                mainWin.MarketInfoReceived(stockInfo, marketInfo);
                                GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                            }
                        }
                        else if (stockInfo.jiaoyisuo == "INE")
                        {
                            // The reverse pairing: a quote for an "INE" instrument is also pushed
                            // to the futures record whose code is "NY-" plus this code.
                            stockInfo = GlobalFunctions.getStockInfoFutures("NY-" + marketInfo.code);
                            if (stockInfo != null)
                            {
                                stockInfo.marketData = marketInfo;
                                stockInfo.hasNewMarketNeedUpdate = true;
                                Stopwatch sw2 = new Stopwatch();
                                sw2.Start();
                                stockInfo.freshMarket();
                                sw2.Stop();
                                mainWin.MarketInfoReceived(stockInfo, marketInfo);
                                GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                            }
                        }
                        return;
                    }
                    // Non-direct mode notifies the main window first, then hands the data to the
                    // StockInfo.
                    mainWin.MarketInfoReceived(stockInfo, marketInfo);
                    stockInfo.SetMarketData(marketInfo);
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Fills newInfo from a depth record, using stockInfo's dotLength for price formatting and
        /// its current totals and quote fields as the previous state. The type is set only at the
        /// end, to "2" when volume grew or "Z" otherwise, and exceptions are logged, not thrown.
        /// </summary>
        public void generateMarketInfoByCThostFtdcDepthMarketDataField(CThostFtdcDepthMarketDataField tmpInfo, StockInfo stockInfo, ref MarketInfo newInfo)
        {
            try
            {
                newInfo.code = tmpInfo.InstrumentID;
                newInfo.buyNumber = tmpInfo.BidVolume1.ToString();
                // Every price and interest field is copied only when it is below 1e7; otherwise
                // that field is left as it was.
                if (tmpInfo.BidPrice1 < 1e7)
                {
                    newInfo.buyPrice = GlobalFunctions.getFormatMoney(tmpInfo.BidPrice1.ToString(), stockInfo.dotLength);
                }
                newInfo.saleNumber = tmpInfo.AskVolume1.ToString();
                if (tmpInfo.AskPrice1 < 1e7)
                {
                    newInfo.salePrice = GlobalFunctions.getFormatMoney(tmpInfo.AskPrice1.ToString(), stockInfo.dotLength);
                }
                int newVol = 0;
                // The traded count is the difference between the cumulative volume and the stored
                // total. For example, with a stored total of "1200" and Volume 1250, newVol is 50
                // and currNumber is "50". With Volume 1190, newVol is -10 and the method returns
                // with type unset.
                if (GlobalFunctions.PaseInt(stockInfo.totalNumber) != 0)
                {
                    newVol = tmpInfo.Volume - GlobalFunctions.PaseInt(stockInfo.totalNumber);
                    if (newVol < 0)
                    {
                        return;
                    }
                    newInfo.currNumber = newVol.ToString();
                }
                else if (tmpInfo.LastPrice < 1e7)
                {
                    // With no stored total, a valid last price counts as one traded lot, so the
                    // first quote is typed "2".
                    newInfo.currNumber = "1";
                    newVol = 1;
                }
                newInfo.filledNum = tmpInfo.Volume.ToString();
                if (tmpInfo.LastPrice < 1e7)
                {
                    newInfo.currPrice = GlobalFunctions.getFormatMoney(tmpInfo.LastPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.HighestPrice < 1e7)
                {
                    newInfo.high = GlobalFunctions.getFormatMoney(tmpInfo.HighestPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.LowestPrice < 1e7)
                {
                    newInfo.low = GlobalFunctions.getFormatMoney(tmpInfo.LowestPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.UpperLimitPrice < 1e7)
                {
                    newInfo.limitUpPrice = GlobalFunctions.getFormatMoney(tmpInfo.UpperLimitPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.LowerLimitPrice < 1e7)
                {
                    newInfo.limitDownPrice = GlobalFunctions.getFormatMoney(tmpInfo.LowerLimitPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.OpenPrice < 1e7)
                {
                    newInfo.open = GlobalFunctions.getFormatMoney(tmpInfo.OpenPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.PreSettlementPrice < 1e7)
                {
                    newInfo.oldClose = GlobalFunctions.getFormatMoney(tmpInfo.PreSettlementPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.PreOpenInterest < 1e7)
                {
                    // The previous open interest is truncated to int and stored in
                    // hideOfferVolLvl.
                    newInfo.hideOfferVolLvl = (int)tmpInfo.PreOpenInterest;
                }
                if (tmpInfo.OpenInterest < 1e7)
                {
                    newInfo.holdNum = tmpInfo.OpenInterest.ToString();
                }
                // An eight-character update time such as "09:30:15" becomes today's date followed
                // by that time. Any other length is kept as-is.
                newInfo.time = tmpInfo.UpdateTime.ToString();
                if (newInfo.time.Length == 8)
                {
                    newInfo.time = DateTime.Now.ToString("yyyy-MM-dd " + newInfo.time);
                }

                // A quote is treated as unchanged when both volumes, both prices and the last
                // price equal the stored ones and no volume traded. It is then logged and left
                // without a type.
                if (newInfo.buyNumber == stockInfo.buyNumber && newInfo.saleNumber == stockInfo.saleNumber
                    &&
                    newInfo.buyPrice == stockInfo.buyPrice && newInfo.salePrice == stockInfo.salePrice
                    &&
                    newInfo.currPrice == stockInfo.currPrice && newVol == 0)
                {
                    //没有成交量和价格变化不发行情
                    GlobalFunctions.logOperation("收到买量卖量买价卖价最新价没有变化的数据！" + newInfo.MyToString());
                    return;
                }
                // Any positive volume change marks a trade ("2"); a pure quote change is marked
                // "Z".
                if (newVol > 0)
                {
                    newInfo.type = "2";
                }
                else
                {
                    newInfo.type = "Z";
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        #endregion



        #region 外盘交易初始化登录登出
        //登陆
        public void connectCTP()
        {
            try
            {
                // A new worker is made on each call; innerMarket_UserLoginResponse cancels through
                // this field.
                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                isOnLogining = false;
                loginWorker.DoWork += ((obj, args) =>
                {
                    GlobalFunctions.logOperation("开始连接内盘交易服务器：" + frontServer);
                    // Connects with authentication details (auth code, product info, app ID) and
                    // the single configured front server.
                    tradeInnerObj.Connect(new string[] { frontServer }, brokerId, userId, pwd, false, true, AuthCode, AuthUserProductInfo, AppID);
                    int pollCount = 0;
                    // The loop stops as soon as the trader reports a connection, before login, so
                    // IsLogin is set here only if login is seen first or 30 polls of 500 ms (about
                    // 15 s) pass.
                    while (true)
                    {
                        if (tradeInnerObj.IsConnect)
                        {
                            break;
                        }
                        if (tradeInnerObj.IsLogin)
                        {
                            IsLogin = true;
                            return;
                        }
                        if (pollCount >= 30)
                        {
                            IsLogin = false;
                            return;
                        }
                        if (loginWorker.CancellationPending)
                        {
                            return;
                        }
                        pollCount++;
                        Thread.Sleep(500);
                    }
                });
                loginWorker.RunWorkerAsync();
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        #endregion

        #region 跳转函数
        private bool canDisplayConnectMsg = true;
        private System.Windows.Forms.Timer timer_Login;
        private System.Windows.Forms.Timer timer_LoginMarket;

        private bool isContractDataLoaded = false;
        private bool isOrderDataLoaded = false;
        private bool isTradeDataLoaded = false;
        private bool isHoldDataLoaded = false;
        private bool isAccountDataLoaded = false;
        private bool isLoadedQuerySettlementInfoConfirm = false;
        private bool isSettleInfoDataLoaded = false;
        private bool isSettleConfirmDataLoaded = false;
        private bool dealTradeDataFlag = false;
        #region 登录成功失败延迟处理

        /// <summary>
        /// Same one-shot, flag-cleared-first pattern as the market login timer.
        /// </summary>
        void timer_Tick_LoginSuccessInnerTrade(object sender, EventArgs e)
        {
            try
            {
                if (need_doLoginSuccessInnerTrade)
                {
                    need_doLoginSuccessInnerTrade = false;
                    doLoginSuccessInnerTrade();
                }
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Runs the shared success handling first. It then stops on a null trader, scheduling the
        /// connect-failure handling after 100 ms on another task. Otherwise it registers response
        /// handlers, resets the load flags and requests contracts unless this instance serves
        /// market data.
        /// </summary>
        private void doLoginSuccessInnerTrade()
        {
            try
            {
                GlobalFunctions.logOperation("国内交易登陆成功返回!server=" + frontServer);

                do_login_success();
                if (tradeInnerObj == null)
                {
                    canDisplayConnectMsg = true;

                    Task disconnTask = new Task(() =>
                    {
                        Thread.Sleep(100);
                        do_connect_fail();
                    });
                    disconnTask.Start();
                    return;
                }
                // Handlers are registered before the load flags are reset and contracts are
                // requested, so the responses to that request have a handler when they arrive.
                this.RegisterTraderResponseHandler(tradeInnerObj);
                isLoadDataFlag = true;
                initDataLoadedFlag();
                if (!IsMarketServer)
                    requestContract();
            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #endregion
    }
}
