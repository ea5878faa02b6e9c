using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Concurrent;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ZalveVia.Trading;
using ZalveVia.Trading.CTP;

namespace IxviVel
{
    /// <summary>
    /// Keeps one account's trade session and, after trade data has loaded, one market-data session.
    /// Most state lives in public fields that are written from event handlers, background tasks and
    /// the UI thread; locks are taken only around holdList, receiveRequestDataQueue and a few
    /// GlobalValues lists, so the order of writes inside a handler matters to the readers on other
    /// threads.
    /// </summary>
    public class CommunicationServer_CITT: CommonClassLib.CommunicationServer
    {
        public EventTrigger getEventTrigger()
        {
            return null;
        }

        /// <summary>
        /// Created in initTradeServer with only connection and login handlers attached; the query,
        /// order and settlement handlers are added after the first successful login. shutdown
        /// disposes it and sets it to null.
        /// </summary>
        public CTPTrader tradeInnerObj;
        /// <summary>
        /// Stays null until trader_QueryTradingAccountResponse finishes a fresh load; that null
        /// check is what opens the market connection only once per instance. Several market
        /// handlers return early when it is null, and shutdown disposes and clears it.
        /// </summary>
        public CTPMarketData marketInnerObj;
        public DateTime loginDateTime;
        public FormMain mainWin;
        /// <summary>
        /// Maps a "G"-prefixed order reference to the identifiers that DeleteOrder receives for
        /// that order. Entries come from trader_QueryOrderResponse as a trimmed copy and from
        /// trader_ReturnOrderResponse as the received field itself; the first entry stored for a
        /// reference is kept and cancel messages never add one. do_ReceiveRequestData looks cancels
        /// up here, so an order missing from this map cannot be cancelled through this class.
        /// </summary>
        public ConcurrentDictionary<string, CThostFtdcOrderField> dicOrderInfoByOrderRefKey = new ConcurrentDictionary<string, CThostFtdcOrderField>();

        /// <summary>
        /// Read only by processRecieveDate and completed and disposed by stop; while it is null
        /// processRecieveDate leaves its loop at once.
        /// </summary>
        private BlockingCollection<string> blockingDataList = null;
        /// <summary>
        /// Read in the loop of do_ReceiveDataQueueAll on a task thread and cleared by stop on
        /// another thread; volatile makes that loop see the change, so the task ends after its
        /// current drain.
        /// </summary>
        private volatile bool isRunning = false;
        /// <summary>
        /// Settlement text gathered from trader_SettlementInfoResponse and from matching writeLog
        /// lines, and shown by showSettleMsgWin.
        /// </summary>
        public List<string> settleInfoList = new List<string>();
        /// <summary>
        /// showSettleMsgWin sets this before opening the window and shows nothing while it is true,
        /// so the window appears at most once for as long as the flag stays set.
        /// </summary>
        public bool settleInfoDisplayedFlag = false;

        #region 添加定时请求数据逻辑
        /// <summary>
        /// Interval of requestHoldDataTimer in seconds; 5 gives at most one position query every
        /// 5000 ms.
        /// </summary>
        private int requestHoldDataStepSeconds = 5;//请求时间间隔
        /// <summary>
        /// Raised by requestData for a position search and consumed by requestHoldDataTimer_Tick;
        /// several requests within one interval therefore collapse into a single
        /// QueryInvestorPosition call.
        /// </summary>
        private bool requestHoldDataNeedFlag = false;
        private TimeSpan requestHoldDataLastTime = new TimeSpan();//最近一次请求时间
        private System.Windows.Forms.Timer requestHoldDataTimer = null;//定期检查是否有需要请求的数据

        private int requestAccountDataStepSeconds = 5;//请求时间间隔
        /// <summary>
        /// Same pattern for the account: requestData raises it and requestAccountDataTimer_Tick
        /// clears it and sends one QueryTradingAccount per tick at most.
        /// </summary>
        private bool requestAccountDataNeedFlag = false;
        private TimeSpan requestAccountDataLastTime = new TimeSpan();//最近一次请求时间

        private System.Windows.Forms.Timer requestAccountDataTimer = null;//定期检查是否有需要请求的数据
        #endregion
        /// <summary>
        /// Parsed NetInfo messages waiting for DealOneTradeData; do_ReceiveDataQueue leaves them
        /// here until beginDealTradeData has set dealTradeDataFlag. stop sets this field to null.
        /// </summary>
        private ConcurrentQueue<NetInfo> tradeDataList = new ConcurrentQueue<NetInfo>();

