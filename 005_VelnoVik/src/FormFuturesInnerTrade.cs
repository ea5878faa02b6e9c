/*
 * Connects a CTP futures trader to one trading front and logs in, using the server, broker, user
 * and password given to the constructor. Load waits one second on a task, then runs init on the UI
 * thread. init starts a BackgroundWorker that wires the connect, disconnect and login handlers,
 * calls Connect, and polls trader.IsLogin until login succeeds, about five seconds pass, or
 * cancellation is requested. A successful front connection triggers UserLogin. A successful login
 * response starts loginSuccessed on a task, which registers the remaining response handlers and
 * then sends the settlement confirmation and account queries. A failed login or closing the form
 * cancels the polling worker.
 */
#region using ...

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalveVia.Trading.CTP;

#endregion

namespace VelnoVik
{
    public partial class FormFuturesInnerTrade : Form
    {
        /// <summary>
        /// Shared by every instance; GetFromKey returns it, so all forms of this type report the
        /// same key.
        /// </summary>
        public static int FORM_KEY = 1053;

        Image WinBackImage;
        public Image winBackImage
        {
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                }
            }
            get
            {
                return WinBackImage;
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stays -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Replaced in loginSuccessed by the trader that raised the login response, so the property
        /// may return a different instance after login.
        /// </summary>
        CTPTrader trader = new CTPTrader();
        public CTPTrader Trader
        {
            get { return trader; }
            set { trader = value; }
        }

        CTPMarketData quote = new CTPMarketData();
        public CTPMarketData Quote
        {
            get { return quote; }
            set { quote = value; }
        }

        /// <summary>
        /// Set only by the login worker: true once trader.IsLogin is seen, false after the polling
        /// limit; it is not changed if the worker is cancelled.
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// Only stores the credentials; nothing connects until the Load handler runs init.
        /// </summary>
        public FormFuturesInnerTrade(string server,string broker,string user,string pwd)
        {
            InitializeComponent();

            tradeServer = server;
            brokerId = broker;
            userId = user;
            userPwd = pwd;
        }

        string tradeServer = "";
        string brokerId = "";
        string userId = "";
        string userPwd = "";

        /// <summary>
        /// Subscribes the connect, disconnect and login handlers before Connect, so the first
        /// front-connected callback already has a listener and can start UserLogin.
        /// </summary>
        void init()
        {
            loginWorker = new BackgroundWorker();
            loginWorker.WorkerSupportsCancellation = true;
            loginWorker.DoWork += new DoWorkEventHandler((obj, args) =>
            {
                trader.FrontDisconnectedResponse += trader_FrontDisconnectedResponse;
                trader.FrontConnectedResponse += trader_FrontConnectedResponse;
                trader.UserLoginResponse += trader_UserLoginResponse;
                trader.Connect(new string[] { tradeServer }, brokerId, userId, userPwd, false, true);
                // Polling bound: count runs 0 to 9 with a 500 ms sleep each, so after 10 sleeps
                // (about 5 s) the check with count 10 sets IsLogin false and stops.
                int count = 0;
                while (true)
                {
                    if (trader.IsLogin)
                    {
                        this.IsLogin = true;
                        break;
                    }
                    else
                    {
                        if (count >= 10)
                        {
                            this.IsLogin = false;
                            break;
                        }
                        // Cancellation comes from a failed login response or from the form
                        // closing; it is seen only here, between sleeps, so the worker can lag by
                        // up to 500 ms.
                        if (loginWorker.CancellationPending) return;
                        count++;
                        System.Threading.Thread.Sleep(500);
                    }
                }
                this.BeginInvoke(new System.Action(() =>
                {
                }));
            }
            );
            loginWorker.RunWorkerAsync();
        }

        BackgroundWorker loginWorker;
        private void FormFuturesInnerTrade_Load(object sender, EventArgs e)
        {
            // Waits one second off the UI thread, then uses Invoke so that init, and the
            // BackgroundWorker it creates, run on the UI thread.
            Task work = new Task(() =>
            {
                System.Threading.Thread.Sleep(1000);
                this.Invoke(new System.Action(() =>
                {
                    init();
                }));
            });
            work.Start();
        }


        private void trader_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            // A non-zero ErrorID means the login was rejected; cancelling the worker ends the
            // polling loop before it reaches its limit.
            if (e.ResponseInfo.ErrorID != 0)
            {
                Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_UserLoginResponse登录失败返回：" + e.ResponseInfo.Message));
                loginWorker.CancelAsync();
            }
            else
            {
                Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_UserLoginResponse登录成功返回："));
                // Runs the post-login setup on a separate task instead of inside the login
                // callback.
                Task work = new Task(() =>
                {
                    loginSuccessed(sender, null);
                });
                work.Start();
            }
        }

        /// <summary>
        /// Expects s to be the CTPTrader that raised the login event; any other sender makes
        /// _trader null, and the resulting exception is swallowed by the empty catch.
        /// </summary>
        public void loginSuccessed(object s, EventArgs args)
        {
            try
            {
                CTPTrader _trader = s as CTPTrader;
                trader = _trader;

                // Handlers are registered before the queries below are sent, so their responses
                // reach a subscriber.
                RegisterTraderResponseHandler(trader);

                _trader.SettlementInfoConfirm();
                _trader.QueryInstrument();
                _trader.QueryOrder();
                _trader.QueryTrade();
                _trader.QueryInvestorPosition();
                _trader.QueryTradingAccount();
            }
            catch (Exception) { }
        }

