/*
 * Static entry points that pass a leader connection, an XML groups configuration or a stop request
 * straight to GroupTradeCore.
 */
using CommonClassLib;
using System.Xml;

namespace GroupTradeLib.UIController
{
    public static class RunningManagement
    {

        public static void Start(ClientConnectionBase leaderConnection)
        {
            GroupTradeCore.RegisterLeaderConnection(leaderConnection);
        }

        public static void RegisterData(XmlDocument groupsConfig)
        {
            GroupTradeCore.RegisterData(groupsConfig);
        }



        public static void Stop()
        {
            GroupTradeCore.ReleaseCore();
        }
    }
}
