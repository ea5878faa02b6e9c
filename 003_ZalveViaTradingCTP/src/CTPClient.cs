using System;
using System.Text;
using System.Threading;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// What CTPTrader and CTPMarketData share: the futures API they run over (loaded by name, see
    /// ICTPApi), the front, the user and the login. Once the front connects, a client that needs
    /// authentication authenticates and logs in when that succeeds; otherwise it logs in by itself
    /// only when needLogin is set, and its caller calls UserLogin.
    /// </summary>
    public abstract class CTPClient : ICTPSpi, IDisposable
    {
        /// <summary>Assembly-qualified name of the futures API's implementation.</summary>
        private const string ApiTypeName = "CTPApi.FtdcApi, CTPApi";

        private ICTPApi api;
        private int requestID;
        private bool needAuthenticate;
        private string password, authCode, userProductInfo, appID;

        public string[] FrontAddress { get; private set; }
        protected string BrokerID { get; private set; }
        protected string UserID { get; private set; }
        /// <summary>"BrokerID:UserID", naming the user in logs.</summary>
        public string UserKey { get { return BrokerID + ":" + UserID; } }
        public bool IsConnect { get; private set; }
        public bool IsLogin { get; private set; }
        /// <summary>交易日 of the login.</summary>
        public DateTime TradingDate { get; private set; }
        /// <summary>Log in by itself as soon as the front connects.</summary>
        public bool needLogin;
        /// <summary>The caller's own flag: whether a login may be requested now.</summary>
        public bool canLogin = true;

        public event EventHandler<CTPEventArgs> FrontConnectedResponse;
        public event EventHandler<CTPEventArgs> FrontDisconnectedResponse;
        public event EventHandler<CTPEventArgs> ErrorResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcRspAuthenticateField>> AuthenticateResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcRspUserLoginField>> UserLoginResponse;

        /// <summary>Loads the futures API and connects to the fronts; the answers come as events.</summary>
        public void Connect(string[] frontAddress, string brokerID, string userID, string password, bool needLogin,
            bool needAuthenticate = false, string authCode = "", string userProductInfo = "", string appID = "")
        {
            FrontAddress = frontAddress;
            BrokerID = brokerID;
            UserID = userID;
            this.password = password;
            this.needLogin = needLogin;
            this.needAuthenticate = needAuthenticate;
            this.authCode = authCode;
            this.userProductInfo = userProductInfo;
            this.appID = appID;
            api = (ICTPApi)Activator.CreateInstance(Type.GetType(ApiTypeName, true));
            api.Init(frontAddress, this);
        }

        public int UserLogin()
        {
            return Send(CTPApiCall.UserLogin, new CThostFtdcReqUserLoginField { BrokerID = BrokerID, UserID = UserID, Password = password, UserProductInfo = userProductInfo });
        }

        public int SubscribeMarketData(string[] instrumentIDs)
        {
            return Send(CTPApiCall.SubscribeMarketData, instrumentIDs);
        }

        public int UnSubscribeMarketData(string[] instrumentIDs)
        {
            return Send(CTPApiCall.UnSubscribeMarketData, instrumentIDs);
        }

        /// <summary>Sends a request under a new request ID; one that cannot be sent is answered at once with ErrorID.NOTCONNECT.</summary>
        protected int Send(CTPApiCall call, object field)
        {
            int id = Interlocked.Increment(ref requestID);
            ICTPApi current = api;
            if (current == null || current.Request(call, field, id) != 0)
            {
                OnResponse(call, null, RspInfo((int)ErrorID.NOTCONNECT, "请求发送失败"), id, true);
                return (int)ErrorID.NOTCONNECT;
            }
            return id;
        }

        internal static CThostFtdcRspInfoField RspInfo(int errorID, string message)
        {
            return new CThostFtdcRspInfoField { ErrorID = errorID, ErrorMsg = Encoding.GetEncoding(936).GetBytes(message) };
        }

        protected void Raise<T>(EventHandler<CTPEventArgs<T>> handler, T value, CTPResponseInfo info, int requestID)
        {
            if (handler != null) handler(this, new CTPEventArgs<T>(value, info, requestID));
        }

        protected static T Value<T>(object field)
        {
            return field == null ? default(T) : (T)field;
        }

        public void OnFrontConnected()
        {
            IsConnect = true;
            if (FrontConnectedResponse != null) FrontConnectedResponse(this, new CTPEventArgs(new CTPResponseInfo(RspInfo(0, "")), 0));
            if (needAuthenticate)
                Send(CTPApiCall.Authenticate, new CThostFtdcReqAuthenticateField { BrokerID = BrokerID, UserID = UserID, UserProductInfo = userProductInfo, AuthCode = authCode, AppID = appID });
            else if (needLogin)
                UserLogin();
        }

        public void OnFrontDisconnected(int reason)
        {
            IsConnect = IsLogin = false;
            if (FrontDisconnectedResponse != null) FrontDisconnectedResponse(this, new CTPEventArgs(new CTPResponseInfo(RspInfo(reason, "")), 0));
        }

        public void OnResponse(CTPApiCall call, object field, CThostFtdcRspInfoField rspInfo, int requestID, bool isLast)
        {
            CTPResponseInfo info = new CTPResponseInfo(rspInfo);
            if (call == CTPApiCall.Authenticate)
            {
                Raise(AuthenticateResponse, Value<CThostFtdcRspAuthenticateField>(field), info, requestID);
                if (info.ErrorID == 0) UserLogin();
            }
            else if (call == CTPApiCall.UserLogin)
            {
                CThostFtdcRspUserLoginField login = Value<CThostFtdcRspUserLoginField>(field);
                IsLogin = info.ErrorID == 0;
                DateTime day;
                if (IsLogin && DateTime.TryParseExact(login.TradingDay, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out day))
                    TradingDate = day;
                Raise(UserLoginResponse, login, info, requestID);
            }
            else if (!Answer(call, field, info, requestID, isLast) && ErrorResponse != null)
                ErrorResponse(this, new CTPEventArgs(info, requestID));
        }

        /// <summary>Raises the event of an answer; false when the client has none for it.</summary>
        protected abstract bool Answer(CTPApiCall call, object field, CTPResponseInfo info, int requestID, bool isLast);

        public abstract void OnReturn(object field);

        public virtual void OnErrorReturn(object field, CThostFtdcRspInfoField rspInfo)
        {
        }

        public void Dispose()
        {
            ICTPApi current = api;
            api = null;
            IsConnect = IsLogin = false;
            if (current != null) current.Release();
        }
    }
}
