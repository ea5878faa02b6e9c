// Stand-in for the spot-gold gateway's client library (JSDGoldLib), which is not served: only the
// members 019_IxviVel's FormMain calls. No spot-gold gateway can be had, so this one is never
// reachable: a quote connect reports failure, a quote login fails, trade registration returns false
// and nothing is sent or received. The callers already handle each of these (the login windows are
// told the spot login failed).
using System;
using CommonClassLib;

namespace JSDGoldLib
{
    /// <summary>The quote client of the spot-gold gateway.</summary>
    public class QuoteWrapper
    {
        private const string NotReachable = "spot gold gateway not reachable";
        private readonly string address;

        public event Action<bool, string> OnConnected;
        public event Action<bool, string> OnLoginResultArrived;
        public event Action<NetInfo> OnQuoteArrived;

        public QuoteWrapper(string ip, int port)
        {
            address = ip + ":" + port;
        }

        public void Connect()
        {
            OnConnected?.Invoke(false, NotReachable + " (" + address + ")");
        }

        public void Login(string userId, string password)
        {
            OnLoginResultArrived?.Invoke(false, NotReachable + " (" + address + ")");
        }

        /// <summary>Subscribes to the contracts' quotes: with no gateway no quote arrives.</summary>
        public void SubMarket(string[] contracts)
        {
        }
    }

    /// <summary>The trade client of the spot-gold gateway.</summary>
    public class TradeWrapper
    {
        public event Action<NetInfo> OnMessageReturn;

        /// <summary>Registers with the gateway at ip:port: false, as for a gateway that does not answer.</summary>
        public bool Register(string ip, int port)
        {
            return false;
        }

        /// <summary>Sends a message to the gateway: with no registration nothing is sent and no answer comes.</summary>
        public void SendMessage(NetInfo info)
        {
        }
    }
}
