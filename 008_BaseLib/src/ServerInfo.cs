/*
 * Describes one trading server read from an INI-style configuration dictionary, and holds the
 * static lists and selection logic built on it. GetServerList turns every matching section into a
 * ServerInfo, ordered by the number in its section name. LoadFrontServerCNList wraps that list in
 * a BindingList for display, and SaveFrontServerCNList writes the user-added entries back to a
 * file. GetServer probes several servers in parallel and takes one that answers within five
 * seconds. Setters for IP, Name, MakrketIP, brokerId, netSpeed and netPingValue raise
 * PropertyChanged only on a real change; the auto-properties raise nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Threading;

namespace BaseLib
{
    public class ServerInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region 普通属性
        /// <summary>
        /// Fixed once, when the type is first used, from GlobalValues.IsMoNiFlag; a later change to
        /// that flag does not change this value.
        /// </summary>
        public static readonly string SectionName = GlobalValues.IsMoNiFlag ? "moni_server" : "shipan_server";
        private string ip;
        private string name;
        /// <summary>
        /// Marks servers added by the user; only these are written by SaveFrontServerCNList.
        /// GetServerList leaves it false.
        /// </summary>
        public bool IsCustom { get; set; }
        private string makrketIP;
        public string IP
        {
            get
            {
                return ip;
            }
            set
            {
                if (ip != value)
                {
                    ip = value;
                    OnPropertyChanged("IP");
                }
            }
        }

        public string Port { set; get; }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string Name_zh_CN { set;get; }
        public string Name_zh_TW { set; get; }
        public string Name_en_US { set; get; }

        public string MakrketIP
        {
            get
            {
                return makrketIP;
            }
            set
            {
                if (makrketIP != value)
                {
                    makrketIP = value;
                    OnPropertyChanged("MakrketIP");
                }
            }
        }

        /// <summary>
        /// Public backing field of brokerId; writing it directly skips the change notification.
        /// </summary>
        public string BrokerID;

        public string brokerId
        {
            get
            {
                return BrokerID;
            }
            set
            {
                if (BrokerID != value)
                {
                    BrokerID = value;
                    OnPropertyChanged("brokerId");
                }
            }
        }

        public string section { set; get; }

        public bool NeedAuthUser { get; set; }

        public string AuthCode { get; set; }
        public string AuthUserProductInfo { get; set; }
        public string AppID { get; set; }
        public int connectedCount { get; set; }

        public int status { get; set; }

        public string statusDisplay { get; set; }

        /// <summary>
        /// Maps status 1 to 4 to the free, normal, busy and full texts; any other value, 0
        /// included, shows as normal. statusDisplay does not notify, so a bound view needs its own
        /// refresh.
        /// </summary>
        public void setStatusDisplay()
        {
            try
            {
                if (status == 1)
                {
                    statusDisplay = GlobalConstants.SERVER_STATUS_FREE;
                }
                else if (status == 2)
                {
                    statusDisplay = GlobalConstants.SERVER_STATUS_NORMAL;
                }
                else if (status == 3)
                {
                    statusDisplay = GlobalConstants.SERVER_STATUS_BUSY;
                }
                else if (status == 4)
                {
                    statusDisplay = GlobalConstants.SERVER_STATUS_FULL;
                }
                else
                {
                    statusDisplay = GlobalConstants.SERVER_STATUS_NORMAL;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        public decimal netSpeedReal;
        private string NetSpeed;

        public string netSpeed
        {
            get
            {
                return NetSpeed;
            }
            set
            {
                if (NetSpeed != value)
                {
                    NetSpeed = value;
                    OnPropertyChanged("netSpeed");
                }
            }
        }

        private string NetPingValue;
        public string netPingValue
        {
            get
            {
                return NetPingValue;
            }
            set
            {
                if (NetPingValue != value)
                {
                    NetPingValue = value;
                    OnPropertyChanged("netPingValue");
                }
            }
        }

        public long RoundtripTime { set; get; }

        #endregion

        /// <summary>
        /// Picks the stored name for zh-CN, zh-TW or en-US. Any other language yields an empty
        /// string, and a language whose name was never set yields null.
        /// </summary>
        public string getServerName()
        {
            try
            {
                string ret = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    ret = Name_zh_CN;
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    ret = Name_zh_TW;
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    ret = Name_en_US;
                }
                return ret;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }


        #region 列表
        public static string ColumnDisplayFile_InnerServerConfig
        {
            get
            {
                return GlobalValues.SelfConfigPath + @"\" + "columns_InnerServerConfig.cfg";
            }
        }
        /// <summary>
        /// The file that SaveFrontServerCNList writes, under GlobalValues.SelfConfigPath.
        /// </summary>
        private static string customFrontServerCNFile
        {
            get
            {
                return GlobalValues.SelfConfigPath + @"\" + "CustomFrontServerCN.ini";
            }
        }

        /// <summary>
        /// Every section whose key contains sectionName (default SectionName) anywhere becomes one server. Port is not
        /// read here.
        /// </summary>
        public static List<ServerInfo> GetServerList(ConcurrentDictionary<string, Dictionary<string, string>> serverConfigDic, string sectionName = null)
        {
            List<ServerInfo> serverList = new List<ServerInfo>();
            try
            {
                foreach (string key in serverConfigDic.Keys)
                {
                    // This is a substring match: with SectionName "shipan_server", a key such as
                    // "shipan_server2" qualifies, as does any longer key that contains it.
                    if (key.Contains(sectionName ?? SectionName))
                    {
                        ServerInfo serverInfo = new ServerInfo();
                        serverInfo.section = key;
                        serverInfo.IP = GlobalFunctions.getIniValueFromDic(key, "IP", serverConfigDic);
                        serverInfo.brokerId = GlobalFunctions.getIniValueFromDic(key, "BrokerID", serverConfigDic);
                        // Any value other than "0" turns the flag on.
                        serverInfo.NeedAuthUser = GlobalFunctions.getIniValueFromDic(key, "NeedAuthUser", serverConfigDic) != "0";
                        serverInfo.AuthCode = GlobalFunctions.getIniValueFromDic(key, "AuthCode", serverConfigDic);
                        serverInfo.AuthUserProductInfo = GlobalFunctions.getIniValueFromDic(key, "AuthProductInfo", serverConfigDic);

                        serverInfo.Name_zh_CN = GlobalFunctions.getIniValueFromDic(key, "NAME_zh-CN", serverConfigDic);
                        serverInfo.Name_zh_TW = GlobalFunctions.getIniValueFromDic(key, "NAME_zh-TW", serverConfigDic);
                        serverInfo.Name_en_US = GlobalFunctions.getIniValueFromDic(key, "NAME_en-US", serverConfigDic);
                        serverInfo.MakrketIP = GlobalFunctions.getIniValueFromDic(key, "MarketIP", serverConfigDic);

                        // The object is added before the NAME override below; because the list
                        // holds the same reference, it sees that change.
                        serverList.Add(serverInfo);


                        // A section-wide NAME, when present, replaces all three language names and
                        // also sets Name.
                        if (!GlobalFunctions.getIniValueFromDic(key, "NAME", serverConfigDic).IsNull())
                        {
                            serverInfo.Name = serverInfo.Name_en_US = serverInfo.Name_zh_TW = serverInfo.Name_zh_CN = GlobalFunctions.getIniValueFromDic(key, "NAME", serverConfigDic);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Sorts by what is left of the section name once sectionName is removed, after
            // conversion with Int; for example, the leftover "10" of shipan_server10 is converted
            // before comparing. The sort runs outside the try, so a failure here is not caught.
            return serverList.OrderBy(x => x.section.Replace(sectionName ?? SectionName, "").Int()).ToList();
        }
        public static System.ComponentModel.BindingList<ServerInfo> FrontServerCNList
        {
            set;get;
        }
        /// <summary>
        /// Replaces FrontServerCNList with a fresh BindingList, so views bound to the old list
        /// instance are not updated.
        /// </summary>
        public static void LoadFrontServerCNList()
        {
            try
            {
                List<ServerInfo> list = GetServerList(GlobalValues.FrontServerInnerConfig);

                FrontServerCNList = new BindingList<ServerInfo>(list);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void SaveFrontServerCNList()
        {
            try
            {
                GlobalFunctions.logOperation("保存内盘服务器列配置文件");

                // Only user-added servers are saved; servers from the built-in configuration are
                // left out. A null FrontServerCNList makes Where throw, which the catch logs.
                var customList = FrontServerCNList.Where(x => x.IsCustom);

                ConcurrentDictionary<string, Dictionary<string, string>> dic = new ConcurrentDictionary<string, Dictionary<string, string>>();


                // Each server becomes one section, keyed by its section name, with the same keys
                // GetServerList reads back: IP, MarketIP, BrokerID and NAME.
                foreach (var fsc in customList)
                {
                    GlobalFunctions.updateDictionaryValue(fsc.section, "IP", fsc.IP, dic, true);
                    GlobalFunctions.updateDictionaryValue(fsc.section, "MarketIP", fsc.MakrketIP, dic, true);
                    GlobalFunctions.updateDictionaryValue(fsc.section, "BrokerID", fsc.brokerId, dic, true);
                    GlobalFunctions.updateDictionaryValue(fsc.section, "NAME", fsc.Name, dic, true);
                }

                GlobalFunctions.saveFileContent_UTF8(customFrontServerCNFile, GlobalFunctions.changeDictionaryToListString(dic));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static ServerInfo GetServer(List<ServerInfo> serverList)
        {
            try
            {

                if (serverList == null || serverList.Count == 0)
                {
                    return null;
                }

                // A single server needs no probing and is returned directly.
                if (serverList.Count < 2)
                {
                    return serverList[0];
                }

                // Falls back to the first server if no probe succeeds in time.
                ServerInfo result = serverList[0];
                AutoResetEvent autoEventStart = new AutoResetEvent(false);
                foreach (ServerInfo url in serverList)
                {
                    // A task passes if the first value of the speed test parses above zero and a
                    // socket to the server's IP and port opens. It then stores the server in
                    // result and signals the event.
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            if (GlobalFunctions.PaseDecimal(TestNetSpeed.Test(url.IP)[0]) > 0)
                            {
                                if (TestNetSpeed.TestSocketConnection(url.IP, url.Port.Int()))
                                {
                                    result = url;
                                    autoEventStart.Set();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GlobalFunctions.logException(ex);
                        }
                    });
                }

                // Waits at most 5000 ms; whichever passing task wrote result last before it is
                // read decides the server returned. Example: of three servers, the second passes
                // after 300 ms and the others fail, so the second is returned after 300 ms; if
                // none pass, the first comes back after 5 s. Tasks keep running after the return.
                autoEventStart.WaitOne(5000);
                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return serverList.FirstOrDefault();
        }

        /// <summary>
        /// Uses the same empty and single-entry rules as GetServer, to which it delegates. On an
        /// exception it returns null, whereas GetServer falls back to the first server.
        /// </summary>
        public static ServerInfo GetServerByReturnSpeed(List<ServerInfo> serverList)
        {
            try
            {

                if (serverList == null || serverList.Count == 0)
                {
                    return null;
                }

                if (serverList.Count < 2)
                {
                    return serverList[0];
                }
                return GetServer(serverList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        #endregion
    }
}
