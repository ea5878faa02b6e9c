/*
 * Stands in for the gate login. It skips the handshake and connects one TCP socket straight to the
 * gate A address, and every getMarketLink call returns that socket whatever code is asked for. The
 * gate B values are stored but never used.
 */
using System;
using System.Net.Sockets;

namespace AuthCommon
{
    public class FakeAuthenticator : Authenticator
    {
        public string gateAIP = null;
        public string gateAPort = null;
        public string gateBIP = null;
        public string gateBPort = null;
        private Socket tradeSocket = null;
        private Socket marketSocket = null;

        public void init(string gateAIP, string gateAPort, string gateBIP, string gateBPort)
        {
            this.gateAIP = gateAIP;
            this.gateAPort = gateAPort;
            this.gateBIP = gateBIP;
            this.gateBPort = gateBPort;
        }

        /// <summary>
        /// 如果报错则会触发异常
        /// </summary>
        /// <param name="user"></param>
        /// <param name="psw"></param>
        public void login(string user, string psw)
        {
            // Throws only when both the IP and the port of gate A are missing; either one alone
            // passes this check.
            if ((gateAIP == null || gateAIP == "") && (gateAPort == null || gateAPort == ""))
            {
                throw new Exception("Not set gate IP and Port!");
            }

            // Likewise throws only when user and password are both null; neither value is sent
            // anywhere.
            if (user == null && psw == null)
            {
                throw new Exception("Not set gate user and password!");
            }

            //直接连接Market
            connectMarket();
        }

        private void connectMarket()
        {
            marketSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                      System.Net.Sockets.SocketType.Stream,
                      System.Net.Sockets.ProtocolType.Tcp);

            // Convert.ToInt32 gives 0 for a null port and throws for text that is not a number.
            int gateAPortInt = Convert.ToInt32(gateAPort);

            marketSocket.Connect(gateAIP, gateAPortInt);
        }

        /// <summary>
        /// 获取交易连接通道
        /// </summary>
        /// <returns></returns>
        public Socket getTradeLink()
        {
            return null;
        }

        /// <summary>
        /// 获取行情连接通道
        /// </summary>
        /// <param name="upperCode"></param>
        /// <returns></returns>
        public Socket getMarketLink(string upperCode)
        {
            // One market socket serves every code, and a call before login throws.
            if (marketSocket == null) throw new Exception("Does not login!");
            return marketSocket;
        }
    }
}
