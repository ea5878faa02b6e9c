using System;
using System.Net.NetworkInformation;

namespace BaseLib
{
    /// <summary>
    /// Members the trading, query and money windows of 005 call that stood nowhere, written from
    /// their callers.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Whether the machine has a network connection: the trade-account login tells a server that
        /// dropped it from a network that is down.
        /// </summary>
        public static bool IsConnectInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
