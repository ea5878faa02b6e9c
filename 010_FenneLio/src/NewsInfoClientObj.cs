/*
 * Connects to a news server and requests four news categories. The constructor picks the server
 * address from the news config dictionary, builds a NewsClient, then calls ConnectNewsSever. The
 * first call only starts the connection; the client then raises OnConnected, which logs in, and
 * OnLoginResultArrived, which on success sets isConnectFlag and sends the queries. Later calls see
 * the flag and query directly through SearchNews.
 */
using System;
using BaseLib;
using NewsLib;
namespace FenneLio
{
    public class NewsInfoClientObj
    {
        public NewsClient client;
        /// <summary>
        /// Set true only by a successful login. It decides whether ConnectNewsSever queries at once
        /// or connects first.
        /// </summary>
        public bool isConnectFlag = false;
        public bool isAddDataFlag = false;
        public FormRecommendedProductLst main = null;
        public NewsInfoClientObj(FormRecommendedProductLst frm)
        {
            main = frm;
            String Ip = "";
            String Port = "";
            // A Type of "0" selects newsServerTest in both modes. Any other value selects
            // newsServer, or newsServerMoNi when GlobalValues.IsMoNiFlag is set.
            if (!GlobalValues.IsMoNiFlag)
            {
                if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")
                {
                    Ip = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                    Port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                    this.client = new NewsClient(Ip, GlobalFunctions.PaseInt(Port), false);
                }
                else
                {
                    Ip = GlobalFunctions.getIniValueFromDic("newsServer", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                    Port = GlobalFunctions.getIniValueFromDic("newsServer", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                    this.client = new NewsClient(Ip, GlobalFunctions.PaseInt(Port), false);
                }
            }
            else
            {
                if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")
                {
                    Ip = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                    Port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                    this.client = new NewsClient(Ip, GlobalFunctions.PaseInt(Port), false);
                }
                else
                {
                    Ip = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                    Port = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                    this.client = new NewsClient(Ip, GlobalFunctions.PaseInt(Port), false);
                }
            }
            // Connecting starts straight from the constructor, so creating this object begins
            // network work.
            this.ConnectNewsSever();
        }
        public void ConnectNewsSever()
        {
            try
            {
                if (this.isConnectFlag == true)
                    this.SearchNews();
                else
                {
                    // With no current user, or with en-US as the language, nothing connects and
                    // isConnectFlag stays false.
                    if (!String.IsNullOrEmpty(BaseLib.GlobalValues.CurrentUserStockHK) && BaseLib.GlobalValues.currentLanguage != "en-US")
                    {
                        // Handlers are attached before Connect so that the connected and
                        // login-result events are received.
                        this.client.OnConnected += new EventHandler(client_OnConnected);
                        this.client.OnLoginResultArrived += new Action<bool, string>(client_OnLoginResultArrived);
                        this.client.Connect();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        void client_OnLoginResultArrived(bool loginResult, string loginMsg)
        {
            try
            {
                // A failed login only logs loginMsg. The flag stays false, so the next
                // ConnectNewsSever call goes through connect and login again.
                if (loginResult == true)
                {
                    this.isConnectFlag = loginResult;
                    // Each category is requested with a count of 100, the same as in SearchNews.
                    this.client.QueryHKStock("NOW", 100);
                    this.client.QueryHKStock("RUM", 100);
                    this.client.QueryHKStock("TA", 100);
                    this.client.QueryHKStock("IPO", 100);
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation(loginMsg);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        void client_OnConnected(object sender, EventArgs e)
        {
            try
            {
                // The same user value is passed as both login arguments.
                this.client.Login(BaseLib.GlobalValues.CurrentUserStockHK, BaseLib.GlobalValues.CurrentUserStockHK);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Used once logged in; it repeats the four queries without reconnecting.
        /// </summary>
        private void SearchNews()
        {
            try
            {
                this.client.QueryHKStock("NOW", 100);
                this.client.QueryHKStock("RUM", 100);
                this.client.QueryHKStock("TA", 100);
                this.client.QueryHKStock("IPO", 100);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