        /// <summary>初始化交易事件处理</summary>
        void RegisterTraderResponseHandler(CTPTrader trader)
        {
            trader.QueryExchangeResponse += trader_QueryExchangeResponse;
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
            trader.ReturnOrderResponse += trader_ReturnOrderResponse;
            trader.ReturnTradeResponse += trader_ReturnTradeResponse;
            trader.ReturnInstrumentStatusResponse += trader_ReturnInstrumentStatusResponse;
            trader.SettlementInfoConfirmResponse += trader_SettlementInfoConfirmResponse;
        }


        void trader_SettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_SettlementInfoConfirmResponse初始化完成可以开始交易返回："));
            ShowMessage("初始化完成");
        }

        void quote_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            var c = e.Value;
        }

        void trader_ReturnTradeResponse(object sender, CTPEventArgs<CThostFtdcTradeField> e)
        {
            PrintObject(e.Value);
        }

        void trader_ReturnOrderResponse(object sender, CTPEventArgs<CThostFtdcOrderField> e)
        {
            PrintObject(e.Value);
        }

        void trader_OrderActionResponse(object sender, CTPEventArgs<CThostFtdcInputOrderActionField> e)
        {
            PrintObject(e.Value);
        }

        void trader_OrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            ShowMessage(e.ResponseInfo.Message);
            PrintObject(e.Value);
        }

        /// <summary>发单错误（柜台）</summary>
        void trader_ErrorReturnOrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            PrintObject(e.Value);
        }

        void trader_QueryDepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            PrintObject(e.Value);
        }

        /// <summary>
        /// Collects the distinct instrument IDs that trader.GetInstrument can resolve, skipping
        /// details whose lookup returns null; two details on the same instrument add its ID once.
        /// </summary>
        void trader_QueryInvestorPositionDetailResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>> e)
        {
            PrintObjectList(e.Value);
            List<string> instrumentIds = new List<string>() { };

            foreach (var item in e.Value)
            {
                var value = trader.GetInstrument(item.InstrumentID);
                if (value != null && !instrumentIds.Contains(value.ID))
                    instrumentIds.Add(value.ID);

            }
        }

        /// <summary>交易所合约状态返回</summary>
        void trader_ReturnInstrumentStatusResponse(object sender, CTPEventArgs<CThostFtdcInstrumentStatusField> e)
        {
            PrintObject(e.Value, true);
        }

        /// <summary>成交数据返回</summary>
        void trader_QueryTradeResponse(object sender, CTPEventArgs<List<CThostFtdcTradeField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryTradeResponse成交数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        /// <summary>订单数据返回</summary>
        void trader_QueryOrderResponse(object sender, CTPEventArgs<List<CThostFtdcOrderField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryOrderResponse订单数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);

        }

        /// <summary>持仓数据返回</summary>
        void trader_QueryInvestorPositionResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryInvestorPositionResponse持仓数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        void trader_QueryInvestorResponse(object sender, CTPEventArgs<CThostFtdcInvestorField> e)
        {
            PrintObject(e.Value, true);
        }

        /// <summary>资金数据返回</summary>
        void trader_QueryTradingAccountResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryTradingAccountResponse资金数据返回："));
            PrintObject(e.Value);
        }

        /// <summary>合约信息返回</summary>
        void trader_QueryInstrumentResponse(object sender, CTPEventArgs<List<CTPInstrument>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryInstrumentResponse合约返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        void ShowMessage(string s)
        {
        }

        /// <summary>
        /// Static, so one lock object is shared by every form instance.
        /// </summary>
        private static object printLocker = new object();
        /// <summary>
        /// Returns at once unless output is true, and in the shown code only the instrument-status
        /// and investor handlers pass true. Otherwise it builds a dump of the type's full name
        /// followed by one line per public field; for example, an Int32 field Volume holding 3
        /// becomes "  Volume[Int32]:3". A null object becomes "NULL".
        /// </summary>
        protected static void PrintObject(object obj, bool output = false)
        {
            if (!output)
                return;
            System.Text.StringBuilder sb = new StringBuilder();
            if (obj == null)
            {
                sb.AppendLine("NULL");
            }
            else
            {
                var type = obj.GetType();
                sb.AppendLine(type.FullName);
                foreach (var field in type.GetFields())
                {
                    sb.AppendLine(string.Format("  {0}[{1}]:{2}", field.Name, field.FieldType.Name, field.GetValue(obj)));
                }
                sb.AppendLine();
            }
            lock (printLocker)
            {
            }
        }

        /// <summary>
        /// Passes each element without the output flag, so PrintObject returns at once for every
        /// item.
        /// </summary>
        protected static void PrintObjectList(System.Collections.IEnumerable list)
        {
            foreach (var obj in list)
                PrintObject(obj);
        }

        void trader_QueryExchangeResponse(object sender, CTPEventArgs<CTPExchange> e)
        {
            
        }

        /// <summary>从交易服务器返回后整体登录成功</summary>
        public event EventHandler TradeServerLogged;

        /// <summary>
        /// Raises TradeServerLogged with EventArgs.Empty, but only when at least one subscriber is
        /// attached.
        /// </summary>
        protected void OnTradeServerLogged(object sender)
        {
            if (this.TradeServerLogged != null)
                this.TradeServerLogged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// UserLogin is sent only when the callback carries response info; any exception is
        /// swallowed, so a failed login call produces no trace here.
        /// </summary>
        void trader_FrontConnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_FrontConnectedResponse连接成功返回："));
                    trader.UserLogin();
                }
            }
            catch (Exception) { }
        }

        void trader_FrontDisconnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_FrontDisconnectedResponse连接断开返回："));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only requests cancellation; the worker ends at its next cancellation check, not
        /// immediately.
        /// </summary>
        private void FormFuturesInnerTrade_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (loginWorker != null)
                loginWorker.CancelAsync();
        }

    }

}
