using System;
using System.Net.Sockets;

namespace StockCNLib.Remote
{
    /// <summary>
    /// What went wrong on the tunnel to the trading server, and where.
    /// </summary>
    public class TunnelEventArgs : EventArgs
    {
        public ErrorAt Status { get; set; }
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Server mode of StockCNWrapper: the same UFX requests and pushes, carried to the trading
    /// server at ip:port instead of the broker's gateway. The client keeps the operator's account
    /// and asset unit itself, looking them up after login, so its callers pass only request IDs;
    /// a tunnel that cannot be opened is reported through OnTunnelError.
    /// </summary>
    internal class UFXTCPClient : UFXTradeHandler
    {
        private readonly UFXNotifyHandler notify;
        private string operatorID, accountCode, assetCode;

        public event EventHandler<TunnelEventArgs> OnTunnelError = (s, e) => { };
        public new event Action<LoginReturn> OnLoginResultArrived = (r) => { };
        public event Action<OrderRaw> OnOrderNotifyArrived { add { notify.OnOrderNotifyArrived += value; } remove { notify.OnOrderNotifyArrived -= value; } }
        public event Action<OrderRaw> OnOrderCancelNotifyArrived { add { notify.OnOrderCancelNotifyArrived += value; } remove { notify.OnOrderCancelNotifyArrived -= value; } }
        public event Action<DealRaw> OnDealNotifyArrived { add { notify.OnDealNotifyArrived += value; } remove { notify.OnDealNotifyArrived -= value; } }

        public UFXTCPClient(string ip, int port)
            : base(ip, port)
        {
            notify = new UFXNotifyHandler(ip, port);
            base.OnLoginResultArrived += LoginArrived;
            OnAccountListDataArrived += AccountListArrived;
            OnAssetListDataArrived += AssetListArrived;
        }

        public bool Connect()
        {
            if (Connect(5000u) && notify.Connect(5000u))
                return true;
            OnTunnelError(this, new TunnelEventArgs { Status = ErrorAt.OnConnecting, Exception = new SocketException((int)SocketError.ConnectionRefused) });
            return false;
        }

        public void Register(string operatorID)
        {
            this.operatorID = operatorID;
        }

        /// <summary>Subscribes the operator's pushes, then logs in.</summary>
        public new void Login(string operatorID, string password, int reqID, string ip, string mac, string station, string key)
        {
            if (!notify.Register(operatorID, password))
            {
                OnTunnelError(this, new TunnelEventArgs { Status = ErrorAt.OnSending, Exception = new InvalidOperationException("subscribe failed") });
                return;
            }
            base.Login(operatorID, password, reqID, ip, mac, station, key);
        }

        public void QueryHold(int reqID) { QueryHold(accountCode, assetCode, reqID); }
        public void QueryOrder(int reqID) { QueryOrder(accountCode, assetCode, reqID); }
        public void QueryDeal(int reqID) { QueryDeal(accountCode, assetCode, reqID); }
        public void QueryAccountAsset(int reqID) { QueryAccountAsset(accountCode, assetCode, reqID); }

        public void InsertOrder(UFX_Market market, string stock, UFX_Direction direction, UFX_PriceType priceType, double price, uint amt, int sysID, string remark, int reqID)
        {
            InsertOrder(accountCode, market, stock, direction, priceType, price, amt, sysID, remark, reqID);
        }

        // A failed login is handed on at once; a good one first looks up the account and asset unit.
        private void LoginArrived(LoginReturn r)
        {
            if (r.IsSuccess)
                QueryAccountInfo(r.RequestID);
            else
                OnLoginResultArrived(r);
        }

        private void AccountListArrived(QueryAccountListReturn r)
        {
            if (r.ErrorCode == 0 && r.DataCount > 0)
            {
                accountCode = r.DataList[0].Code;
                QueryAssetInfo(accountCode, r.RequestID);
            }
            else
                OnLoginResultArrived(new LoginReturn { RequestID = r.RequestID, ErrorCode = r.ErrorCode == 0 ? -1 : r.ErrorCode, ErrorMsg = r.ErrorMsg });
        }

        private void AssetListArrived(QueryAssetListReturn r)
        {
            if (r.ErrorCode == 0 && r.DataCount > 0)
                assetCode = r.DataList[0].AssetNo;
            OnLoginResultArrived(new LoginReturn
            {
                RequestID = r.RequestID,
                IsSuccess = r.ErrorCode == 0,
                ErrorCode = r.ErrorCode,
                ErrorMsg = r.ErrorMsg,
                AccountInfo = string.Join(",", operatorID, accountCode, assetCode),
            });
        }

        public new void Dispose()
        {
            notify.Dispose();
            base.Dispose();
        }
    }
}