        /// <summary>
        /// Leaves mainWin null, so logException records nothing and the branches of
        /// do_connect_success, do_login_fail and do_login_success that need the form are skipped.
        /// needChangeCodeFlag turns on the Up2ZDData translation of instrument codes in every
        /// outgoing order, trade and cancel body.
        /// </summary>
        public CommunicationServer_CITT(string user, string password, string broker, bool needChangeCodeFlag)
        {
            userId = user;
            pwd = password;
            brokerId = broker;
            this.needChangeCodeFlag = needChangeCodeFlag;

            initTradeServer();
        }
        /// <summary>
        /// Keeps mainWin, which the handlers use for Invoke onto the UI thread and for
        /// frontServerObj.logic; needChangeCodeFlag stays false, so message bodies carry instrument
        /// IDs unchanged.
        /// </summary>
        public CommunicationServer_CITT(string user, string password, string broker, FormMain main)
        {
            userId = user;
            pwd = password;
            brokerId = broker;
            mainWin = main;

            initTradeServer();
        }
        /// <summary>
        /// Only the connection and login events are wired here; RegisterTraderResponseHandler adds
        /// the query, order and settlement handlers after the first login, so none of those
        /// handlers is called before a login has succeeded.
        /// </summary>
        private void initTradeServer()
        {
            try
            {
                tradeInnerObj = new CTPTrader();
                tradeInnerObj.FrontDisconnectedResponse += trader_FrontDisconnectedResponse;
                tradeInnerObj.FrontConnectedResponse += trader_FrontConnectedResponse;
                tradeInnerObj.UserLoginResponse += trader_UserLoginResponse;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        public event EventHandler TradeServerLogged;

        private bool loginFlag;
        public bool IsLogin
        {
            get { return loginFlag; }
            set { loginFlag = value; }
        }
        public static bool isInnerTradeConnectedFlag = false;

        public bool isSettlementInfoLoaded = false;
        public bool isFreshHoldFlag = false;
        /// <summary>
        /// True at construction and set again by every successful trade login and every instrument
        /// response. While true, the account handler waits for trades and orders, notifies the
        /// trade form, shows the settlement window and opens the market connection, then clears it;
        /// trader_ReturnTradeResponse also uses it to time the last trade of a load.
        /// </summary>
        public bool isLoadDataFlag = true;
        /// <summary>
        /// Comma-separated contract lines built by trader_QueryInstrumentResponse or added by
        /// onUpperEvent; do_getContractData_success writes them to the contract file and then
        /// empties the list.
        /// </summary>
        public List<string> contractList = new List<string>();
        /// <summary>
        /// Rows of 40 '@'-separated position fields waiting for do_getHoldData_success, which
        /// copies and clears them while holding a lock on this list.
        /// </summary>
        public List<string> holdList = new List<string>();
        /// <summary>
        /// Rows of 30 '@'-separated account fields; do_getAccountData_success reads every row and
        /// clears the list at its end.
        /// </summary>
        public List<string> accountList = new List<string>();

        public string userId = "";
        public string pwd = "";
        public string brokerId = "";
        public bool needChangeCodeFlag = false;

        /// <summary>
        /// Starts at the failed status; do_connect_success and do_connect_fail switch it for the
        /// trade connection, and the second wait loop in trader_QueryTradingAccountResponse gives
        /// up as soon as it holds the failed value.
        /// </summary>
        public string connection_status = GlobalConstants.TRADE_NETSTATUS_FAIL;
        private BackgroundWorker loginWorker = null;
        private BackgroundWorker loginMarketWorker = null;
        public string frontServer = "";
        public string marketServer = "";
        /// <summary>
        /// When true the connection and login helpers only log market-side messages instead of
        /// updating the trade forms, and doLoginSuccessInnerTrade skips the instrument query.
        /// </summary>
        public bool IsMarketServer = false;

        /// <summary>
        /// The sentinel 1900-01-01 means no trade return has arrived during the current load;
        /// trader_ReturnTradeResponse moves it to the arrival time of each trade while
        /// isLoadDataFlag is set, and the account handler waits for five quiet seconds after it.
        /// </summary>
        private DateTime lastFilledDataReceiveTime = new DateTime(1900, 1, 1);
        public List<CTPInstrument> CTPInstrumentList = new List<CTPInstrument>();
        /// <summary>
        /// Exchange-side code to local code, with ZD2UpData as the reverse map; the lookup helpers
        /// return null for a missing key, which leaves the instrument slot of a message empty.
        /// </summary>
        public ConcurrentDictionary<string, string> Up2ZDData = new ConcurrentDictionary<string, string>();
        public ConcurrentDictionary<string, string> ZD2UpData = new ConcurrentDictionary<string, string>();
        public bool needReloadContractToMarketListFlag = true;
        /// <summary>
        /// Orders and cancels waiting to go to tradeInnerObj; PlaceOrder and CancelOrder add to it
        /// and do_RequestDataQueue sends them one at a time.
        /// </summary>
        public ConcurrentQueue<WeiTuoInfo> receiveRequestDataQueue = new ConcurrentQueue<WeiTuoInfo>();
        /// <summary>
        /// True while do_RequestDataQueue drains the queue; a call that finds it true returns and
        /// leaves its item to the drain already running.
        /// </summary>
        public bool queueOnDoingRequestFlag = false;
        /// <summary>
        /// Off until beginDealTradeData runs after contracts are loaded, and off again after stop;
        /// while off, do_ReceiveDataQueue returns and parsed replies stay queued in tradeDataList.
        /// </summary>
        private bool dealTradeDataFlag = false;

        /// <summary>
        /// Runs Connect on a BackgroundWorker and then polls every 500 ms for at most 30 rounds,
        /// about 15 seconds. The loop ends early when the market object has been cleared, reports
        /// login, or the worker is cancelled; the login itself is driven by the handlers wired
        /// inside DoWork, not by this loop. The parameters shadow the fields of the same names, so
        /// the values passed in are the ones used.
        /// </summary>
        public void connectCTPMarketInner(string frontServer, string brokerId, string userId, string pwd)
        {
            try
            {
                loginMarketWorker = new BackgroundWorker();
                loginMarketWorker.WorkerSupportsCancellation = true;
                loginMarketWorker.DoWork += new DoWorkEventHandler((object obj, DoWorkEventArgs args) =>
                {
                    GlobalFunctions.logOperation("开始连接内盘行情服务器：" + frontServer);
                    // Handlers are added on every call; trader_QueryTradingAccountResponse calls
                    // this only right after creating a new marketInnerObj, so each market object
                    // gets one set of handlers.
                    marketInnerObj.AuthenticateResponse += innerMarket_AuthenticateResponse;
                    marketInnerObj.FrontConnectedResponse += innerMarket_FrontConnectedResponse;
                    marketInnerObj.FrontDisconnectedResponse += innerMarket_FrontDisconnectedResponse;
                    marketInnerObj.ErrorResponse += innerMarket_ErrorResponse;
                    marketInnerObj.UserLoginResponse += innerMarket_UserLoginResponse;
                    marketInnerObj.UserLogoutResponse += innerMarket_UserLogoutResponse;
                    string[] frontServerList = new string[]{
                        frontServer 
                    };
                    marketInnerObj.Connect(frontServerList, brokerId, userId,
                        pwd, true);

                    int count = 0;
                    while (true)
                    {
                        if (marketInnerObj == null)
                        {
                            return;
                        }
                        if (marketInnerObj.IsLogin)
                        {
                            return;
                        }
                        if (count >= 30)
                        {
                            return;
                        }
                        if (loginMarketWorker.CancellationPending)
                        {
                            return;
                        }
                        count++;
                        Thread.Sleep(500);
                    }
                });
                loginMarketWorker.RunWorkerAsync();
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Delay in seconds for the market login timer; 3 gives an interval of 3000 ms.
        /// </summary>
        private int reconnectStepTime = 3;
        /// <summary>
        /// When the market object reports canLogin false on connection and no timer exists yet, a
        /// one-shot timer is built on the UI thread through Invoke; timer_Tick_LoginMarket then
        /// logs in or resets canLogin after 3 s and disposes the timer. A Windows Forms timer ticks
        /// on the thread that created it, which is why it is built inside Invoke.
        /// </summary>
        private void innerMarket_FrontConnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    if (marketInnerObj.canLogin == false)
                    {
                        if (timer_LoginMarket == null)
                        {
                            mainWin.Invoke(new Action(() =>
                            {
                                timer_LoginMarket = new System.Windows.Forms.Timer();
                                timer_LoginMarket.Interval = this.reconnectStepTime * 1000;
                                timer_LoginMarket.Enabled = true;
                                timer_LoginMarket.Tick += new EventHandler(this.timer_Tick_LoginMarket);
                                timer_LoginMarket.Start();
                            }));
                        }
                    }
                    GlobalFunctions.logOperation("国内行情连接成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";canLogin=" + marketInnerObj.canLogin);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void innerMarket_FrontDisconnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接断开返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                    mainWin.Invoke(new Action(() =>
                    {
                    }));
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        private void innerMarket_HeartBeatWarningResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接心跳警告返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Checks sender, the market object and the arguments in that order and returns quietly on
        /// any null; otherwise it only logs whether authentication failed, with ErrorID and
        /// Message, or succeeded.
        /// </summary>
        private void innerMarket_AuthenticateResponse(object sender, CTPEventArgs<CThostFtdcRspAuthenticateField> e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                if (this.marketInnerObj == null)
                {
                    return;
                }
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }

                if (e.ResponseInfo.ErrorID != 0)
                {
                    GlobalFunctions.logOperation("国内行情连接客户认证错误:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
                else
                {
                    GlobalFunctions.logOperation("国内行情连接客户认证成功！");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void doLoginFailInnerMarket()
        {
            try
            {
                GlobalFunctions.logOperation("国内行情连接登陆失败！");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Set by innerMarket_UserLoginResponse and consumed by timer_Tick_LoginSuccessInnerMarket,
        /// which runs on the UI thread, so doLoginSuccessInnerMarket runs there within about a
        /// second of the login response.
        /// </summary>
        private bool need_doLoginSuccessInnerMarket = false;
        /// <summary>
        /// The flag is cleared before the work, so a failure inside doLoginSuccessInnerMarket is
        /// not retried on the next tick. The timer keeps running afterwards and serves later logins
        /// too, until stop disposes it.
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
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void doLoginSuccessInnerMarket()
        {
            try
            {
                GlobalFunctions.logOperation("国内行情连接登陆成功！");

                // Handler is removed before it is added, so a re-login on the same object keeps a
                // single subscription.
                marketInnerObj.DepthMarketDataResponse -= innerMarket_DepthMarketDataResponse;
                marketInnerObj.DepthMarketDataResponse += innerMarket_DepthMarketDataResponse;
                GlobalFunctions.logOperation("登录内盘行情成功后请求行情");
                GlobalValues.startReceiveMarketDataFlag = true;
                // startReceiveMarketDataFlag is raised before any request is made; only when the
                // form under key 2012 is the active market form is its data request sent again
                // from here, and with any other active form nothing is requested at this point.
                if (GlobalValues.activedMarketFormKey == 2012)
                {
                    ((GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as FenneLio.FormFuturesCNList)).sendMarketDataRequestMessage();
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }
        /// <summary>
        /// On an error it cancels loginWorker, logs the failure and returns. On success it raises
        /// need_doLoginSuccessInnerMarket and creates the one-second UI timer the first time only;
        /// later successful logins just raise the flag again and the running timer picks it up.
        /// </summary>
        private void innerMarket_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                if (this.marketInnerObj == null)
                {
                    return;
                }
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }

                if (e.ResponseInfo.ErrorID != 0)
                {
                    loginWorker.CancelAsync();
                    doLoginFailInnerMarket();
                    GlobalFunctions.logOperation("国内行情连接登陆错误:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
                else
                {
                    need_doLoginSuccessInnerMarket = true;
                    if (timer_LoginSuccessInnerMarket == null)
                    {
                        mainWin.Invoke(new Action(() =>
                        {
                            timer_LoginSuccessInnerMarket = new System.Windows.Forms.Timer();
                            timer_LoginSuccessInnerMarket.Interval = 1000;
                            timer_LoginSuccessInnerMarket.Enabled = true;
                            timer_LoginSuccessInnerMarket.Tick += new EventHandler(this.timer_Tick_LoginSuccessInnerMarket);
                            timer_LoginSuccessInnerMarket.Start();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        private void innerMarket_UserLogoutResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内行情连接登出返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                }
            }
            catch (Exception ex)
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
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// This is the handler attached in doLoginSuccessInnerMarket. A non-zero ErrorID is logged
        /// and the tick dropped; a tick whose instrument has no StockInfo is dropped silently;
        /// otherwise a fresh MarketInfo is filled from the tick with the instrument's precision and
        /// handed to SetMarketData.
        /// </summary>
        public void innerMarket_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                if (e.ResponseInfo != null)
                {
                    if (e.ResponseInfo.ErrorID != 0)
                    {
                        GlobalFunctions.logOperation("国内行情接收行情数据错误返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                        return;
                    }
                }

                CThostFtdcDepthMarketDataField tempV = e.Value;

                StockInfo temp = null;
                temp = GlobalFunctions.getStockInfoFutures(tempV.InstrumentID);
                if (temp != null)
                {
                    MarketInfo newInfo = new MarketInfo();
                    generateMarketInfoByCThostFtdcDepthMarketDataField(tempV, temp, ref newInfo);
                    temp.SetMarketData(newInfo);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Copies one depth tick into newInfo as text, formatting prices with the instrument's
        /// dotLength. A price of 10000000 or more is not copied, which leaves that MarketInfo field
        /// at its default; volumes and open interest are always copied. Because newInfo is passed
        /// by ref the caller's object is filled in place, and on an exception the partly filled
        /// object is kept after the log.
        /// </summary>
        public void generateMarketInfoByCThostFtdcDepthMarketDataField(CThostFtdcDepthMarketDataField tmpInfo,StockInfo stockInfo, ref MarketInfo newInfo)
        {
            try
            {
                newInfo.code = tmpInfo.InstrumentID;
                newInfo.buyNumber = tmpInfo.BidVolume1.ToString();
                if (tmpInfo.BidPrice1 < 10000000)
                {
                    newInfo.buyPrice = GlobalFunctions.getFormatMoney(tmpInfo.BidPrice1.ToString(), stockInfo.dotLength);
                }
                newInfo.saleNumber = tmpInfo.AskVolume1.ToString();
                if (tmpInfo.AskPrice1 < 10000000)
                {
                    newInfo.salePrice = GlobalFunctions.getFormatMoney(tmpInfo.AskPrice1.ToString(), stockInfo.dotLength);
                }

                //第一次以持仓量为基数，以后每次减去上次的持仓量，求出现手
                if (GlobalFunctions.PaseInt(stockInfo.totalNumber) != 0)
                {
                    // currNumber is the volume traded since the total stored on the StockInfo:
                    // totalNumber "1200" and Volume 1250 give "50". When the stored total parses
                    // to 0 and the last price is below the threshold, "1" is used; when both fail,
                    // currNumber is left unset.
                    newInfo.currNumber = (tmpInfo.Volume - GlobalFunctions.PaseInt(stockInfo.totalNumber)).ToString();
                }
                //第一次有价格时，默认现手是1
                else if (tmpInfo.LastPrice < 10000000)
                {
                    newInfo.currNumber = "1";
                }
                newInfo.filledNum = tmpInfo.Volume.ToString();
                if (tmpInfo.LastPrice < 10000000)
                {
                    newInfo.currPrice = GlobalFunctions.getFormatMoney(tmpInfo.LastPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.HighestPrice < 10000000)
                {
                    newInfo.high = GlobalFunctions.getFormatMoney(tmpInfo.HighestPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.LowestPrice < 10000000)
                {
                    newInfo.low = GlobalFunctions.getFormatMoney(tmpInfo.LowestPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.OpenPrice < 10000000)
                {
                    newInfo.open = GlobalFunctions.getFormatMoney(tmpInfo.OpenPrice.ToString(), stockInfo.dotLength);
                }
                if (tmpInfo.PreSettlementPrice < 10000000)
                {
                    newInfo.oldClose = GlobalFunctions.getFormatMoney(tmpInfo.PreSettlementPrice.ToString(), stockInfo.dotLength);
                }
                newInfo.holdNum = tmpInfo.OpenInterest.ToString();
                newInfo.time = tmpInfo.UpdateTime.ToString();
                newInfo.type = "Z";
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Connects the trade front on a BackgroundWorker and polls every 500 ms for at most 30
        /// rounds, about 15 seconds. The loop returns as soon as the library reports a connection;
        /// IsLogin is set true only if a login is seen first, and false after the 30th round. The
        /// login request itself comes from trader_FrontConnectedResponse through
        /// do_connect_success.
        /// </summary>
        public void connectCTP()
        {
            try
            {
                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                loginWorker.DoWork += new DoWorkEventHandler((object obj, DoWorkEventArgs args) =>
                {
                    GlobalFunctions.logOperation("开始连接内盘交易服务器："+frontServer);
                    // The server, broker and credentials come from the fields, not from
                    // parameters, so they must be set before start calls this method.
                    this.tradeInnerObj.Connect(new string[] { this.frontServer }, this.brokerId, this.userId, this.pwd, false);

                    int count = 0;
                    while (true)
                    {
                        if (this.tradeInnerObj.IsConnect)
                        {
                            return;
                        }
                        if (this.tradeInnerObj.IsLogin)
                        {
                            this.IsLogin = true;
                            return;
                        }
                        if (count >= 30)
                        {
                            this.IsLogin = false;
                            return;
                        }
                        if (loginWorker.CancellationPending)
                        {
                            return;
                        }
                        count++;
                        Thread.Sleep(500);
                    }
                });
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #region 添加假装持仓登录
        /// <summary>
        /// Raised by trader_UserLoginResponse and consumed by timer_Tick_LoginSuccessInnerTrade on
        /// the UI thread, so doLoginSuccessInnerTrade runs there once per raise.
        /// </summary>
        private bool need_doLoginSuccessInnerTrade = false;
        /// <summary>
        /// The flag is cleared first; the timer is not stopped here and keeps checking every second
        /// for later logins until stop disposes it.
        /// </summary>
        private void timer_Tick_LoginSuccessInnerTrade(object sender, EventArgs e)
        {
            try
            {
                if (need_doLoginSuccessInnerTrade)
                {
                    need_doLoginSuccessInnerTrade = false;
                    doLoginSuccessInnerTrade();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Guards RegisterTraderResponseHandler so a re-login on the same CTPTrader does not attach
        /// the query and order handlers again; a second attachment would make every response be
        /// handled twice.
        /// </summary>
        private bool isFirstLoginFlag = true;
        /// <summary>
        /// Starts the loading chain after a trade login: updates the forms and the stored
        /// credentials, wires the data handlers on the first login, marks a fresh load and, unless
        /// IsMarketServer is set, asks for instruments. trader_QueryInstrumentResponse continues
        /// the chain from there.
        /// </summary>
        private void doLoginSuccessInnerTrade()
        {
            try
            {
                GlobalFunctions.logOperation("国内交易登陆成功返回!server=" + this.frontServer);
                do_login_success();

                if (this.isFirstLoginFlag)
                {
                    this.isFirstLoginFlag = false;
                    this.RegisterTraderResponseHandler(this.tradeInnerObj);
                }
                // Every login starts a fresh load, so the account response at the end of the chain
                // repeats the waits and the trade form notice after a reconnect.
                isLoadDataFlag = true;
                if (!IsMarketServer)
                {
                    tradeInnerObj.QueryInstrument();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Set by the order and trade query handlers and reset on every trade disconnect;
        /// trader_QueryTradingAccountResponse waits for both before telling the trade form that
        /// loading has finished.
        /// </summary>
        private bool isTradeDataLoaded = false;
        private bool isOrderDataLoaded = false;
        #endregion
        /// <summary>
        /// On failure it cancels the polling worker, marks the connection failed, logs the details
        /// and shows the login failure. On success it only raises need_doLoginSuccessInnerTrade and
        /// creates the one-second UI timer the first time, so the follow-up work runs on the form's
        /// thread and not inside this callback.
        /// </summary>
        void trader_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                if (this.tradeInnerObj == null)
                {
                    return;
                }
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }
                if (e.ResponseInfo.ErrorID != 0)
                {
                    loginWorker.CancelAsync();
                    do_connect_fail();
                    GlobalFunctions.logOperation("国内交易登录失败返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + this.frontServer + ";canLogin=" + this.tradeInnerObj.canLogin);
                    do_login_fail();
                }
                else
                {
                    need_doLoginSuccessInnerTrade = true;
                    if (timer_LoginSuccessInnerTrade == null)
                    {
                        mainWin.Invoke(new Action(() =>
                        {
                            timer_LoginSuccessInnerTrade = new System.Windows.Forms.Timer();
                            timer_LoginSuccessInnerTrade.Interval = 1000;
                            timer_LoginSuccessInnerTrade.Enabled = true;
                            timer_LoginSuccessInnerTrade.Tick += new EventHandler(this.timer_Tick_LoginSuccessInnerTrade);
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


        #region 国内交易方法
        /// <summary>
        /// Attaches every query, order, return and settlement handler to the given trader; reached
        /// once per instance through isFirstLoginFlag.
        /// </summary>
        private void RegisterTraderResponseHandler(CTPTrader trader)
        {
            try
            {
                trader.QueryInstrumentResponse += trader_QueryInstrumentResponse;
                trader.QueryInvestorResponse += trader_QueryInvestorResponse;
                trader.QueryTradingAccountResponse += trader_QueryTradingAccountResponse;
                trader.QueryInvestorPositionResponse += trader_QueryInvestorPositionResponse;
                trader.QueryInvestorPositionDetailResponse += trader_QueryInvestorPositionDetailResponse;

                trader.QueryOrderResponse += trader_QueryOrderResponse;
                trader.QueryTradeResponse += trader_QueryTradeResponse;

                trader.OrderInsertResponse += trader_OrderInsertResponse;
                trader.OrderActionResponse += trader_OrderActionResponse;
                trader.ErrorReturnOrderInsertResponse += trader_ErrorReturnOrderInsertResponse;
                trader.ErrorReturnOrderActionResponse += trader_ErrorReturnOrderActionResponse;
                trader.ErrorResponse += trader_ErrorReturnResponse;

                trader.ReturnOrderResponse += trader_ReturnOrderResponse;
                trader.ReturnTradeResponse += trader_ReturnTradeResponse;

                trader.ReturnInstrumentStatusResponse += trader_ReturnInstrumentStatusResponse;

                trader.QuerySettlementInfoResponse += trader_SettlementInfoResponse;
                trader.QuerySettlementInfoConfirmResponse += trader_ReqSettlementInfoConfirmResponse;
                trader.SettlementInfoConfirmResponse += trader_SettlementInfoConfirmResponse;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void UnRegisterTraderResponseHandler(CTPTrader trader)
        {
            try
            {
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Parses the tick into a MarketInfo and hands it to the contract's StockInfo.
        /// </summary>
        public void quote_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                if (e.ResponseInfo != null)
                {
                    if (e.ResponseInfo.ErrorID != 0)
                    {
                        GlobalFunctions.logOperation("国内行情接收行情数据错误返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
                        return;
                    }
                }

                CThostFtdcDepthMarketDataField tempV = e.Value;
                // A tick for an instrument with no StockInfo is dropped without logging.
                StockInfo temp = GlobalFunctions.getStockInfoFutures(tempV.InstrumentID);
                if (temp == null)
                {
                    return;
                }

                // filledNum starts at the shown total, so currNumber is the volume traded since it.
                MarketInfo newInfo = new MarketInfo();
                newInfo.filledNum = temp.totalNumber;
                generateMarketInfoByCThostFtdcDepthMarketDataField(tempV, ref newInfo);
                temp.SetMarketData(newInfo);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Variant without formatting: prices are copied as raw ToString text. It relies on the
        /// caller having put the previous cumulative volume in filledNum: with filledNum "1200" and
        /// Volume 1250, currNumber becomes "50" and filledNum is then overwritten with "1250". When
        /// filledNum parses to 0, currNumber is left unset.
        /// </summary>
        public void generateMarketInfoByCThostFtdcDepthMarketDataField(CThostFtdcDepthMarketDataField tmpInfo, ref MarketInfo newInfo)
        {
            try
            {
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
                if (GlobalFunctions.PaseInt(newInfo.filledNum) != 0)
                {
                    newInfo.currNumber = (tmpInfo.Volume - GlobalFunctions.PaseInt(newInfo.filledNum)).ToString();
                }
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
                    newInfo.oldClose = tmpInfo.PreSettlementPrice.ToString();
                }
                newInfo.holdNum = tmpInfo.OpenInterest.ToString();
                newInfo.time = tmpInfo.UpdateTime.ToString();
                newInfo.type = "Z";
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Turns each position record into one row of 40 '@'-separated fields and appends it to
        /// holdList; the field order here is the order do_getHoldData_success reads back. A null or
        /// empty list adds no rows and does not call do_getHoldData_success, so the positions
        /// already on screen stay as they are.
        /// </summary>
        void trader_QueryInvestorPositionResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionField>> e)
        {
             try
            {
                List<CThostFtdcInvestorPositionField> tempV = e.Value;
                if (tempV != null && tempV.Count > 0)
                {
                    string fenGe = "@";
                    // The lock covers the whole foreach, so do_getHoldData_success cannot copy and
                    // clear holdList halfway through one batch.
                    lock (this.holdList)
                    foreach (CThostFtdcInvestorPositionField info in tempV)
                    {
                        string str = "";
                        str += info.InstrumentID;
                        str = str + fenGe + info.BrokerID;
                        str = str + fenGe + info.InvestorID;
                        // Direction is written as "2" for long and "3" for anything else;
                        // do_getHoldData_success converts it back with
                        // getHoldDirectoryByCodeInner.
                        str = str + fenGe + (info.PosiDirection == CTPPositionDirectionType.Long ? "2" : "3");//2买入3卖出;
                        str = str + fenGe + info.HedgeFlag;
                        // Position date is written as "2" for history positions and "1" otherwise,
                        // later converted with getHoldTypeByCodeInner.
                        str = str + fenGe + (info.PositionDate == CTPPositionDateType.History ? "2" : "1");
                        str = str + fenGe + info.YdPosition;
                        str = str + fenGe + info.Position;
                        str = str + fenGe + info.LongFrozen;
                        str = str + fenGe + info.ShortFrozen;
                        str = str + fenGe + info.LongFrozenAmount;
                        str = str + fenGe + info.ShortFrozenAmount;
                        str = str + fenGe + info.OpenVolume;
                        str = str + fenGe + info.CloseVolume;
                        str = str + fenGe + info.OpenAmount;
                        str = str + fenGe + info.CloseAmount;
                        str = str + fenGe + info.PositionCost;
                        str = str + fenGe + info.PreMargin;
                        str = str + fenGe + info.UseMargin;
                        str = str + fenGe + info.FrozenMargin;
                        str = str + fenGe + info.FrozenCash;
                        str = str + fenGe + info.FrozenCommission;
                        str = str + fenGe + info.CashIn;
                        str = str + fenGe + info.Commission;
                        str = str + fenGe + info.CloseProfit;
                        str = str + fenGe + info.PositionProfit;
                        str = str + fenGe + info.PreSettlementPrice;
                        str = str + fenGe + info.SettlementPrice;
                        str = str + fenGe + info.TradingDay;
                        str = str + fenGe + info.SettlementID;
                        str = str + fenGe + info.OpenCost;
                        str = str + fenGe + info.ExchangeMargin;
                        str = str + fenGe + info.CombPosition;
                        str = str + fenGe + info.CombLongFrozen;
                        str = str + fenGe + info.CombShortFrozen;
                        str = str + fenGe + info.CloseProfitByDate;
                        str = str + fenGe + info.CloseProfitByTrade;
                        str = str + fenGe + info.TodayPosition;
                        str = str + fenGe + info.MarginRateByMoney;
                        str = str + fenGe + info.MarginRateByVolume;
                        this.holdList.Add(str);
                    }
                    // The rows are processed on a separate task so this callback returns at once.
                    // Both branches call do_getHoldData_success; the only difference is that a
                    // pending isFreshHoldFlag is cleared after the refresh.
                    Task newTask = new Task(() =>
                    {
                        //持仓数据加载成功
                        if (isLoadDataFlag || isFreshHoldFlag)
                        {
                            do_getHoldData_success();
                            if (isFreshHoldFlag)
                            {
                                isFreshHoldFlag = false;
                            }
                        }
                        else
                        {
                            do_getHoldData_success();
                        }
                    });
                    newTask.Start();
                }    
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
            }
        }

        void trader_QueryInvestorResponse(object sender, CTPEventArgs<CThostFtdcInvestorField> e)
        {
            try
            {    
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Builds one row of 30 '@'-separated account fields, hands it to do_getAccountData_success
        /// on a task and marks canLogin true. During a fresh load it then blocks this callback
        /// until trades stop arriving and both order and trade queries have finished, tells the
        /// trade form, shows the settlement window and opens the market connection if none exists.
        /// Outside a fresh load only the account rows are refreshed.
        /// </summary>
        void trader_QueryTradingAccountResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountField> e)
        {
            try
            {    
                CThostFtdcTradingAccountField tempV = e.Value;

                string fenGe = "@";
                string str = "";
                str += tempV.BrokerID;
                str = str + fenGe + tempV.AccountID;
                str = str + fenGe + tempV.PreMortgage;
                str = str + fenGe + tempV.PreCredit;
                str = str + fenGe + tempV.PreDeposit;
                str = str + fenGe + tempV.PreBalance;
                str = str + fenGe + tempV.PreMargin;
                str = str + fenGe + tempV.InterestBase;
                str = str + fenGe + tempV.Interest;
                str = str + fenGe + tempV.Deposit;
                str = str + fenGe + tempV.Withdraw;
                str = str + fenGe + tempV.FrozenMargin;
                str = str + fenGe + tempV.FrozenCash;
                str = str + fenGe + tempV.FrozenCommission;
                str = str + fenGe + tempV.CurrMargin;
                str = str + fenGe + tempV.CashIn;
                str = str + fenGe + tempV.Commission;
                str = str + fenGe + tempV.CloseProfit;
                str = str + fenGe + tempV.PositionProfit;
                str = str + fenGe + tempV.Balance;
                str = str + fenGe + tempV.Available;
                str = str + fenGe + tempV.WithdrawQuota;
                str = str + fenGe + tempV.Reserve;
                str = str + fenGe + tempV.TradingDay;
                str = str + fenGe + tempV.SettlementID;
                str = str + fenGe + tempV.Credit;
                str = str + fenGe + tempV.Mortgage;
                str = str + fenGe + tempV.ExchangeMargin;
                str = str + fenGe + tempV.DeliveryMargin;
                str = str + fenGe + tempV.ExchangeDeliveryMargin;
                this.accountList.Add(str);

                Task newTask = new Task(() =>
                {
                    //资金数据加载成功
                    do_getAccountData_success();
                });
                newTask.Start();

                // Re-allows login on the trader; do_connect_success checks this before calling
                // UserLogin on the next connection.
                this.tradeInnerObj.canLogin = true;

                //要等成交数据和委托数据加载完成后再开始加载交易界面

                if (isLoadDataFlag)
                {
                    // Waits until five seconds pass with no new trade return, checking about once
                    // a second. Example: last trade at 10:00:02; checks at 10:00:04, 10:00:05 and
                    // 10:00:06 see 2 to 4 seconds and sleep, and the check at 10:00:07 sees 5 and
                    // breaks. If no trade arrived during this load, the sentinel date still
                    // formats as 19000101 and the loop breaks at once.
                    while (true)
                    {
                        if (lastFilledDataReceiveTime.ToString("yyyyMMdd") != "19000101")
                        {
                            DateTime nowDate = DateTime.Now;
                            TimeSpan ts4 = new TimeSpan(lastFilledDataReceiveTime.Ticks);
                            TimeSpan ts5 = new TimeSpan(nowDate.Ticks);
                            // Duration() makes the gap positive even if the clock has moved
                            // backwards.
                            TimeSpan ts6 = ts5.Subtract(ts4).Duration();
                            if (ts6.TotalSeconds >= 5)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                }
                

                if (isLoadDataFlag)
                {
                    //等待成交记录和委托记录加载完成
                    if (!isTradeDataLoaded || !isOrderDataLoaded)
                    {
                        // Polls every 500 ms until both query handlers have set their flags, or
                        // until a disconnect sets the failed status; apart from that there is no
                        // time limit.
                        while (!isTradeDataLoaded || !isOrderDataLoaded)
                        {
                            Thread.Sleep(500);
                            if (connection_status == GlobalConstants.TRADE_NETSTATUS_FAIL)
                            {
                                break;
                            }
                        }
                    }

                    // Invoke runs the delegate on the UI thread and waits for it. showSettleMsgWin
                    // opens a modal dialog, so this callback stays blocked until the settlement
                    // window is closed, and only then is isLoadDataFlag cleared and the market
                    // connection started.
                    mainWin.Invoke(new Action(() =>
                    {
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                ((GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN)).do_LoginSuccessInner();
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(1021))
                            {
                                ((GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld)).do_LoginSuccessInner();
                            }
                        }

                        showSettleMsgWin();
                    }));
                    isLoadDataFlag = false;
                    // Creating marketInnerObj here is what starts the market session; later
                    // account responses find it set and skip this block.
                    if (marketInnerObj == null)
                    {
                        marketInnerObj = new CTPMarketData();
                        connectCTPMarketInner(marketServer, brokerId, userId, pwd);
                    }


                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        void trader_QueryInvestorPositionDetailResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>> e)
        {
             try
            {     
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Turns each trade into a FILLEDCAST message queued through SendString, then marks trades
        /// loaded. Outside a refresh of the filled list it continues the chain with the account
        /// query; during such a refresh it clears the refresh flags instead and the account step is
        /// not run again.
        /// </summary>
        void trader_QueryTradeResponse(object sender, CTPEventArgs<List<CThostFtdcTradeField>> e)
        {
            try
            {
                List<CThostFtdcTradeField> tempV = e.Value;
                if (tempV != null && tempV.Count > 0)
                {
                    string tmpStr;
                    foreach (CThostFtdcTradeField info in tempV)
                    {
                        tmpStr = generateNetInfoByCThostFtdcTradeField(info);
                        if (!GlobalFunctions.isNull(tmpStr))
                        {
                           
                            SendString(tmpStr);
                        }
                    }
                }
                isTradeDataLoaded = true;
                if (GlobalValues.isFrushFilledDataList == false)
                {
                    tradeInnerObj.QueryTradingAccount();//查询惊天权益
                }
                else
                {
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushFilledDataList = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            
        }

        /// <summary>
        /// Returns head plus body for one trade, or "" when building fails; callers test the result
        /// with isNull and send nothing in that case.
        /// </summary>
        public string generateNetInfoByCThostFtdcTradeField(CThostFtdcTradeField info)
        {
            String head = "";
            try
            {
                head = makeNetInfoHead(CommandCode.FILLEDCAST, ErrorCode.SUCCESS, info.OrderRef.Trim());
                string body = makeNetInfoInfoTByFilledResponseInfo(info);

                return head + body;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return "";
        }

        /// <summary>
        /// For each order record it builds a message, reports the reference to updateMaxLocalNo,
        /// records non-cancel orders in dicOrderInfoByOrderRefKey and queues the message. After the
        /// list it marks orders loaded and, outside an order-list refresh, asks for trades next;
        /// during a refresh it clears the refresh flags instead.
        /// </summary>
        void trader_QueryOrderResponse(object sender, CTPEventArgs<List<CThostFtdcOrderField>> e)
        {
            try
            {
                List<CThostFtdcOrderField> tempV = e.Value;
                if (tempV != null && tempV.Count > 0)
                {
                    string tmpStr;
                    string OrderRef;
                    CThostFtdcOrderField saveOrderInfo;
                    foreach (CThostFtdcOrderField info in tempV)
                    {
                        tmpStr = generateNetInfoByCThostFtdcOrderField(info);
                        if (!GlobalFunctions.isNull(tmpStr))
                        {
                            // References are stored with a "G" prefix: "15" becomes "G15", and one
                            // already starting with "G" is kept as it is.
                            OrderRef = info.OrderRef.Trim();
                            if (!OrderRef.StartsWith("G"))
                            {
                                OrderRef = "G" + OrderRef;
                            }
                            mainWin.frontServerObj.logic.updateMaxLocalNo(OrderRef);
                            
                            if (tmpStr.StartsWith(CommandCode.CANCEL))
                            {
                            }
                            else
                            {
                                if (!dicOrderInfoByOrderRefKey.ContainsKey(OrderRef))
                                {
                                    // Only the identifying fields (broker, investor, user,
                                    // instrument, front, session, reference, exchange and system
                                    // ID) are copied into the stored entry that DeleteOrder later
                                    // receives.
                                    saveOrderInfo = new CThostFtdcOrderField();
                                    saveOrderInfo.BrokerID = info.BrokerID;
                                    saveOrderInfo.InvestorID = info.InvestorID;
                                    saveOrderInfo.UserID = info.UserID;
                                    saveOrderInfo.InstrumentID = info.InstrumentID;
                                    saveOrderInfo.FrontID = info.FrontID;
                                    saveOrderInfo.SessionID = info.SessionID;
                                    saveOrderInfo.OrderRef = info.OrderRef;
                                    saveOrderInfo.ExchangeID = info.ExchangeID;
                                    saveOrderInfo.OrderSysID = info.OrderSysID;
                                    dicOrderInfoByOrderRefKey.TryAdd(OrderRef, saveOrderInfo);
                                }
                            }
                            SendString(tmpStr);
                        }
                    }
                }
                isOrderDataLoaded = true;
                if (GlobalValues.isFrushOrderDataList == false)
                {
                    tradeInnerObj.QueryTrade();//查询惊天成交回报数据
                }
                else
                {
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushOrderDataList = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        public string makeNetInfoHead(string cmd, string errorCode, string OrderRef)
        {
            try
            {
                string fenGe = "@";
                string str = "";
                str += cmd;
                string tmpOrderRef = OrderRef;
                if (!tmpOrderRef.StartsWith("G"))
                {
                    tmpOrderRef = "G" + tmpOrderRef;
                }
                str = str + fenGe + tmpOrderRef;
                str += fenGe;
                str += fenGe;
                str = str + fenGe + errorCode;
                str += fenGe;
                str += fenGe;
                str += fenGe;
                str = str + fenGe + (char)1;
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        //将上手的买入卖出转换为本地买入卖出
        public string getZdBuySaleCodeByUpBuySaleCode(CTPDirectionType upBuySaleCode)
        {
            String retStr = "";
            try
            {
                if (upBuySaleCode == CTPDirectionType.Buy)
                {
                    retStr = "1";
                }
                else if (upBuySaleCode == CTPDirectionType.Sell)
                {
                    retStr = "2";
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Inverse of the mapping above; any text other than "1" or "2" falls back to Buy.
        /// </summary>
        public CTPDirectionType getUpBuySaleCodeByZdBuySaleCode(String zdBuySaleCode)
        {
            CTPDirectionType retStr = CTPDirectionType.Buy;
            try
            {
                if (zdBuySaleCode == "1")
                {
                    retStr = CTPDirectionType.Buy;
                }
                else if (zdBuySaleCode == "2")
                {
                    retStr = CTPDirectionType.Sell;
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        //将上手的价格类型转换为本地价格类型
        public string getZdOrderTypeCodeByUpOrderTypeCode(CTPOrderPriceType upOrderTypeCode)
        {
            String retStr = "";
            try
            {
                if (upOrderTypeCode == CTPOrderPriceType.LimitPrice)
                {
                    retStr = "1";
                }
                else if (upOrderTypeCode == CTPOrderPriceType.AnyPrice)
                {
                    retStr = "2";
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Any text other than "1" or "2" falls back to LimitPrice.
        /// </summary>
        public CTPOrderPriceType getUpOrderTypeCodeByZdOrderTypeCode(String zdOrderTypeCode)
        {
            CTPOrderPriceType retStr = CTPOrderPriceType.LimitPrice;
            try
            {
                if (zdOrderTypeCode == "1")
                {
                    retStr = CTPOrderPriceType.LimitPrice;
                }
                else if (zdOrderTypeCode == "2")
                {
                    retStr = CTPOrderPriceType.AnyPrice;
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        //将上手的开平转换为本地开平
        public string getZdAddReduceCodeByUpAddReduceCode(CTPOffsetFlagType upAddReduceCode)
        {
            String retStr = "";
            try
            {
                if(upAddReduceCode==CTPOffsetFlagType.OPEN)
                {
                    //新开
                    retStr = "1";
                }
                else if(upAddReduceCode==CTPOffsetFlagType.CLOSE)
                {
                    //平
                    retStr = "2";
                }
                else if(upAddReduceCode==CTPOffsetFlagType.CLOSETODAY)
                {
                    //平今
                    retStr = "3";
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Any text other than "1", "2" or "3" falls back to OPEN.
        /// </summary>
        public CTPOffsetFlagType getUpAddReduceCodeByZdAddReduceCode(String zdAddReduceCode)
        {
            CTPOffsetFlagType retStr = CTPOffsetFlagType.OPEN;
            try
            {
                if (zdAddReduceCode == "1")
                {
                    //新开
                    retStr = CTPOffsetFlagType.OPEN;
                }
                else if (zdAddReduceCode == "2")
                {
                    //平
                    retStr = CTPOffsetFlagType.CLOSE;
                }
                else if (zdAddReduceCode == "3")
                {
                    //平今
                    retStr = CTPOffsetFlagType.CLOSETODAY;
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Turns the order status into one character: the traded states "0" to "2", the untraded
        /// states "3" and "4", cancelled "5", and the letters "a" to "c" for unknown and the two
        /// touch states; any other status gives "".
        /// </summary>
        public string getZdOrderStatusCodeByUpOrderStatusCode(CTPOrderStatusType upOrderStatusCode)
        {
            String retStr = "";
            try
            {
                if (upOrderStatusCode == CTPOrderStatusType.AllTraded)
                {
                    //全部成交
                    retStr = "0";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.PartTradedQueueing)
                {
                    //部分成交
                    retStr = "1";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.PartTradedNotQueueing)
                {
                    retStr = "2";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NoTradeQueueing)
                {
                    retStr = "3";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NoTradeNotQueueing)
                {
                    retStr = "4";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Canceled)
                {
                    retStr = "5";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Unknown)
                {
                    retStr = "a";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.NotTouched)
                {
                    retStr = "b";
                }
                else if (upOrderStatusCode == CTPOrderStatusType.Touched)
                {
                    retStr = "c";
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Maps the time condition to "1" through "6" in the order IOC, GFS, GFD, GTD, GTC, GFA;
        /// any other value gives "".
        /// </summary>
        public string getZdValidateCodeByUpValidateCode(CTPTimeConditionType upValidateCode)
        {
            String retStr = "";
            try
            {
                if (upValidateCode == CTPTimeConditionType.IOC)
                {
                    retStr = "1";
                }
                else if (upValidateCode == CTPTimeConditionType.GFS)
                {
                    retStr = "2";
                }
                else if (upValidateCode == CTPTimeConditionType.GFD)
                {
                    //当日有效
                    retStr = "3";
                }
                else if (upValidateCode == CTPTimeConditionType.GTD)
                {
                    retStr = "4";
                }
                else if (upValidateCode == CTPTimeConditionType.GTC)
                {
                    //撤销前有效
                    retStr = "5";
                }
                else if (upValidateCode == CTPTimeConditionType.GFA)
                {
                    //集合竞价有效
                    retStr = "6";
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
            return retStr;
        }
        /// <summary>
        /// Builds the order body as 27 '@'-separated slots; the empty slots keep every later value
        /// at a fixed index. The "G" reference sits in slot 3, the instrument in 9, buy/sell in 10,
        /// original, limit price and traded volume in 11 to 13, order type in 16, date in 18, time
        /// in 19, status in 21, stop price in 24, validity in 25 and the offset flag last. Returns
        /// null on an exception.
        /// </summary>
        public string makeNetInfoInfoTByOrderResponseInfo(CThostFtdcOrderField info)
        {
            try
            {
                string fenGe = "@";
                string str = "";
                str = str + info.InvestorID + fenGe;
                str += fenGe;
                str += fenGe;
                string OrderRef = info.OrderRef.Trim();
                if (!OrderRef.StartsWith("G"))
                {
                    OrderRef = "G" + OrderRef;
                }
                str = str + OrderRef + fenGe;
                str = str + info.OrderSysID + fenGe;
                str += fenGe;
                str += fenGe;
                str += fenGe;
                str = str + info.ExchangeID + fenGe;
                // With needChangeCodeFlag set, an instrument missing from Up2ZDData yields null,
                // and concatenating null adds nothing, so the instrument slot is empty.
                if (needChangeCodeFlag)
                {
                    str = str + getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    str = str + info.InstrumentID;
                }
                str = str + fenGe;
                
                string localBuySale = getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                if (!GlobalFunctions.isNull(localBuySale))
                {
                    str = str + localBuySale;
                }
                str = str + fenGe;
                str = str + info.VolumeTotalOriginal + fenGe;
                str = str + info.LimitPrice + fenGe;
                str = str + info.VolumeTraded + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                if (info.ContingentCondition == CTPContingentConditionType.Touch)
                {
                    //条件单固定为止盈单，再通过开平字段判断是平仓还是开仓（止损）
                    str = str + "3";
                }
                else
                {
                    string localOrderType = getZdOrderTypeCodeByUpOrderTypeCode(info.OrderPriceType);
                    if (!GlobalFunctions.isNull(localOrderType))
                    {
                        str = str + localOrderType;
                    }
                }
                str = str + fenGe;
                str = str + fenGe;
                string InsertDateStr = info.InsertDate;
                // The date is formatted only when it has at least 8 characters; a shorter value
                // leaves the date slot empty.
                if (GlobalFunctions.nvl(InsertDateStr).Length >= 8)
                {
                    str = str + GlobalFunctions.getDateDisplay(InsertDateStr);
                }
                str = str + fenGe;
                str = str + info.InsertTime;
                str = str + fenGe;
                str = str + fenGe;
                string upOrderStatus = getZdOrderStatusCodeByUpOrderStatusCode(info.OrderStatus);
                str = str + upOrderStatus;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + info.StopPrice;
                str = str + fenGe;
                str = str + getZdValidateCodeByUpValidateCode(info.TimeCondition);
                str = str + fenGe;
                str = str + getZdAddReduceCodeByUpAddReduceCode(info.OffsetFlag);
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Builds the trade body: investor, empty, trade ID, system ID, empty, "G" reference,
        /// exchange, instrument, buy/sell, volume, price, date, time, seven empty slots and the
        /// offset flag, 21 slots in all. Returns null on an exception.
        /// </summary>
        public string makeNetInfoInfoTByFilledResponseInfo(CThostFtdcTradeField info)
        {
            try
            {
                string fenGe = "@";
                string str = "";
                str = str + info.InvestorID + fenGe;
                str += fenGe;
                str = str + info.TradeID + fenGe;
                str = str + info.OrderSysID + fenGe;
                str += fenGe;
                
                string OrderRef = info.OrderRef.Trim();
                if (!OrderRef.StartsWith("G"))
                {
                    OrderRef = "G" + OrderRef;
                }
                str = str + OrderRef + fenGe;
                str = str + info.ExchangeID + fenGe;
                if (needChangeCodeFlag)
                {
                    str = str + getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    str = str + info.InstrumentID;
                }
                str = str + fenGe;
                string localBuySale = getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                if (!GlobalFunctions.isNull(localBuySale))
                {
                    str = str + localBuySale;
                }
                str = str + fenGe;
                str = str + info.Volume + fenGe;
                str = str + info.Price + fenGe;
                string TradeDateStr = info.TradeDate;
                if (GlobalFunctions.nvl(TradeDateStr).Length >= 8)
                {
                    str = str + GlobalFunctions.getDateDisplay(TradeDateStr);
                }
                str = str + fenGe;
                str = str + info.TradeTime;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + fenGe;
                str = str + getZdAddReduceCodeByUpAddReduceCode(info.OffsetFlag);
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Builds the cancel body; unlike the order body it has no order reference, which the head
        /// carries, and it adds the remaining volume, the trading day, the cancel time and a
        /// trailing success code.
        /// </summary>
        public string makeNetInfoInfoTByOrderCancelResponseInfo(CThostFtdcOrderField info)
        {
            try
            {
                string fenGe = "@";
                string str = "";
                str = str + info.InvestorID + fenGe;
                str += fenGe;
                str += fenGe;
                str = str + info.OrderSysID + fenGe;
                str += fenGe;
                str = str + info.ExchangeID + fenGe;
                if (needChangeCodeFlag)
                {
                    str = str + getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    str = str + info.InstrumentID;
                }
                str = str + fenGe;
                string localBuySale = getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                if (!GlobalFunctions.isNull(localBuySale))
                {
                    str = str + localBuySale;
                }
                str = str + fenGe;
                str = str + info.VolumeTotalOriginal + fenGe;

                str = str + info.LimitPrice + fenGe;
                str = str + info.VolumeTraded + fenGe;
                str = str + info.VolumeTotal + fenGe;
                str = str + fenGe;
                //存在条件单，此时的订单类型需要为止损（开）或者止盈（平）
                if (info.ContingentCondition == CTPContingentConditionType.Touch)
                {
                    //条件单固定为止盈单，再通过开平字段判断是平仓还是开仓（止损）
                    str = str + "3";
                }
                else
                {
                    string localOrderType = getZdOrderTypeCodeByUpOrderTypeCode(info.OrderPriceType);
                    if (!GlobalFunctions.isNull(localOrderType))
                    {
                        str = str + localOrderType;
                    }
                }
                str = str + fenGe;
                str = str + fenGe;
                string tradingDayStr = info.TradingDay;
                if (GlobalFunctions.nvl(tradingDayStr).Length >= 8)
                {
                    str = str + GlobalFunctions.getDateDisplay(tradingDayStr);
                }
                str = str + fenGe;
                str = str + info.CancelTime;
                str = str + fenGe;
                str = str + ErrorCode.SUCCESS + fenGe;
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Chooses the message by order status. Unknown status gives an ORDER message only when
        /// OrderSysID is non-empty; Canceled gives a CANCEL message, preceded for IOC orders by an
        /// ORDER message sent straight through SendString; all-traded, part-traded and
        /// queued-untraded states give an ORDER message. Any other status, such as
        /// untraded-not-queueing or the touch states, returns "", which callers skip.
        /// </summary>
        public string generateNetInfoByCThostFtdcOrderField(CThostFtdcOrderField info)
        {
            String head = "";
            try
            {
                if (info.OrderStatus == CTPOrderStatusType.Unknown)
                {
                    if (GlobalFunctions.nvl(info.OrderSysID).Length > 0)
                    {
                        head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                        string body = makeNetInfoInfoTByOrderResponseInfo(info);

                        return head + body;
                    }
                   
                }
                else if (info.OrderStatus == CTPOrderStatusType.Canceled)
                {
                    if (info.TimeCondition == CTPTimeConditionType.IOC)
                    {
                        head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                        string body = makeNetInfoInfoTByOrderResponseInfo(info);
                        //先返回委托再立即返回撤单
                        if (!GlobalFunctions.isNull(head + body))
                        {
                            SendString(head + body);
                        }
                    }

                    String headCancel = makeNetInfoHead(CommandCode.CANCEL, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string bodyCancel = makeNetInfoInfoTByOrderCancelResponseInfo(info);
                    return headCancel + bodyCancel;
                }
                else if (info.OrderStatus == CTPOrderStatusType.AllTraded)
                {
                    head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string body = makeNetInfoInfoTByOrderResponseInfo(info);

                    return head + body;
                }
                else if (info.OrderStatus == CTPOrderStatusType.PartTradedQueueing)
                {
                    head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string body = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + body;
                }
                else if (info.OrderStatus == CTPOrderStatusType.PartTradedNotQueueing)
                {
                    head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string body = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + body;
                }
                else if (info.OrderStatus == CTPOrderStatusType.NoTradeQueueing)
                {
                    head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string body = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + body;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Answers a cancel or modify request: Delete maps to CANCEL with ERR_ORDER_0014 as the
        /// fallback error and Modify to MODIFY with ERR_ORDER_0016; any other action flag leaves
        /// the command empty. On failure the response message text itself goes into the head's
        /// error slot when present, else the fallback code; on success the success code. Only a
        /// head is sent, with no body.
        /// </summary>
        void trader_OrderActionResponse(object sender, CTPEventArgs<CThostFtdcInputOrderActionField> e)
        {
            try
            {
                CThostFtdcInputOrderActionField tempV = e.Value;
                string cmdFlag = "";
                string errorID = "";
                if (tempV.ActionFlag == CTPActionFlagType.Delete)
                {
                    cmdFlag = CommandCode.CANCEL;
                    errorID = ErrorCode.ERR_ORDER_0014;
                }
                else if (tempV.ActionFlag == CTPActionFlagType.Modify)
                {
                    cmdFlag = CommandCode.MODIFY;
                    errorID = ErrorCode.ERR_ORDER_0016;
                }
                if (e.ResponseInfo.ErrorID != 0)
                {
                    string rightStr = "";
                    if(!GlobalFunctions.isNull(e.ResponseInfo.Message))
                    {
                        rightStr = makeNetInfoHead(cmdFlag, e.ResponseInfo.Message, tempV.OrderRef.Trim());
                    }
                    else
                    {
                        rightStr = makeNetInfoHead(cmdFlag, errorID, tempV.OrderRef.Trim());
                    }
                    
                    SendString(rightStr);
                    GlobalFunctions.logOperation("trader_OrderActionResponse撤单改单失败：" + cmdFlag + e.ResponseInfo.Message);
                }
                else
                {
                    string rightStr = makeNetInfoHead(cmdFlag, ErrorCode.SUCCESS, tempV.OrderRef.Trim());
                    SendString(rightStr);
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Same pattern for a new order: on failure the head carries the message text, or
        /// ERR_ORDER_0000 when there is none, in its error slot; on success the success code. No
        /// body follows in either case.
        /// </summary>
        void trader_OrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            try
            {
                CThostFtdcInputOrderField tempV = e.Value;
                if (e.ResponseInfo.ErrorID != 0)
                {
                    string retStr = "";
                    if (!GlobalFunctions.isNull(e.ResponseInfo.Message))
                    {
                        retStr = makeNetInfoHead(CommandCode.ORDER, e.ResponseInfo.Message, tempV.OrderRef.Trim());//OrderRef可能不存在
                    }
                    else
                    {
                        retStr = makeNetInfoHead(CommandCode.ORDER, ErrorCode.ERR_ORDER_0000, tempV.OrderRef.Trim());
                    }
                    SendString(retStr);
                    GlobalFunctions.logOperation("trader_OrderInsertResponse下单失败：" + e.ResponseInfo.Message);
                }
                else
                {
                    string retStr = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, tempV.OrderRef.Trim());
                    SendString(retStr);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Only logs a non-zero error; nothing is queued for the forms.
        /// </summary>
        void trader_ErrorReturnOrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            try
            {
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }
                CThostFtdcInputOrderField tempV = e.Value;
                if (e.ResponseInfo.ErrorID != 0)
                {
                    GlobalFunctions.logOperation("trader_ErrorReturnOrderInsertResponse下单失败：" + e.ResponseInfo.Message); 
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Works out the command and fallback code as trader_OrderActionResponse does, but only the
        /// command is used, in the log line; nothing is sent.
        /// </summary>
        void trader_ErrorReturnOrderActionResponse(object sender, CTPEventArgs<CThostFtdcOrderActionField> e)
        {
            try
            {
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }
                CThostFtdcOrderActionField tempV = e.Value;
                string cmdFlag = "";
                string errorID = "";
                if (tempV.ActionFlag == CTPActionFlagType.Delete)
                {
                    cmdFlag = CommandCode.CANCEL;
                    errorID = ErrorCode.ERR_ORDER_0014;
                }
                else if (tempV.ActionFlag == CTPActionFlagType.Modify)
                {
                    cmdFlag = CommandCode.MODIFY;
                    errorID = ErrorCode.ERR_ORDER_0016;
                }
                if (e.ResponseInfo.ErrorID != 0)
                {
                    GlobalFunctions.logOperation("trader_ErrorReturnOrderActionResponse撤单改单失败：" + cmdFlag + e.ResponseInfo.Message); 
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Logs and hands over to do_connect_success, which marks the connection up, shows the form
        /// message and issues UserLogin when canLogin allows it.
        /// </summary>
        void trader_FrontConnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    GlobalFunctions.logOperation("国内交易连接成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message="+e.ResponseInfo.Message+";server=" + this.frontServer + ";canLogin=" + this.tradeInnerObj.canLogin);
                    
                    do_connect_success();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// These timers are created on demand through mainWin.Invoke so they tick on the UI thread;
        /// the two login-success timers run until stop, while the market login timer disposes
        /// itself after one tick.
        /// </summary>
        private System.Windows.Forms.Timer timer_LoginSuccessInnerMarket = null;
        private System.Windows.Forms.Timer timer_LoginSuccessInnerTrade = null;
        private System.Windows.Forms.Timer timer_Login = null;
        private System.Windows.Forms.Timer timer_LoginMarket = null;
        /// <summary>
        /// Logs in when connected, not yet logged in and needLogin is set, or only sets canLogin
        /// when already logged in; in both cases the timer is stopped and disposed. In any other
        /// state it keeps ticking. Exceptions are swallowed without logging.
        /// </summary>
        private void timer_Tick_Login(object sender, EventArgs e)
        {
            try
            {
                if (this.tradeInnerObj.isConnect && !this.tradeInnerObj.isLogin && this.tradeInnerObj.needLogin)
                {
                    this.tradeInnerObj.UserLogin();
                    if (timer_Login != null)
                    {
                        timer_Login.Stop();
                        timer_Login.Dispose();
                        timer_Login = null;
                    }
                }
                else if (this.tradeInnerObj.isConnect && this.tradeInnerObj.isLogin)
                {
                    this.tradeInnerObj.canLogin = true;
                    if (timer_Login != null)
                    {
                        timer_Login.Stop();
                        timer_Login.Dispose();
                        timer_Login = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// One-shot: either logs in or sets canLogin, then stops and disposes the timer, so
        /// innerMarket_FrontConnectedResponse can create a new one on the next connection.
        /// Exceptions are swallowed without logging, and if one occurs before the disposal the
        /// timer stays and ticks again.
        /// </summary>
        private void timer_Tick_LoginMarket(object sender, EventArgs e)
        {
            try
            {
                if (this.marketInnerObj.isConnect && !this.marketInnerObj.isLogin && this.marketInnerObj.needLogin)
                {
                    this.marketInnerObj.UserLogin();
                }
                else
                {
                    this.marketInnerObj.canLogin = true;
                }
                if (timer_LoginMarket != null)
                {
                    timer_LoginMarket.Stop();
                    timer_LoginMarket.Dispose();
                    timer_LoginMarket = null;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resets both loaded flags so the next fresh load waits for new order and trade queries,
        /// then marks the trade connection failed through do_connect_fail.
        /// </summary>
        void trader_FrontDisconnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    isOrderDataLoaded = false;
                    isTradeDataLoaded = false;
                    GlobalFunctions.logOperation("国内交易连接断开返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + this.frontServer);

                    do_connect_fail();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Any error response sets canLogin true, so the next connection event may issue UserLogin
        /// again.
        /// </summary>
        void trader_ErrorReturnResponse(object sender, CTPEventArgs e)
        {
            try
            {
                tradeInnerObj.canLogin = true;
                GlobalFunctions.logOperation("RequestID=" + e.RequestID + ";ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Live order updates follow the same path as queried orders, but the received field itself
        /// is stored in dicOrderInfoByOrderRefKey instead of a trimmed copy, and updateMaxLocalNo
        /// is not called.
        /// </summary>
        void trader_ReturnOrderResponse(object sender, CTPEventArgs<CThostFtdcOrderField> e)
        {
            try
            {
                CThostFtdcOrderField tempV = e.Value;
                string tmpStr = generateNetInfoByCThostFtdcOrderField(tempV);
                if (!GlobalFunctions.isNull(tmpStr))
                {
                    string OrderRef = tempV.OrderRef.Trim();
                    if (!OrderRef.StartsWith("G"))
                    {
                        OrderRef = "G" + OrderRef;
                    }
                    if (tmpStr.StartsWith(CommandCode.CANCEL))
                    {
                    }
                    else
                    {
                        if (!dicOrderInfoByOrderRefKey.ContainsKey(OrderRef))
                        {
                            dicOrderInfoByOrderRefKey.TryAdd(OrderRef, tempV);
                        }
                    }

                    SendString(tmpStr);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// During a fresh load the receive time is recorded, which the account handler uses to wait
        /// for five quiet seconds; outside a load only the message is queued.
        /// </summary>
        void trader_ReturnTradeResponse(object sender, CTPEventArgs<CThostFtdcTradeField> e)
        {
            try
            {
                //加载数据期间记录最后一条成交的接收时间
                if (isLoadDataFlag)
                {
                    lastFilledDataReceiveTime = DateTime.Now;
                }
                CThostFtdcTradeField tempV = e.Value;
                string tmpStr = generateNetInfoByCThostFtdcTradeField(tempV);
                if (!GlobalFunctions.isNull(tmpStr))
                {
                    SendString(tmpStr);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        void trader_ReturnInstrumentStatusResponse(object sender, CTPEventArgs<CThostFtdcInstrumentStatusField> e)
        {
            try
            {
                CThostFtdcInstrumentStatusField tempV = e.Value;
                switch (tempV.InstrumentStatus)
                {
                    case CTPInstrumentStatusType.BeforeTrading:
                    case CTPInstrumentStatusType.NoTrading:
                    case CTPInstrumentStatusType.Closed:
                        //闭市：非交易阶段
                        break;
                    default:
                        //开市：交易阶段
                        break;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Adds non-empty settlement text and asks for positions; this runs for each response
        /// received, so several settlement responses send several position queries.
        /// </summary>
        void trader_SettlementInfoResponse(object sender, CTPEventArgs<CTPSettlementInfo> e)
        {
            try
            {
                CTPSettlementInfo tempV = e.Value;
                if (!GlobalFunctions.isNull(tempV.Context))
                {
                    settleInfoList.Add(tempV.Context);
                }
                
                tradeInnerObj.QueryInvestorPosition();//查询惊天持仓
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// The response to the settlement-confirm query moves the chain on to the order query
        /// whatever ErrorID reports; the error is only logged.
        /// </summary>
        void trader_ReqSettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            try
            {
                tradeInnerObj.QueryOrder();//查询惊天委托
                GlobalFunctions.logOperation("国内交易结算数据加载成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + this.frontServer);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        void trader_SettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Returns null for a missing key, and also for a null argument, since ContainsKey throws
        /// on null and the catch logs and returns null.
        /// </summary>
        public string getZdCodeByUpCode(String upCode)
        {
            try
            {
                if (Up2ZDData.ContainsKey(upCode))
                {
                    return Up2ZDData[upCode];
                }
                return null;
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
        }
        public string getUpCodeByZdCode(String zdCode)
        {
            try
            {
                if (ZD2UpData.ContainsKey(zdCode))
                {
                    return ZD2UpData[zdCode];
                }
                return null;
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
        }

        /// <summary>
        /// Stores every instrument, writes one comma-separated line of 25 fields per instrument
        /// into contractList, then saves and loads them through do_getContractData_success, which
        /// also turns on trade-message handling. It then starts the settlement step with the
        /// settlement query, the confirm query and the confirm, 100 ms apart. A null list does
        /// nothing, and the loading chain stops there.
        /// </summary>
        void trader_QueryInstrumentResponse(object sender, CTPEventArgs<List<CTPInstrument>> e)
        {
            try
            {
                if (e.Value != null)
                {
                    CTPInstrumentList.AddRange(e.Value);
                    string str;
                    string productStr = "";
                    foreach (CTPInstrument info in e.Value)
                    {
                        str = "";
                        str += info.ExchangeID;
                        str = str + "," + info.ID;
                        str = str + "," + info.nativeValue.PriceTick;
                        str = str + "," + info.Name;
                        str = str + "," + info.nativeValue.ExchangeInstID;
                        str = str + "," + info.nativeValue.ProductID;

                        productStr = "";
                        // Combination becomes "S", options "O", and futures, EFP, spot and every
                        // other class "F".
                        if (info.nativeValue.ProductClass == CTPProductClassType.Combination)
                        {
                            productStr = "S";
                        }
                        else if (info.nativeValue.ProductClass == CTPProductClassType.Options)
                        {
                            productStr = "O";
                        }
                        else if (info.nativeValue.ProductClass == CTPProductClassType.Futures)
                        {
                            productStr = "F";
                        }
                        else if (info.nativeValue.ProductClass == CTPProductClassType.EFP)
                        {
                            productStr = "F";
                        }
                        else if (info.nativeValue.ProductClass == CTPProductClassType.Spot)
                        {
                            productStr = "F";
                        }
                        else
                        {
                            productStr = "F";
                        }
                        str = str + "," + productStr;
                        str = str + "," + info.nativeValue.DeliveryYear;
                        str = str + "," + info.nativeValue.DeliveryMonth;
                        str = str + "," + info.nativeValue.MaxMarketOrderVolume;
                        str = str + "," + info.nativeValue.MinMarketOrderVolume;
                        str = str + "," + info.nativeValue.MaxLimitOrderVolume;
                        str = str + "," + info.nativeValue.MinLimitOrderVolume;
                        str = str + "," + info.nativeValue.VolumeMultiple;
                        str = str + "," + info.nativeValue.CreateDate;
                        str = str + "," + info.nativeValue.OpenDate;
                        str = str + "," + info.nativeValue.ExpireDate;
                        str = str + "," + info.nativeValue.StartDelivDate;
                        str = str + "," + info.nativeValue.EndDelivDate;
                        // The four flags are written as "1" or "0": started life phase, tradable,
                        // gross position type, and history position date type.
                        str = str + "," + (info.nativeValue.InstLifePhase == CTPInstLifePhaseType.Started ? "1" : "0");//InstLifePhase上市
                        str = str + "," + (info.nativeValue.IsTrading ? "1" : "0");//IsTrading可交易
                        str = str + "," + (info.nativeValue.PositionType == CTPPositionType.Gross ? "1" : "0");
                        str = str + "," + (info.nativeValue.PositionDateType == CTPPositionDateType.History ? "1" : "0");
                        str = str + "," + info.nativeValue.LongMarginRatio;
                        str = str + "," + info.nativeValue.ShortMarginRatio;
                        contractList.Add(str);
                    }
                    do_getContractData_success();//合约信息加载完成调用;
                    
                    
                        // isLoadDataFlag is set again so the account response at the end of this
                        // chain runs the full-load steps.
                        isLoadDataFlag = true;
                        tradeInnerObj.QuerySettlementInfo();//查询惊天结算信息
                        // The three requests are spaced by 100 ms; the settlement response then
                        // leads to the position query and the confirm-query response to the order
                        // query.
                        System.Threading.Thread.Sleep(100);
                        tradeInnerObj.QuerySettlementInfoConfirm();
                        System.Threading.Thread.Sleep(100);
                        tradeInnerObj.SettlementInfoConfirm();//结算单确认
                   
                    
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion


        protected void OnTradeServerLogged(object sender)
        {
            if (TradeServerLogged != null)
            {
                TradeServerLogged(sender, new EventArgs());
            }
        }


        #region 接口实现
        /// <summary>
        /// Starts the receive task before connecting, so messages produced by login callbacks are
        /// drained as soon as they are queued, then connects and creates the two polling timers.
        /// These are Windows Forms timers and tick on the thread that calls start, which must run a
        /// message loop for them to fire.
        /// </summary>
        public void start()
        {
            try
            {
                //启动接收线程
                isRunning = true;
                Task newTask1 = new Task(() =>
                {
                    do_ReceiveDataQueueAll();
                });
                newTask1.Start();

                connectCTP();

                #region 开启定时请求数据
                // Both timers tick every 5000 ms but send a query only when requestData has raised
                // the matching flag since the previous tick.
                requestHoldDataTimer = new System.Windows.Forms.Timer();
                requestHoldDataTimer.Interval = 1000 * requestHoldDataStepSeconds;
                requestHoldDataTimer.Enabled = true;
                requestHoldDataTimer.Tick += new EventHandler(this.requestHoldDataTimer_Tick);
                requestHoldDataTimer.Start();

                requestAccountDataTimer = new System.Windows.Forms.Timer();
                requestAccountDataTimer.Interval = 1000 * requestAccountDataStepSeconds;
                requestAccountDataTimer.Enabled = true;
                requestAccountDataTimer.Tick += new EventHandler(this.requestAccountDataTimer_Tick);
                requestAccountDataTimer.Start();
                #endregion

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        private void requestAccountDataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (requestAccountDataNeedFlag)
                {
                    // The flag is cleared before the query, so a request raised while this query
                    // is in flight triggers one more query on a later tick.
                    requestAccountDataNeedFlag = false;
                    tradeInnerObj.QueryTradingAccount();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void requestHoldDataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (requestHoldDataNeedFlag)
                {
                    requestHoldDataNeedFlag = false;
                    tradeInnerObj.QueryInvestorPosition();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Marks the connection failed, which also ends the second wait loop in
        /// trader_QueryTradingAccountResponse, stops the receive task, turns off trade-message
        /// handling, drops tradeDataList and disposes the two login-success timers and both polling
        /// timers. The trader and market objects are left as they are; shutdown disposes them after
        /// calling this.
        /// </summary>
        public void stop()
        {
            try
            {
                this.connection_status = BaseLib.GlobalConstants.TRADE_NETSTATUS_FAIL;
                isRunning = false;
                //接收报文线程
                if (blockingDataList != null)
                {
                    blockingDataList.CompleteAdding();
                    blockingDataList.Dispose();
                }
                dealTradeDataFlag = false;
                if (tradeDataList != null)
                {
                    tradeDataList = null;
                }

                if (timer_LoginSuccessInnerTrade != null)
                {
                    timer_LoginSuccessInnerTrade.Stop();
                    timer_LoginSuccessInnerTrade.Dispose();
                    timer_LoginSuccessInnerTrade = null;
                }
                if (timer_LoginSuccessInnerMarket != null)
                {
                    timer_LoginSuccessInnerMarket.Stop();
                    timer_LoginSuccessInnerMarket.Dispose();
                    timer_LoginSuccessInnerMarket = null;
                }
                #region 关闭定时请求数据
                if (requestHoldDataTimer != null)
                {
                    requestHoldDataTimer.Stop();
                    requestHoldDataTimer.Dispose();
                    requestHoldDataTimer = null;
                }
                if (requestAccountDataTimer != null)
                {
                    requestAccountDataTimer.Stop();
                    requestAccountDataTimer.Dispose();
                    requestAccountDataTimer = null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public void Dispose()
        {
            try
            {
                shutdown();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public void SubscribeMarketData(string[] symbols)
        {
            tradeInnerObj.SubscribeMarketData(symbols);
        }

        public void UnSubscribeMarketData(string[] symbols)
        {
            tradeInnerObj.UnSubscribeMarketData(symbols);
        }

        /// <summary>
        /// Calls stop first, then disposes both library objects and clears the fields, which the
        /// market handlers check before acting.
        /// </summary>
        public void shutdown()
        {
            try
            {
                stop();

                if (tradeInnerObj != null)
                {
                    tradeInnerObj.Dispose();
                    tradeInnerObj = null;
                }
                if (marketInnerObj != null)
                {
                    marketInnerObj.Dispose();
                    marketInnerObj = null;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Logs only when mainWin is set, so an instance made with the first constructor records no
        /// exceptions; a failure while logging is swallowed.
        /// </summary>
        private void logException(Exception ex)
        {
            try
            {
                if (mainWin != null)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            catch (Exception e)
            {
                e.GetHashCode();
            }
        }
         /// <summary>
         /// Stops the timer that raised it; when the connection status is still failed it first
         /// reports the failure and cancels loginWorker. The sender is cast to a Windows Forms
         /// timer.
         /// </summary>
         void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.connection_status == GlobalConstants.TRADE_NETSTATUS_FAIL)
                {
                    this.do_connect_fail();
                    if (loginWorker != null)
                    {
                        loginWorker.CancelAsync();
                    }
                    System.Windows.Forms.Timer mytimer = sender as System.Windows.Forms.Timer;
                    mytimer.Stop();
                }
                else
                {
                    System.Windows.Forms.Timer mytimer = sender as System.Windows.Forms.Timer;
                    mytimer.Stop();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// For the trade connection it sets the failed status, clears CurrentUserFuturesInner so
        /// do_login_success stores the credentials again on the next login, logs, and shows the
        /// text for key Msg_Content_100354 on the trade form under key 1015 or 1021, chosen by
        /// useNewTradeFlag. A market-server instance only logs.
        /// </summary>
        public void do_connect_fail()
        {
            try
            {
                if (!IsMarketServer)
                {
                    this.connection_status = GlobalConstants.TRADE_NETSTATUS_FAIL;
                    GlobalValues.CurrentUserFuturesInner = "";
                    GlobalFunctions.logOperation("国内交易连接断开！");
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                    {
                        string str = GlobalFunctions.getTxtByKey("Msg_Content_100354");
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                ((GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN)).showFailMsgInner(str);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(1021))
                            {
                                ((GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld)).showFailMsgInner(str);
                            }
                        }
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("国内行情连接断开");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// For the trade connection it sets the OK status and, when mainWin is set, shows the text
        /// for Msg_Content_100355 and issues UserLogin if canLogin is true. canLogin is cleared
        /// first, so a second connection event cannot send another login before it is set true
        /// again by the account handler, the login timer or an error response.
        /// </summary>
        public void do_connect_success()
        {
            try
            {
                if (!IsMarketServer)
                {
                    this.connection_status = GlobalConstants.TRADE_NETSTATUS_OK;
                    if (mainWin != null)
                    {
                        string str = GlobalFunctions.getTxtByKey("Msg_Content_100355");
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                ((GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN)).showOkMsgInner(str);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(1021))
                            {
                                ((GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld)).showOkMsgInner(str);
                            }
                        }

                        if (this.tradeInnerObj.canLogin)
                        {
                            this.tradeInnerObj.canLogin = false;
                            this.tradeInnerObj.UserLogin();
                        }
                    }
                    else if (mainWin != null)
                    {
                        if (this.tradeInnerObj.canLogin)
                        {
                            this.tradeInnerObj.canLogin = false;
                            do_login();
                        }
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("国内行情连接成功");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// A trade instance logs and shows the failure text on the active trade form. A
        /// market-server instance logs and calls do_login, which issues UserLogin on tradeInnerObj
        /// again.
        /// </summary>
        public void do_login_fail()
        {
            try
            {
                if (mainWin != null)
                {
                    if (!IsMarketServer)
                    {
                        GlobalFunctions.logOperation("国内交易登陆失败");
                        string str = GlobalFunctions.getTxtByKey("Msg_Content_100356");
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                ((GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN)).showFailMsgInner(str);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(1021))
                            {
                                ((GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld)).showFailMsgInner(str);
                            }
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("国内行情登陆失败");
                        do_login();
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Stores the account, password and broker in GlobalValues only when no current user is
        /// recorded, so later logins leave them unchanged until do_connect_fail clears the user;
        /// generateOrderInfoByWeituoInfoInner reads these values for every order.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (mainWin != null)
                {
                    //国内程序窗口总是可以关闭的,
                    if (!IsMarketServer)
                    {
                        if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                        {
                            GlobalValues.CurrentUserFuturesInner = userId;
                            GlobalValues.CurrentUserPwdFuturesInner = pwd;
                            GlobalValues.CurrentUserBrokerIdFuturesInner = brokerId;
                            string str = "登录成功！开始加载交易数据...";
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1015))
                                {
                                    ((GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN)).showOkMsgInner(str);
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(1021))
                                {
                                    ((GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld)).showOkMsgInner(str);
                                }
                            }
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("国内行情登陆成功");
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        public void clearDataInner()
        {
            //内盘的数据清理
            try
            {
                GlobalValues.ZiJinDataListFuturesCN.Clear();
                GlobalValues.ChiCangDataCNList.Clear();
                GlobalValues.WeiTuoDataListFuturesCN.Clear();
                GlobalValues.GuaDanDataListFuturesCN.Clear();
                GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Writes the contract lines to config\CITContracts.cfg under the working directory,
        /// empties contractList, reloads the file into the contract registry and only then turns on
        /// handling of queued trade messages, so order and trade messages are handled after the
        /// contracts they name have been registered.
        /// </summary>
        public void do_getContractData_success()
        {
            try
            {
                //在这儿将合约数据写到文件并保存值内存对应关系
                string folder = "config";
                if (!System.IO.Directory.Exists(folder))
                    System.IO.Directory.CreateDirectory(folder);

                String fileName = folder + "\\CITContracts.cfg";
                GlobalFunctions.saveFileContent_UTF8(fileName, this.contractList); //用write方法会覆盖原来的内容
                this.contractList.Clear();
                loadInnerContractData(fileName);
                beginDealTradeData();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Reads the contract file and registers each line's instrument through
        /// addOrUpdateContractAndStockInfoByUseContract, adding its exchange to ExchangeList when
        /// missing. Columns are read by position in the order trader_QueryInstrumentResponse writes
        /// them, and at least 24 are needed: a shorter line, a blank one included, throws, and the
        /// outer catch ends the load at that line. A missing file or null content returns without
        /// any change.
        /// </summary>
        public void loadInnerContractData(String fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }

                String path = fileName;
                String[] fileContextList = BaseLib.GlobalFunctions.getFileContent(path);
                if (fileContextList == null)
                {
                    return;
                }

                int allCount = 0;
                // Starts at 0, so every line of the file is loaded.
                for (int i = 0; i < fileContextList.Length; i++)
                {
                    String str = fileContextList[i].Trim();
                    string[] temp = str.Split(new char[] { ',' });
                    UseContract tmp = new UseContract();
                    int index = 0;
                    tmp.FExchangeNo = temp[index++];
                    tmp.code = temp[index++];
                    tmp.FUpperTick = GlobalFunctions.PaseDecimal(temp[index++]);
                    tmp.ContractFName = temp[index++];
                    tmp.code = temp[index++];
                    tmp.FCommodityNo = temp[index++];
                    tmp.FCommodityType = temp[index++];
                    tmp.FTradeMonth = temp[index++];
                    String tmpMonth = GlobalFunctions.nvl(temp[index++]);
                    // The month is zero-padded and appended to the text read just before it:
                    // "2024" and "5" give "202405", "2024" and "11" give "202411".
                    tmp.FTradeMonth += (tmpMonth.Length == 1 ? "0" + tmpMonth : tmpMonth);//交割年月
                    String tmpFTradeDate = temp[index++];//市价单最大下单量
                    String tmpFTradeUnit = temp[index++];//市价单最小下单量
                    String tmpFTradeSize = temp[index++];//限价单最大下单量
                    String tmpMinLimitVolume = temp[index++];//限价单最小下单量
                    String tmpFTradeDot = temp[index++];//合约数量乘数
                    // Value per tick is the volume multiple times the tick size: multiple 10 and
                    // tick 0.2 give 2. do_getHoldData_success divides it by the tick again to get
                    // the multiple back.
                    tmp.FProductDot = GlobalFunctions.PaseDecimal(tmpFTradeDot) * tmp.FUpperTick;
                    tmp.FLastUpdateDay = temp[index++];//创建日
                    String tmpCommoditySpotUnit = temp[index++];//上市日
                    tmp.FLastTradeDay = temp[index++];//到期日
                    tmp.FTradeMonth = temp[index++];//开始交割日
                    String tmpCommodityDot = temp[index++];//结束交割日
                    String tmpContractSize = temp[index++];//生命周期状态
                    String tmpCommodityTickSzie = temp[index++];//是否交易
                    String tmpMinLotSzie = temp[index++];//持仓类型
                    String tmpPositionDateType = temp[index++];//持仓日期类型
                    tmp.FFreezenPercent = GlobalFunctions.PaseDecimal(temp[index++]);

                    tmp.CommodityFCurrencyNo = "RMB";
                    tmp.CurrencyFName = "人民币";
                    // The contract number is the code with every occurrence of the product ID
                    // removed, and the commodity name is the contract name with that number
                    // removed: code "xy2405" with product "xy" gives "2405", and a name ending in
                    // "2405" loses that ending. When no number is left, the full contract name is
                    // used.
                    tmp.FContractNo = tmp.code.Replace(tmp.FCommodityNo, "");
                    if (!GlobalFunctions.isNull(tmp.FContractNo))
                    {
                        tmp.CommodityFName = tmp.ContractFName.Replace(tmp.FContractNo, "");
                    }
                    else
                    {
                        tmp.CommodityFName = tmp.ContractFName;
                    }
                    tmp.FDotNum = 0;
                    // Decimal places come from the text of the tick: 0.2 gives 1 and FLowerTick
                    // 10, 0.005 gives 3 and FLowerTick 1000, and a whole tick such as 1 has no
                    // point and gives 0 and 1.
                    if (tmp.FUpperTick.ToString().IndexOf(".") >= 0)
                    {
                        tmp.FDotNum = tmp.FUpperTick.ToString().Substring(tmp.FUpperTick.ToString().IndexOf(".") + 1).Length;
                    }
                    tmp.FLowerTick = 1;
                    if (tmp.FDotNum > 0)
                    {
                        for (int j = 0; j < tmp.FDotNum; j++)
                        {
                            tmp.FLowerTick = tmp.FLowerTick * 10;
                        }
                    }
                    tmp.FName = tmp.FExchangeNo;
                    GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(tmp, true);

                    // An exchange seen for the first time is added with its code as the name as
                    // well, because FName was set to the exchange code just above.
                    if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == tmp.FExchangeNo) == null)
                    {
                        JiaoYiSuoInfo newExchangeSuo = new JiaoYiSuoInfo();
                        newExchangeSuo.code = tmp.FExchangeNo;
                        newExchangeSuo.name = tmp.FName;
                        GlobalValues.ExchangeList.Add(newExchangeSuo);
                    }
                }
                GlobalFunctions.logOperation("总共加载内盘合约数据：" + allCount + "条");

                // When the file had any lines, the list form under key 2012 reloads its data on
                // the UI thread; Invoke waits for it to finish.
                if (fileContextList.Length > 0)
                {
                    this.mainWin.Invoke(new Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(2012))
                        {
                            (GlobalFunctions.getFormByFormKey(2012) as FenneLio.FormFuturesCNList).initAllData();
                        }
                    }));
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }
        /// <summary>
        /// Rebuilds positions from holdList and merges them into the bound UI list. Matching
        /// records are updated in place, missing ones removed and new ones inserted, all on the UI
        /// thread. holdList is copied and cleared at the start.
        /// </summary>
        public void do_getHoldData_success()
        {
            try
            {
                List<string> holdList;
                // Working on a snapshot lets rows added by the position handler during this pass
                // wait for the next call instead of being lost to a later Clear.
                lock (this.holdList)
                {
                    holdList = new List<string>(this.holdList);
                    this.holdList.Clear();
                }
                // New records collect here; records that match the bound list are merged into it
                // and removed from this collection, and whatever remains is inserted afterwards.
                ObservableCollection<HoldInfoInner> holdDataListInner = new ObservableCollection<HoldInfoInner>();
                int totalHoldCount_b = 0;
                int totalHoldCount_s = 0;

                int totalTodayHoldCount_b = 0;
                int totalTodayHoldCount_s = 0;

                int totalPingcangHoldCount_b = 0;
                int totalPingcangHoldCount_s = 0;
                //持仓信息： 

                for (int i = 0; i < holdList.Count; i++)
                {
                    int holdCount_b = 0;
                    int holdCount_s = 0;
                    int todayHoldCount_b = 0;
                    int todayHoldCount_s = 0;
                    string temp = holdList[i];
                    string[] tempList = temp.Split(new char[] { '@' });

                    int index = 0;
                    string code = "";
                    string buySale = "";
                    string brokerID = "";
                    string userID = "";
                    string directory = "";
                    string holdType = "";

                    // Each field is read only if the row has it, so a short row leaves the
                    // remaining values at their defaults instead of throwing.
                    if (tempList.Length > index)
                    {
                        code = tempList[index++];
                    }
                    if (tempList.Length > index)
                    {
                        brokerID = tempList[index++];
                    }
                    if (tempList.Length > index)
                    {
                        userID = tempList[index++];
                    }
                    if (tempList.Length > index)
                    {
                        buySale = GlobalFunctions.getHoldDirectoryByCodeInner(tempList[index++]);
                    }
                    if (tempList.Length > index)
                    {
                        // This slot holds the hedge flag; it is read to move the index on but is
                        // not stored.
                        directory = tempList[index++];
                    }
                    if (tempList.Length > index)
                    {
                        holdType = GlobalFunctions.getHoldTypeByCodeInner(tempList[index++]);
                    }

                    HoldInfoInner holdInfoInner = null;
                    lock (holdDataListInner)
                    {
                        // With isInnerHoldTwoRecordFlag, the long and short rows of one instrument
                        // become two records; without it they share one record whose buySale ends
                        // as the direction of the last row read.
                        if (GlobalValues.isInnerHoldTwoRecordFlag)
                        {
                            holdInfoInner = holdDataListInner.FirstOrDefault(p => p.code == code && p.buySale == buySale);
                        }
                        else
                        {
                            holdInfoInner = holdDataListInner.FirstOrDefault(p => p.code == code);
                        }

                        UseContract contractInfo = BaseLib.GlobalFunctions.getContractInfoFutures(code);
                        // A row whose instrument has no contract info is skipped entirely; the
                        // continue also leaves the lock.
                        if (contractInfo == null)
                        {
                            continue;
                        }
                        int contractDotFormat = 4;
                        if (contractInfo != null)
                        {
                            contractDotFormat = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo);
                        }
                        // moneyDotFormat is getMoneyDotLength plus 2: a result of 1 gives 3
                        // decimals for money fields and average prices, while settlement prices
                        // use contractDotFormat.
                        int moneyDotFormat = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo) + 2;

                        bool isNewFlag = false;
                        if (holdInfoInner == null)
                        {
                            isNewFlag = true;
                            holdInfoInner = new HoldInfoInner();
                            holdInfoInner.dotLen = moneyDotFormat;
                            holdInfoInner.currencyName = "人民币";
                            holdInfoInner.currencyNo = "RMB";
                            holdInfoInner.jiaoyisuo_code = contractInfo.FExchangeNo;
                            holdInfoInner.codeType = contractInfo.FCommodityType;
                            holdInfoInner.dotLen = moneyDotFormat;
                            holdInfoInner.brokerID = brokerID;
                            holdInfoInner.userID = userID;
                            holdInfoInner.code = code;
                        }

                        // Direction and holding type are overwritten by each row, on an existing
                        // record too; holdDate takes the same value as holdType.
                        holdInfoInner.buySale = buySale;
                        holdInfoInner.holdType = holdType;
                        holdInfoInner.holdDate = holdType;

                        if (contractInfo != null)
                        {
                            holdInfoInner.name = contractInfo.ContractFName;
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.yestodayHoldNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            // A zero position skips the rest of the row; for a new record that
                            // also means it is never added to the list.
                            int holdCount = GlobalFunctions.PaseInt(tempList[index++]);
                            if (holdCount == 0)
                            {
                                continue;
                            }
                            // Both the total and the closable count start from the row's position,
                            // and the frozen volumes below are then subtracted from the closable
                            // count.
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
                            {
                                holdCount_b = holdCount;
                                holdInfoInner.totalHoldBuyNumber += holdCount;
                                holdInfoInner.pingcangBuyNumber += holdCount;
                                totalHoldCount_b += holdCount;
                                totalPingcangHoldCount_b += holdCount;
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
                            {
                                holdCount_s = holdCount;
                                holdInfoInner.totalHoldSaleNumber += holdCount;
                                holdInfoInner.pingcangSaleNumber += holdCount;
                                totalHoldCount_s += holdCount;
                                totalPingcangHoldCount_s += holdCount;
                            }

                            // holdNum is the row's position, so on a merged record it holds the
                            // last row's count while totalHoldBuyNumber and totalHoldSaleNumber
                            // hold the sums.
                            holdInfoInner.holdNum = holdCount;

                        }
                        //如果只剩下0张了就不加载此记录了
                        if (holdInfoInner.holdNum == 0)
                        {
                            continue;
                        }

                        if (tempList.Length > index)
                        {
                            // Both frozen columns are subtracted from the closable count of the
                            // row's own direction: a long row with position 5, LongFrozen 1 and
                            // ShortFrozen 2 ends with 2 closable.
                            holdInfoInner.buyFrozenNum = GlobalFunctions.PaseInt(tempList[index++]);
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
                            {
                                holdInfoInner.pingcangBuyNumber -= holdInfoInner.buyFrozenNum;
                                totalPingcangHoldCount_b -= holdInfoInner.buyFrozenNum;
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
                            {
                                holdInfoInner.pingcangSaleNumber -= holdInfoInner.buyFrozenNum;
                                totalPingcangHoldCount_s -= holdInfoInner.buyFrozenNum;
                            }
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.saleFrozenNum = GlobalFunctions.PaseInt(tempList[index++]);
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
                            {
                                holdInfoInner.pingcangBuyNumber -= holdInfoInner.saleFrozenNum;
                                totalPingcangHoldCount_b -= holdInfoInner.saleFrozenNum;
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
                            {
                                holdInfoInner.pingcangSaleNumber -= holdInfoInner.saleFrozenNum;
                                totalPingcangHoldCount_s -= holdInfoInner.saleFrozenNum;
                            }
                        }




                        if (tempList.Length > index)
                        {
                            holdInfoInner.buyFrozenMoney = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.saleFrozenMoney = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.openNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.closeNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.openMoney = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.closeMoney = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }

                        // unitValue recovers the volume multiple, since FProductDot is multiple
                        // times tick: 2 / 0.2 = 10. A zero tick leaves it 0, which skips every
                        // division by it below, so the averages are not updated and the per-lot
                        // costs stay in money terms.
                        decimal unitValue = 0;
                        if (contractInfo.FUpperTick > 0)
                        {
                            unitValue = contractInfo.FProductDot / contractInfo.FUpperTick;
                        }
                        else
                        {
                            GlobalFunctions.logOperation("合约" + contractInfo.code + contractInfo.ContractFName + "的最小跳点为0，持仓价格计算不了！点值=" + contractInfo.FProductDot);
                        }
                        if (tempList.Length > index)
                        {
                            // The average is weighted by volume across the rows of one record: a
                            // first row of 2 lots with cost 76000 and unit 10 gives (0 × 0 + 7600)
                            // / 2 = 3800; a second row of 3 lots with cost 114300 gives (3800 × 2
                            // + 11430) / 5 = 3806.
                            decimal holdCost = GlobalFunctions.PaseDecimal(tempList[index++]);
                            //再次计算平均建仓价格
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY && unitValue != 0 && holdInfoInner.totalHoldBuyNumber != 0)
                            {
                                holdInfoInner.totalHoldBuyAdvPriceAct = (holdInfoInner.totalHoldBuyAdvPriceAct * (holdInfoInner.totalHoldBuyNumber - holdCount_b) + holdCost / unitValue) / holdInfoInner.totalHoldBuyNumber;
                                holdInfoInner.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfoInner.totalHoldBuyAdvPriceAct, moneyDotFormat).ToString();
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE && unitValue != 0 && holdInfoInner.totalHoldSaleNumber != 0)
                            {
                                holdInfoInner.totalHoldSaleAdvPriceAct = (holdInfoInner.totalHoldSaleAdvPriceAct * (holdInfoInner.totalHoldSaleNumber - holdCount_s) + holdCost / unitValue) / holdInfoInner.totalHoldSaleNumber;
                                holdInfoInner.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfoInner.totalHoldSaleAdvPriceAct, moneyDotFormat).ToString();
                            }
                            // The row's cost then becomes a per-lot price: 114300 / 3 / 10 = 3810.
                            if (holdInfoInner.holdNum > 0)
                            {
                                holdCost = holdCost / holdInfoInner.holdNum;
                            }
                            if (unitValue != 0)
                            {
                                holdCost = holdCost / unitValue;
                            }

                            holdInfoInner.holdCostAct = holdCost;
                            holdInfoInner.holdCost = GlobalFunctions.ChinaRound(holdCost, moneyDotFormat);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.preMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.useMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
                            {
                                if (holdInfoInner.useMargin != 0)
                                {
                                    holdInfoInner.useMarginBuy = (GlobalFunctions.PaseDecimal(holdInfoInner.useMarginBuy) + holdInfoInner.useMargin).ToString();
                                }
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
                            {
                                if (holdInfoInner.useMargin != 0)
                                {
                                    holdInfoInner.useMarginSale = (GlobalFunctions.PaseDecimal(holdInfoInner.useMarginSale) + holdInfoInner.useMargin).ToString();
                                }
                            }
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.frozenMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.frozenCash = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.frozenCommission = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.cashIn = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.commission = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.closeProfit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.holdProfit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            // Settlement prices use the contract's own precision rather than the
                            // wider money precision.
                            holdInfoInner.preSettlementPrice = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], contractDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.settlementPrice = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], contractDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.tradingDate = GlobalFunctions.getDateDisplay(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.settlementID = tempList[index++];
                        }
                        if (tempList.Length > index)
                        {
                            decimal openCost = GlobalFunctions.PaseDecimal(tempList[index++]);
                            //再次计算平均持仓价格
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY && unitValue != 0 && holdInfoInner.totalHoldBuyNumber != 0)
                            {
                                // Same volume-weighted average as above, built from OpenCost
                                // instead of PositionCost.
                                holdInfoInner.openPriceBuyAct = (holdInfoInner.openPriceBuyAct * (holdInfoInner.totalHoldBuyNumber - holdCount_b) + openCost / unitValue) / holdInfoInner.totalHoldBuyNumber;
                                holdInfoInner.openPriceBuy = GlobalFunctions.ChinaRound(holdInfoInner.openPriceBuyAct, moneyDotFormat).ToString();
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE && unitValue != 0 && holdInfoInner.totalHoldSaleNumber != 0)
                            {
                                holdInfoInner.openPriceSaleAct = (holdInfoInner.openPriceSaleAct * (holdInfoInner.totalHoldSaleNumber - holdCount_s) + openCost / unitValue) / holdInfoInner.totalHoldSaleNumber;
                                holdInfoInner.openPriceSale = GlobalFunctions.ChinaRound(holdInfoInner.openPriceSaleAct, moneyDotFormat).ToString();
                            }
                            if (holdInfoInner.holdNum > 0)
                            {
                                openCost = openCost / holdInfoInner.holdNum;
                            }
                            if (unitValue != 0)
                            {
                                openCost = openCost / unitValue;
                            }

                            holdInfoInner.openCostAct = openCost;
                            holdInfoInner.openCost = GlobalFunctions.ChinaRound(openCost, moneyDotFormat);




                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.exchangeMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.zuheHoldNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.zuheBuyFrozenNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.zuheSaleFrozenNum = GlobalFunctions.PaseInt(tempList[index++]);
                        }

                        if (tempList.Length > index)
                        {
                            holdInfoInner.closeProfitByDate = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.closeProfitByTrade = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            // Today's position is added to the record's per-direction today count;
                            // todayHoldNum itself keeps only the last row's value.
                            holdInfoInner.todayHoldNum = GlobalFunctions.PaseInt(tempList[index++]);
                            if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
                            {
                                holdInfoInner.todayHoldBuyNumber += holdInfoInner.todayHoldNum;
                                totalTodayHoldCount_b += holdInfoInner.todayHoldNum;
                            }
                            else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
                            {
                                holdInfoInner.todayHoldSaleNumber += holdInfoInner.todayHoldNum;
                                totalTodayHoldCount_s += holdInfoInner.todayHoldNum;
                            }
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.marginRateByMoney = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        if (tempList.Length > index)
                        {
                            holdInfoInner.marginRateByVolume = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(tempList[index++], moneyDotFormat));
                        }
                        // Only a newly created record is added here; an existing one was changed
                        // in place above.
                        if (isNewFlag)
                        {
                            holdDataListInner.Add(holdInfoInner);    
                        }
                    }
                }

                //本次不存在的记录要删除
                for (int i = GlobalValues.ChiCangDataCNList.Count - 1; i >= 0; i--)
                {
                    // Walks the bound list backwards; because Invoke waits for each removal, the
                    // indices still to visit stay valid. Records whose exchange passes
                    // isInnerContractNengYuan are left untouched, neither updated nor removed.
                    HoldInfoInner oldInfo = GlobalValues.ChiCangDataCNList[i];
                    //特殊处理能源的持仓数据
                    if (GlobalFunctions.isInnerContractNengYuan(oldInfo.jiaoyisuo_code))
                    {
                        continue;
                    }
                    HoldInfoInner newInfo = null;
                    if (GlobalValues.isInnerHoldTwoRecordFlag)
                    {
                        newInfo = holdDataListInner.FirstOrDefault(p => p.code == oldInfo.code && p.buySale == oldInfo.buySale);
                    }
                    else
                    {
                        newInfo = holdDataListInner.FirstOrDefault(p => p.code == oldInfo.code);
                    }
                    if (newInfo != null)
                    {
                        // A match copies totals, averages, margins and closable counts into the
                        // bound record and is dropped from the new collection, so it is not
                        // inserted again below.
                        updateInnerHoldInfo(oldInfo, newInfo);
                        holdDataListInner.Remove(newInfo);
                    }
                    else
                    {
                        // A bound record with no match in this batch is removed from the list on
                        // the UI thread.
                        this.mainWin.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(oldInfo);
                            }
                        }));
                    }

                }
                if (holdDataListInner.Count >0)
                {
                    this.mainWin.Invoke(new Action(() =>
                    {
                        //逆序插入克隆顺序
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            // Inserting at index 0 from the last item back keeps the batch order
                            // at the top: A, B, C are inserted as C, then B, then A, giving A, B,
                            // C. A record with the code "合计" is appended at the end instead.
                            for (int i = holdDataListInner.Count - 1; i >= 0; i--)
                            {
                                if (holdDataListInner[i].code == "合计")
                                {
                                    GlobalValues.ChiCangDataCNList.Add(holdDataListInner[i]);
                                }
                                else
                                {
                                    GlobalValues.ChiCangDataCNList.Insert(0, holdDataListInner[i]);
                                }
                            }
                        }
                    }));
                    holdDataListInner.Clear();
                }
                mainWin.frontServerObj.logic.updateChicangTotalInner();

                // A pending refresh of the position list is finished here by clearing the refresh
                // flags.
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    GlobalValues.isFrushHoldDataList = false;
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                }
                holdList.Clear();
                GlobalFunctions.logOperation("内盘持仓更新请求行情");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Copies only the totals, today counts, average prices, margins per side and closable
        /// counts; every other field of oldInfo, including buySale, holdNum and the profit fields,
        /// keeps its earlier value.
        /// </summary>
        private void updateInnerHoldInfo(HoldInfoInner oldInfo, HoldInfoInner newInfo)
        {
            try
            {
                oldInfo.totalHoldBuyNumber = newInfo.totalHoldBuyNumber;
                oldInfo.totalHoldSaleNumber = newInfo.totalHoldSaleNumber;
                //今持仓
                oldInfo.todayHoldBuyNumber = newInfo.todayHoldBuyNumber;
                oldInfo.todayHoldSaleNumber = newInfo.todayHoldSaleNumber;


                //开仓均价
                oldInfo.totalHoldBuyAdvPrice = newInfo.totalHoldBuyAdvPrice;
                oldInfo.totalHoldBuyAdvPriceAct = newInfo.totalHoldBuyAdvPriceAct;
                oldInfo.totalHoldSaleAdvPrice = newInfo.totalHoldSaleAdvPrice;
                oldInfo.totalHoldSaleAdvPriceAct = newInfo.totalHoldSaleAdvPriceAct;

                oldInfo.useMarginBuy = newInfo.useMarginBuy;
                oldInfo.useMarginSale = newInfo.useMarginSale;

                oldInfo.pingcangBuyNumber = newInfo.pingcangBuyNumber;
                oldInfo.pingcangSaleNumber = newInfo.pingcangSaleNumber;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //请求账户数据成功的回的方法
        public void do_getAccountData_success()
        {
            try
            {
                //重置资金列表
                mainWin.Invoke(new Action(() =>
                {
                    // The bound list is emptied first on the UI thread, so the lookup below finds
                    // a record only when an earlier row of this same batch added one for the same
                    // userId.
                    lock (GlobalValues.ZiJinDataListFuturesCNInner)
                    {
                        GlobalValues.ZiJinDataListFuturesCNInner.Clear();
                    }
                }));

                //资金信息

                for (int i = 0; i < accountList.Count; i++)
                {
                    String temp = accountList[i];
                    string[] tempList = temp.Split(new char[] { '@' });

                    int index = 0;
                    string brokerID = "";
                    string userId = "";

                    if (tempList.Length > index)
                    {
                        brokerID = tempList[index++];
                    }
                    if (tempList.Length > index)
                    {
                        userId = tempList[index++];
                    }

                    AccountInfoInner info = null;
                    lock (GlobalValues.ZiJinDataListFuturesCNInner)
                    {
                        info = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.userID == userId);
                    }
                    bool isNewFlag = false;
                    if (info == null)
                    {
                        isNewFlag = true;
                        info = new AccountInfoInner();
                    }
                    info.userID = userId;
                    info.currencyName = "人民币";
                    info.currencyNo = "RMB";
                    // dotLen is 0, so every amount passes through ChinaRound and getFormatMoney
                    // with no decimal places; only riskRate is rounded to 2 decimals.
                    int dotLen = 0;
                    if (tempList.Length > index)
                    {
                        // Each amount is parsed, rounded, reformatted as text and parsed again
                        // into the decimal field.
                        info.preMortgage = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.preMortgage = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preMortgage, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.preCredit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.preCredit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preCredit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.preDeposit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.preDeposit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preDeposit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.preBalance = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.preBalance = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preBalance, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.preMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.preMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.preMargin, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.interestBase = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.interestBase = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.interestBase, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.interest = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.interest = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.interest, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.deposit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.deposit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.deposit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.withdraw = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.withdraw = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.withdraw, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.frozenMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.frozenMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenMargin, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.frozenCash = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.frozenCash = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenCash, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.frozenCommission = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.frozenCommission = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.frozenCommission, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.currMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.currMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.currMargin, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.cashIn = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.cashIn = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.cashIn, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.commission = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.commission = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.commission, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.closeProfit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.closeProfit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.closeProfit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.positionProfit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.positionProfit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.positionProfit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.balance = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.balance = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.balance, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.available = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.available = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.available, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.withdrawQuota = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.withdrawQuota = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.withdrawQuota, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.reserve = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.reserve = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.reserve, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.tradingDay = GlobalFunctions.getDateDisplay(tempList[index++]);
                    }
                    if (tempList.Length > index)
                    {
                        info.settlementID = GlobalFunctions.nvl(tempList[index++]);
                    }
                    if (tempList.Length > index)
                    {
                        info.credit = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.credit = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.credit, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.mortgage = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.mortgage = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.mortgage, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.exchangeMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.exchangeMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.exchangeMargin, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.deliveryMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.deliveryMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.deliveryMargin, dotLen).ToString(), dotLen));
                    }
                    if (tempList.Length > index)
                    {
                        info.exchangeDeliveryMargin = GlobalFunctions.PaseDecimal(tempList[index++]);
                        info.exchangeDeliveryMargin = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.exchangeDeliveryMargin, dotLen).ToString(), dotLen));
                    }

                    // jingTaiQuanYi is the previous balance minus previous credit and mortgage,
                    // plus the current mortgage, minus withdrawals, plus deposits: previous
                    // balance 100000, deposit 5000, withdrawal 2000 and no credit or mortgage give
                    // 103000.
                    info.jingTaiQuanYi = info.preBalance - info.preCredit - info.preMortgage + info.mortgage - info.withdraw + info.deposit;
                    // dongTaiQuanYi adds closed and position profit and subtracts commission:
                    // 103000 + 1000 − 500 − 20 = 103480.
                    info.dongTaiQuanYi = info.jingTaiQuanYi + info.closeProfit + info.positionProfit - info.commission;
                    if (info.dongTaiQuanYi != 0)
                    {
                        // riskRate is current margin, frozen cash, frozen commission, frozen
                        // margin and delivery margin as a percentage of dongTaiQuanYi: 20000 /
                        // 103480 × 100 ≈ 19.327, rounded to 19.33. It is computed before the two
                        // equity values are rounded and is left unchanged when dongTaiQuanYi is 0.
                        info.riskRate = (info.currMargin + info.frozenCash + info.frozenCommission + info.frozenMargin + info.deliveryMargin) / info.dongTaiQuanYi * 100;
                        //修改为四舍五入两位
                        info.riskRate = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.riskRate, 2).ToString(), 2));
                    }
                    info.jingTaiQuanYi = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.jingTaiQuanYi, dotLen).ToString(), dotLen));
                    info.dongTaiQuanYi = GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(GlobalFunctions.ChinaRound(info.dongTaiQuanYi, dotLen).ToString(), dotLen));
                    //因为界面的数据是绑定死的，不能为空，所以如果原来存在这个用户ID，那么直接就操作原来的，如果不存在，那么就要新加一个。

                    if (isNewFlag)
                    {
                        // Only new records are added to the bound list; Invoke waits, so the next
                        // row's lookup can already find this one.
                        mainWin.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ZiJinDataListFuturesCNInner)
                            {
                                GlobalValues.ZiJinDataListFuturesCNInner.Add(info);
                            }
                        }));
                    }
                }
                // accountList is emptied after all rows, so the next account response starts a new
                // batch.
                accountList.Clear();
                if (GlobalValues.isFrushAccountDataList == true)
                {
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushAccountDataList = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds a WeiTuoInfo from the request; only an inner futures exchange fills it, otherwise
        /// an empty WeiTuoInfo is queued. The call then drains the queue on the caller's thread,
        /// pausing 800 ms after each item.
        /// </summary>
        public void PlaceOrder(NetInfo obj)
        {
            try
            {
                WeiTuoInfo weituo = new WeiTuoInfo();
                if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                {
                    mainWin.frontServerObj.logic.generateWeiTuoInfoByOrderInfoFuturesCN(weituo, obj);
                }
               

                // The lock on receiveRequestDataQueue pairs with the one in do_RequestDataQueue;
                // CancelOrder enqueues without it, which ConcurrentQueue allows.
                lock (receiveRequestDataQueue)
                {
                    receiveRequestDataQueue.Enqueue(weituo);
                }
                do_RequestDataQueue();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public void ModifyOrder(NetInfo obj)
        {
            try
            {
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Synchronized locks on this instance for the whole call, so a second caller waits until
        /// the first has drained the queue; with three items queued that takes about 2.4 seconds.
        /// The waiting call then finds the flag cleared and the queue drained, unless new items
        /// arrived meanwhile.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void do_RequestDataQueue()
        {
            try
            {
                if (queueOnDoingRequestFlag)
                {
                    return;
                }
                queueOnDoingRequestFlag = true;
                while (receiveRequestDataQueue.Count > 0)
                {
                    WeiTuoInfo weituo = null;
                    bool dequeuedFlag = false;
                    lock (receiveRequestDataQueue)
                    {
                        dequeuedFlag = receiveRequestDataQueue.TryDequeue(out weituo);
                    }
                    if (dequeuedFlag && weituo != null)
                    {
                        do_ReceiveRequestData(weituo);
                    }
                    // The pause follows every item, including the last, so each queued request
                    // adds at least 0.8 s to the call.
                    Thread.Sleep(800);
                }
                queueOnDoingRequestFlag = false;
            }
            catch (Exception ex)
            {
                queueOnDoingRequestFlag = false;
                logException(ex);
            }
        }

        /// <summary>
        /// A non-empty orderNo marks a cancel: the stored order for the local number goes to
        /// DeleteOrder, or the miss is logged. Otherwise it is a new order: the WeiTuoInfo is
        /// re-registered under a fresh local number, turned into OrderInfo text and sent through
        /// InsertOrder with the number minus its "G".
        /// </summary>
        public void do_ReceiveRequestData(WeiTuoInfo weituo)
        {
            try
            {
                if (!GlobalFunctions.isNull(weituo.orderNo))
                {
                    //撤单
                    if (dicOrderInfoByOrderRefKey.ContainsKey(weituo.localNo))
                    {
                        CThostFtdcOrderField orderField = dicOrderInfoByOrderRefKey[weituo.localNo];
                        tradeInnerObj.DeleteOrder(orderField);
                        GlobalFunctions.logOperation("内盘撤单：订单号：" + weituo.orderNo + ";本地号：" + weituo.localNo);
                    }
                    else
                    {
                        GlobalFunctions.logOperation("撤单失败：撤单数据没找到：" + weituo.localNo);
                    }
                }
                else
                {
                    //下单
                    string oldLocalNo = weituo.localNo;
                    if (weituo != null)
                    {
                        WeiTuoInfo removedInfo;
                        // The entry under the old local number is removed, and the same object is
                        // stored again under the new number from getNextLocalNumberFuturesCN.
                        GlobalValues.weituoDataDicLocal.TryRemove(weituo.localNo, out removedInfo);
                        weituo.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                        {
                            GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                        }
                    }
                    NetInfo netInfo = generateOrderInfoByWeituoInfoInner(weituo);
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                    }
                    OrderInfo orderInfo = new OrderInfo();
                    // The order fields are read back from the text just built, so the mappings in
                    // generateOrderInfoByWeituoInfoInner, such as price "0" for a market order and
                    // close-today folded into close, apply to what is sent.
                    orderInfo.MyReadString(netInfo.infoT);
                    string code = orderInfo.code;
                    double orderPrice = GlobalFunctions.PaseDouble(orderInfo.orderPrice);
                    int orderNumber = GlobalFunctions.PaseInt(orderInfo.orderNumber);
                    CTPDirectionType direction = getUpBuySaleCodeByZdBuySaleCode(orderInfo.buySale);
                    CTPOffsetFlagType offsetFlag = getUpAddReduceCodeByZdAddReduceCode(orderInfo.addReduce);
                    netInfo.localSystemCode = weituo.localNo;
                    // The exchange reference is the local number without its "G": "G15" is sent as
                    // "15", and replies rebuild "G15" through makeNetInfoHead, matching the keys
                    // of dicOrderInfoByOrderRefKey.
                    string orderRef = netInfo.localSystemCode;
                    if (orderRef.StartsWith("G"))
                    {
                        orderRef = orderRef.Substring(1);
                    }
                    tradeInnerObj.InsertOrder(code, orderPrice, direction, orderNumber, offsetFlag, orderRef);
                    GlobalFunctions.logOperation("内盘下单：原本地号=" + oldLocalNo + ";本地号=" + netInfo.localSystemCode + ";合约=" + code + ";价格=" + orderPrice + ";数量=" + orderNumber);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Fills a NetInfo ORDER request from the WeiTuoInfo with the credentials stored by
        /// do_login_success. A price type of "2" forces price "0", and an offset of "3" or "4"
        /// becomes plain close "2" unless the exchange code equals the one tested in that
        /// condition. Returns null on an exception.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfoInner(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                OrderInfo orderInfo = new OrderInfo();
                netInfo.code = CommandCode.ORDER;
                netInfo.accountNo = GlobalValues.CurrentUserBrokerIdFuturesInner;
                netInfo.exchangeCode = weituo.jiaoyisuo_code;
                netInfo.localSystemCode = weituo.localNo;
                netInfo.systemCode = netInfo.localSystemCode;

                orderInfo.FIsRiskOrder = "C";
                orderInfo.userId = GlobalValues.CurrentUserFuturesInner;
                orderInfo.tradePwd = GlobalValues.CurrentUserPwdFuturesInner;
                orderInfo.accountNo = GlobalValues.CurrentUserBrokerIdFuturesInner;
                orderInfo.exchangeCode = weituo.jiaoyisuo_code;
                orderInfo.code = weituo.code;
                orderInfo.orderPrice = weituo.tradePrice;
                orderInfo.orderNumber = weituo.tradeNumber;
                orderInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                orderInfo.priceType = weituo.priceType;
                //市价单价格为0
                if (orderInfo.priceType == "2")
                {
                    orderInfo.orderPrice = "0";
                }
                orderInfo.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                orderInfo.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                //只有上期所区分平今平昨
                if (orderInfo.exchangeCode != "SHFE" && (orderInfo.addReduce == "3" || orderInfo.addReduce == "4"))
                {
                    orderInfo.addReduce = "2";
                }
                netInfo.infoT = orderInfo.MyToString();
                return netInfo;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Queues the cancel and drains the queue as PlaceOrder does; the WeiTuoInfo needs a
        /// non-empty orderNo and a local number that is a key of dicOrderInfoByOrderRefKey,
        /// otherwise it is treated as a new order or only a miss is logged.
        /// </summary>
        public void CancelOrder(WeiTuoInfo obj)
        {
            try
            {
                receiveRequestDataQueue.Enqueue(obj);
                do_RequestDataQueue();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #region 失败记录类
        public void SendString(NetInfo netInfo)
        {
        }
        #endregion
        #endregion

        #region 接收方法
        //连接相关
        public void do_login()
        {
            try
            {
                string str = "";

                // The user and password text is not logged: requestData logs an empty string for
                // LOGIN, ignores the parameter and calls UserLogin on tradeInnerObj.
                str = this.userId + "," + this.pwd;
                GlobalFunctions.logOperation("开始请求登录：" + this.userId);
                requestData(CommandCode.LOGIN, str);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Dispatches numeric event codes: 0 connect success then login, 1 connect failure, 3 and 4
        /// login success and failure, 98 asks for contracts, 100 buffers a contract line, 101
        /// finishes contracts on a task and raises the position flag, 102 buffers a position row,
        /// 103 processes positions on a task and raises the account flag, 104 buffers an account
        /// row, 105 processes accounts on a task and, on a fresh load, clears isLoadDataFlag and
        /// shows the settlement window. Any other code is only logged.
        /// </summary>
        public void onUpperEvent(int code, String msg)
        {
            try
            {
                if (code == 0)
                {
                    do_connect_success();
                    Console.WriteLine("do_connect_success>> ");
                    do_login();
                }
                else if (code == 1)
                {
                    do_connect_fail();
                    Console.WriteLine("do_connect_fail>> ");
                }
                else if (code == 4)
                {
                    do_login_fail();
                    Console.WriteLine("do_login_fail>> ");
                }
                else if (code == 3)
                {
                    do_login_success();
                    Console.WriteLine("do_login_success>> ");
                }
                else if (code == 98)
                {
                    Console.WriteLine("OnRspSettlementInfoConfirm>> " + msg);
                    requestData(CommandCode.GETTCONTRACT, "");//启动合约推送
                }
                else if (code == 100)
                {
                    // Rows are only buffered here; code 101 processes the buffered contracts, 103
                    // the positions and 105 the accounts.
                    contractList.Add(msg);
                }
                else if (code == 101)
                {
                    Console.WriteLine("do_getContractData_success>> ");
                    GlobalFunctions.logOperation("ReqQryInstrument_End:" + msg);
                    Task newTask = new Task(() =>
                    {
                        do_getContractData_success();//合约信息加载完成调用
                    });
                    newTask.Start();
                    // The position flag is raised right away, while contract processing may still
                    // be running on its task.
                    requestData(CommandCode.OPENSEARCH, "");
                }
                else if (code == 102)
                {
                    // Here the lock covers only the Add, matching the lock do_getHoldData_success
                    // takes to copy and clear the list.
                    lock (holdList)
                    holdList.Add(msg);
                    GlobalFunctions.logOperation(">>>加载持仓数据:"+msg);
                }
                else if (code == 103)
                {
                    GlobalFunctions.logOperation("ReqQryInvestorPosition_End:" + msg);
                    Task newTask = new Task(() =>
                    {
                        //持仓数据加载成功
                        if (isLoadDataFlag || isFreshHoldFlag)
                        {
                            do_getHoldData_success();
                            if (isFreshHoldFlag)
                            {
                                isFreshHoldFlag = false;
                            }
                        }
                        else
                        {
                            do_getHoldData_success();
                        }
                    });
                    newTask.Start();
                    // The account flag is raised while the positions may still be processing on
                    // the task above.
                    requestData(CommandCode.ACCOUNTSEARCH, "");//
                }
                else if (code == 104)
                {
                    accountList.Add(msg);
                    GlobalFunctions.logOperation(">>>加载资金数据:" + msg);
                }
                else if (code == 105)
                {
                    GlobalFunctions.logOperation("ReqQryTradingAccount_End:" + msg);
                    Task newTask = new Task(() =>
                    {
                        //资金数据加载成功
                        do_getAccountData_success();
                    });
                    newTask.Start();

                    // On a fresh load the settlement window opens on the UI thread, and Invoke
                    // waits until it is closed.
                    if (isLoadDataFlag)
                    {
                        isLoadDataFlag = false;
                        mainWin.Invoke(new Action(() =>
                        {
                            showSettleMsgWin();//显示结算单
                        }));
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("code=" + code + ";msg=" + msg);
                }
                Console.WriteLine("onUpperEvent>> " + code + " " + msg);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Shows the settlement text at most once while the displayed flag stays set, and only when
        /// there is some; ShowDialog blocks until the window closes, and callers reach this through
        /// Invoke, so their thread waits too.
        /// </summary>
        public void showSettleMsgWin()
        {
            try
            {
                if (settleInfoDisplayedFlag == false && settleInfoList.Count > 0)
                {
                    settleInfoDisplayedFlag = true;
                    VelnoVik.FormFuturesInnerSettleWin SettleWin = new VelnoVik.FormFuturesInnerSettleWin(settleInfoList);
                    SettleWin.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// LOGIN and GETTCONTRACT call the trader at once; OPENSEARCH and ACCOUNTSEARCH only raise
        /// a flag that a polling timer acts on within 5 seconds, and other codes do nothing beyond
        /// the log line. For every code but LOGIN the parameter's text is logged, so a null
        /// parameter throws there and is logged before anything is requested.
        /// </summary>
        public void requestData(string commandCode, object param)
        {
            try
            {
                GlobalFunctions.logOperation("开始请求数据：" + commandCode + " " + (commandCode == CommandCode.LOGIN ? "" : param.ToString()));
                if (commandCode == CommandCode.LOGIN)
                {
                    this.tradeInnerObj.UserLogin();
                    
                }
                else if (commandCode == CommandCode.GETTCONTRACT)
                {
                    this.tradeInnerObj.QueryInstrument();
                    
                    
                }
                else if (commandCode == CommandCode.OPENSEARCH)
                {
                    this.requestHoldDataNeedFlag = true;
                }
                else if (commandCode == CommandCode.ACCOUNTSEARCH)
                {
                    this.requestAccountDataNeedFlag = true;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        private void asyGetInstuments(object data)
        {
            try
            {
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion

        #region 发送方法

        /// <summary>
        /// The string is printed and queued in receiveDataQueue; do_ReceiveDataQueueAll picks it up
        /// on the receive task, so the caller never waits for the message to be handled.
        /// </summary>
        public void SendString(string str)
        {
            try
            {
                Console.WriteLine("SendString(String)>> " + str);

                receiveDataQueue.Enqueue(str);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion
        #region 成交数据处理队列锁

        /// <summary>
        /// Turns on trade-message handling and drains whatever queued up in tradeDataList while it
        /// was off; called from do_getContractData_success.
        /// </summary>
        public void beginDealTradeData()
        {
            try
            {
                dealTradeDataFlag = true;
                //开始处理数据队列中数据
                do_ReceiveDataQueue();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Routes a parsed message: with a success code, ORDER, FILLEDCAST and CANCEL go to the
        /// matching frontServerObj.logic method and MODIFY or any other command does nothing; every
        /// non-success code goes to do_ErrorDataInner.
        /// </summary>
        public void DealOneTradeData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logReceived("国内期货上手接收的数据：" + obj.MyToString());
                if (GlobalFunctions.nvl(obj.errorCode) == ErrorCode.SUCCESS)
                {
                    //委托
                    if (obj.code == CommandCode.ORDER)
                    {
                        mainWin.frontServerObj.logic.generateOrderDataInner(obj);

                    }
                    //成交
                    else if (obj.code == CommandCode.FILLEDCAST)
                    {
                        mainWin.frontServerObj.logic.generateFilledDataInner(obj);

                    }
                    //撤单
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        mainWin.frontServerObj.logic.updateCancelDataInner(obj);

                    }
                    //改单
                    else if (obj.code == CommandCode.MODIFY)
                    {

                    }
                }
                else
                {
                    mainWin.frontServerObj.logic.do_ErrorDataInner(obj);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Turns handling off; messages then stay in tradeDataList until beginDealTradeData runs
        /// again.
        /// </summary>
        public void stopDealTradeData()
        {
            dealTradeDataFlag = false;
        }

        /// <summary>
        /// Parses the text back into a NetInfo and queues it in tradeDataList. Success messages are
        /// queued only for ORDER, FILLEDCAST, CANCEL and MODIFY, any other command is dropped, and
        /// every error message is queued.
        /// </summary>
        private void do_one_receivedData(String str)
        {
            try
            {
                GlobalFunctions.logOperation(">>>Begin" + str);
                NetInfo netInfo = new NetInfo();
                netInfo.MyReadString(str);
                if (GlobalFunctions.nvl(netInfo.errorCode) == ErrorCode.SUCCESS)
                {
                    //委托
                    if (netInfo.code == CommandCode.ORDER)
                    {
                        tradeDataList.Enqueue(netInfo);
                        //开始处理数据队列中数据
                        do_ReceiveDataQueue();
                    }
                    //成交
                    else if (netInfo.code == CommandCode.FILLEDCAST)
                    {
                        tradeDataList.Enqueue(netInfo);
                        //开始处理数据队列中数据
                        do_ReceiveDataQueue();
                    }
                    //撤单
                    else if (netInfo.code == CommandCode.CANCEL)
                    {
                        tradeDataList.Enqueue(netInfo);
                        //开始处理数据队列中数据
                        do_ReceiveDataQueue();
                    }
                    //改单
                    else if (netInfo.code == CommandCode.MODIFY)
                    {
                        tradeDataList.Enqueue(netInfo);
                        //开始处理数据队列中数据
                        do_ReceiveDataQueue();
                        //改单完成后需要重新请求冻结等数据
                        if (!isLoadDataFlag)
                        {
                            // A MODIFY also raises the account flag, except during a fresh load,
                            // when the loading chain queries the account anyway.
                            requestData(CommandCode.ACCOUNTSEARCH, "");
                        }
                    }
                }
                else
                {
                    tradeDataList.Enqueue(netInfo);
                    //开始处理数据队列中数据
                    do_ReceiveDataQueue();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Keeps do_ReceiveDataQueue from entering its drain loop while one is already running; the
        /// finally block there resets it.
        /// </summary>
        public bool queueOnDoingFlag = false;
        /// <summary>
        /// Returns at once while a drain runs or handling is off; otherwise handles queued messages
        /// in arrival order until the queue is empty. The finally clears the guard even after an
        /// exception, so a later call can drain what is left.
        /// </summary>
        public void do_ReceiveDataQueue()
        {
            try
            {
                if (queueOnDoingFlag == true)
                {
                    return;
                }
                if (dealTradeDataFlag == false)
                {
                    return;
                }
                queueOnDoingFlag = true;
                while (tradeDataList.Count > 0)
                {
                    NetInfo netInfo = new NetInfo();
                    if (tradeDataList.TryDequeue(out netInfo) && netInfo != null)
                    {
                        DealOneTradeData(netInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
                queueOnDoingFlag = false;
            }
        }
        #endregion

        #region 数据处理队列锁
        //收到的所有数据都保存在这儿
        public ConcurrentQueue<String> receiveDataQueue = new ConcurrentQueue<String>();
        public bool queueOnDoingFlagAll = false;
        /// <summary>
        /// Body of the receive task started by start: drains receiveDataQueue completely, then
        /// sleeps 1 ms and looks again, until stop clears isRunning. An exception is logged and
        /// ends the loop.
        /// </summary>
        public void do_ReceiveDataQueueAll()
        {
            try
            {
                while (isRunning)
                {
                    while (receiveDataQueue.Count > 0)
                    {
                        String str = "";
                        if (receiveDataQueue.TryDequeue(out str))
                        {
                            do_one_receivedData(str);
                        }
                    }
                    // The 1 ms sleep keeps the idle loop from spinning at full speed.
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
                queueOnDoingFlagAll = false;
            }
        }
        #endregion

        /// <summary>
        /// A consumer that blocks on blockingDataList.Take; exceptions inside the loop are logged
        /// and the loop goes on, and one that escapes the loop starts the method again while
        /// isRunning is true. A null collection ends it at once.
        /// </summary>
        public void processRecieveDate(object stateInfo)
        {
            try
            {
                while (isRunning)
                {
                    try
                    {
                        if (blockingDataList == null)
                        {
                            break;
                        }
                        // After stop has completed and disposed the collection, Take throws; the
                        // inner catch logs it and the loop ends because isRunning is already
                        // false.
                        string srcString = blockingDataList.Take();
                        do_one_receivedData(srcString);                       
                    }
                    catch (Exception ex)
                    {
                        logException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                if(isRunning)processRecieveDate(null);
            }
        }
        #region 上手交易 日志
        /// <summary>
        /// 通知CTP系统Log信息
        /// </summary>
        /// <param name="logLevel">日志级别</param>
        /// <param name="logContent">日志信息</param>
        public void writeLog(int logLevel, String logContent)
        {
            // Every line is printed and logged; a line starting with the settlement prefix also
            // adds the rest of the line to settleInfoList, which showSettleMsgWin displays.
            try
            {
                Console.WriteLine("writeLog>> " + logContent);
                if (logContent.StartsWith("SettlementInfo: ,0,,,0,"))
                {
                    settleInfoList.Add(logContent.Replace("SettlementInfo: ,0,,,0,",""));
                }
                BaseLib.GlobalFunctions.logOperation("国内log：" + logContent);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion
    }
}
