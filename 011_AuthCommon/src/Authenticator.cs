using System.Net.Sockets;

namespace AuthCommon
{
    /// <summary>
    /// Gate login: init takes the addresses of gate A and its backup B, login throws when it fails,
    /// and the links it opened are handed out afterwards.
    /// </summary>
    public interface Authenticator
    {
        void init(string gateAIP, string gateAPort, string gateBIP, string gateBPort);

        void login(string user, string psw);

        Socket getTradeLink();

        Socket getMarketLink(string upperCode);
    }
}
