/*
 * These FormMainLogic methods run at startup. They set up settings and server connections and keep
 * the results in static GlobalValues fields. initSystemData reads the system, company and per-user
 * INI data and fills the history-login lists. It also loads every server config dictionary and the
 * style info, then sets up trade time and the keyboard map. The server methods then read those
 * dictionaries, so initSystemData has to run first. InitMarketServerList refills the Quote list,
 * doInitSelectedServer picks a server and starts main.loginDirect, and the two initServerObj
 * methods build connection objects on main.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using BRITEZA.Common;
using ZDKeyboardLib.GlobalConfig;
using ZDKeyboardLib.Utils;
using ZDLoginForm.Login;
using IxviVel.Login;
using ZDUserNatureSet;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// 初始化行情服务器列表
        /// </summary>
        public void InitMarketServerList()
        {
            try
            {
                // If this flag is false, the method returns before the Quote list is touched, so
                // any entries already in it stay.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }
                // The list is cleared and refilled in place rather than replaced. If an exception
                // is thrown partway through, the catch only logs it, and the list keeps just the
                // entries added up to that point.
                List<ServerInfo> ServerList = ServerManager.GetServerManagerConfig(ServerType.Quote).ServerList;
                ServerList.Clear();
                string str2 = "";
                string iPStr = "";
                string serverNameCNStr = "";
                string serverNameTWStr = "";
                string serverNameENStr = "";
                string str7 = "";
                // str7 is the substring a config section's name must contain to be used. It is
                // only checked in the INI branch below.
                str7 = "shipan_server";
                // A server list held in GlobalValues.marketStockServerList takes priority. The INI
                // sections in MarketServerConfig are read only when that list is empty.
                if (GlobalValues.marketStockServerList.Count > 0)
                {
                    foreach (ServerResponseInfo info in GlobalValues.marketStockServerList)
                    {
                        str2 = info.serverIp;
                        iPStr = info.serverPort;
                        serverNameCNStr = info.serverNameCN;
                        serverNameTWStr = info.serverNameTW;
                        serverNameENStr = info.serverNameEN;
                        // Entries whose IP is rejected by GlobalFunctions.isNull are skipped.
                        // Their port and names are dropped too.
                        if (!GlobalFunctions.isNull(str2))
                        {
                            ServerInfo item = new ServerInfo();
                            item.IP = str2;
                            item.Port = iPStr;
                            item.Name_zh_CN += serverNameCNStr;
                            item.Name_zh_TW += serverNameTWStr;
                            item.Name_en_US += serverNameENStr;
                            // Only this branch copies connectedCount and status. Servers taken
                            // from the INI sections keep the defaults of a new ServerInfo.
                            item.connectedCount = info.connectedCount;
                            item.status = info.status;
                            ServerList.Add(item);
                        }
                    }
                }
                else
                {
                    // Each section holds its own IP, PORT and NAME_zh-CN, NAME_zh-TW and
                    // NAME_en-US keys. Each key is read with getIniValueFromDic from the same
                    // dictionary.
                    foreach (string section in GlobalValues.MarketServerConfig.Keys)
                    {
                        str2 = GlobalFunctions.getIniValueFromDic(section, "IP", GlobalValues.MarketServerConfig);
                        iPStr = GlobalFunctions.getIniValueFromDic(section, "PORT", GlobalValues.MarketServerConfig);
                        serverNameCNStr = GlobalFunctions.getIniValueFromDic(section, "NAME_zh-CN", GlobalValues.MarketServerConfig);
                        serverNameTWStr = GlobalFunctions.getIniValueFromDic(section, "NAME_zh-TW", GlobalValues.MarketServerConfig);
                        serverNameENStr = GlobalFunctions.getIniValueFromDic(section, "NAME_en-US", GlobalValues.MarketServerConfig);
                        if (!str2.IsNull())
                        {
                            ServerInfo info3 = new ServerInfo();
                            info3.IP = str2;
                            info3.Port = iPStr;
                            info3.Name_zh_CN += serverNameCNStr;
                            info3.Name_zh_TW += serverNameTWStr;
                            info3.Name_en_US += serverNameENStr;
                            // This is a substring test. A section named "shipan_server2" is added,
                            // but one named "moni_server1" is built and then thrown away.
                            if (section.Contains(str7))
                            {
                                ServerList.Add(info3);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        #region 向网上交易管理 发起验证登录
        /// <summary>
        /// When local is true, the Transaction and Simulation lists are rebuilt from the
        /// front-server config first. In both cases a server is then chosen and the direct login
        /// starts.
        /// </summary>
        public void doInitSelectedServer(bool local)
        {
            try
            {
                if (local)
                {
                    ServerManagerConfig config = ServerManager.GetServerManagerConfig(BaseLib.ServerType.Transaction);
                    ServerManagerConfig config2 = ServerManager.GetServerManagerConfig(BaseLib.ServerType.Simulation);
                    // Both lists come from the same FrontServerConfig. The section key passed to
                    // GetServerList decides which list each section goes into.
                    config.ServerList = ServerInfo.GetServerList(GlobalValues.FrontServerConfig, "shipan_server");
                    config2.ServerList = ServerInfo.GetServerList(GlobalValues.FrontServerConfig, "moni_server");
                }
                // Selection has to follow the list rebuild above so that it sees the new entries.
                // If it throws, the catch logs the error and loginDirect is never started.
                ServerManager.SelectOptimalServer();
                main.loginDirect.Start();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        #endregion

        /// <summary>
        /// This removes dated subfolders older than ten days, first under "log" and then under
        /// "socketlog" in the current directory. A missing folder is skipped.
        /// </summary>
        public void DeleteLogFiles()
        {
            try
            {
                string currentDirectory = GlobalFunctions.getCurrentDirectory();
                currentDirectory = currentDirectory + @"\log\";
                if (Directory.Exists(currentDirectory))
                {
                    DirectoryInfo info2 = new DirectoryInfo(currentDirectory);
                    // Folder names are compared with the cutoff formatted as yyyyMMdd. A folder
                    // named for exactly ten days ago compares equal, gives 0, and is kept. Only
                    // folders with earlier dates are deleted.
                    DateTime limit = DateTime.Now.AddDays(-10.0);
                    string limitStr = limit.ToString("yyyyMMdd");
                    foreach (DirectoryInfo info3 in info2.GetDirectories())
                    {
                        // Only 8-character names starting with "20" count as dated folders. For
                        // same-length digit strings in yyyyMMdd form, string order matches date
                        // order, so the comparison works as a date test. Other folder names are
                        // never removed.
                        if (info3.Name.Length == 8 && info3.Name.StartsWith("20") && (string.Compare(info3.Name, limitStr) < 0))
                        {
                            // Deleting with true also removes the folder's contents. If one delete
                            // fails, control goes to the outer catch, and every remaining folder
                            // is skipped, including the whole socketlog pass.
                            info3.Delete(true);
                        }
                    }
                }
                currentDirectory = GlobalFunctions.getCurrentDirectory();
                currentDirectory = currentDirectory + @"\socketlog\";
                if (Directory.Exists(currentDirectory))
                {
                    DirectoryInfo info4 = new DirectoryInfo(currentDirectory);
                    foreach (DirectoryInfo info5 in info4.GetDirectories())
                    {
                        // This uses the same ten-day cutoff as the log pass, but it is
                        // recalculated for each folder.
                        DateTime time = DateTime.Now.AddDays(-10.0);
                        string str = time.ToString("yyyyMMdd");
                        if (info5.Name.Length == 8 && info5.Name.StartsWith("20") && (string.Compare(info5.Name, str) < 0))
                        {
                            info5.Delete(true);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// This returns true when more than one process with this executable's name is running from
        /// this same folder. It also returns true when the check itself fails.
        /// </summary>
        public bool isMultRunCheck()
        {
            try
            {
                string processName = GlobalValues.mainExeName;
                processName = Process.GetCurrentProcess().ProcessName;
                if (string.IsNullOrEmpty(processName))
                {
                    // The fixed name is used only if the current process reports an empty name.
                    processName = "IxviVel";
                }
                int num = 0;
                Process[] processes = Process.GetProcessesByName(processName);
                foreach (Process process in processes)
                {
                    // Only copies started from this same folder count. BaseDirectory ends in a
                    // separator, so GetDirectoryName returns the folder itself, which is the same
                    // form that GetDirectoryName(MainModule.FileName) gives. Reading MainModule of
                    // another process can throw, in which case that process is not counted.
                    try
                    {
                        if (((process.MainModule != null) && (process.ProcessName == processName)) && (Path.GetDirectoryName(process.MainModule.FileName) == Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)))
                        {
                            num++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The current process is counted as well. One other copy in the same folder gives
                // num 2, so the method returns true. Copies started from another folder are not
                // counted.
                return (num > 1);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            // This is reached only when the outer try fails. A check that cannot run is treated
            // the same as finding a second copy.
            return true;
        }

        /// <summary>
        /// This sets the per-user INI paths and the lists of files to encrypt. It then loads
        /// HistoryLoginedUser.ini into one BindingList per LoginUserType, keyed in
        /// HistoryLoginedDIcInfo.
        /// </summary>
        private void initHistoryLoginedUser()
        {
            try
            {
                // SelfSystemSetFile is set here, and initSystemData reads it later. That is why
                // initSystemData must call this method before it loads SelfSystemSetConfig.
                GlobalValues.SelfSystemSetFile = GlobalFunctions.getSelfConfigDirectory() + "\\SelfSystemSet.ini";
                GlobalValues.HistoryLoginedUser = GlobalFunctions.getSelfConfigDirectory() + "\\HistoryLoginedUser.ini";
                GlobalValues.encryptFileLst = new string[] { GlobalValues.AllServerFile, GlobalValues.FrontServerInnerFile, GlobalValues.MarketServerFuturesFile, GlobalValues.FrontServerFile, GlobalValues.HistoryServerFile, GlobalValues.FrontServerSpotFile, GlobalValues.MsgServerFile, GlobalValues.MarketServerFile, GlobalValues.StrategyServerFile, GlobalValues.MarketServerStockCNFile, GlobalValues.FrontServerNewsStockHKFile, GlobalValues.FrontServerStockCNFile, GlobalValues.HistoryLoginedUser, GlobalValues.SelfSystemSetFile };
                // Only the history-login and self-setting files are in this shorter list. The full
                // list also holds every server config file.
                GlobalValues.encryptNecessaryFileLst = new string[] { GlobalValues.HistoryLoginedUser, GlobalValues.SelfSystemSetFile };
                // IsDescrypted is true only when ServerConfigEncrypt is exactly "1".
                GlobalValues.IsDescrypted = GlobalFunctions.getIniValueFromDic("TradeFlag", "ServerConfigEncrypt", GlobalValues.SystemSetConfig) == "1";
                BindingList<HistoryLoginInfo> value = new BindingList<HistoryLoginInfo>();
                BindingList<HistoryLoginInfo> list2 = new BindingList<HistoryLoginInfo>();
                BindingList<HistoryLoginInfo> list3 = new BindingList<HistoryLoginInfo>();
                BindingList<HistoryLoginInfo> list4 = new BindingList<HistoryLoginInfo>();
                BindingList<HistoryLoginInfo> list5 = new BindingList<HistoryLoginInfo>();
                BindingList<HistoryLoginInfo> list6 = new BindingList<HistoryLoginInfo>();
                // TryAdd does not replace a list already stored for a type. If this runs again,
                // the existing lists and their entries stay.
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.ForeignExchange, value);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.Futures, list2);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.GoldSpot, list3);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.Stock, list4);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.FundsAccountStockHK, list5);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(LoginUserType.OtherType, list6);
                // Without the file, the six user types keep empty lists.
                if (!File.Exists(GlobalValues.HistoryLoginedUser))
                {
                    return;
                }
                string[] fileContent = GlobalFunctions.getFileContent(GlobalValues.HistoryLoginedUser);
                // The loop starts at index 1, so the first line of the file is never read as a
                // login entry. Blank lines are skipped.
                for (int i = 1; i < fileContent.Length; i++)
                {
                    HistoryLoginInfo info;
                    string value1 = fileContent[i];
                    if (!string.IsNullOrEmpty(value1))
                    {
                        info = new HistoryLoginInfo();
                        info.MyReadString(value1);
                        // Lines that parse without a userId are ignored.
                        if (!info.userId.IsNull())
                        {
                            // The stored password is cleared for ForeignExchange, Futures and
                            // Stock entries. Entries of other types keep the password parsed from
                            // the line.
                            if (((info.UserType == LoginUserType.ForeignExchange) || (info.UserType == LoginUserType.Futures)) || (info.UserType == LoginUserType.Stock))
                            {
                                info.userPwd = "";
                            }
                            if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(info.UserType))
                            {
                                BindingList<HistoryLoginInfo> list = GlobalValues.HistoryLoginedDIcInfo[info.UserType];
                                // Entries are de-duplicated by Key within a type, and the first
                                // line with a given Key wins. For example, a second Futures line
                                // with the same Key as an earlier one is dropped.
                                if (list.FirstOrDefault(delegate(HistoryLoginInfo x)
                                {
                                    return (x.Key == info.Key);
                                }) == null)
                                {
                                    list.Add(info);
                                }
                                continue;
                            }
                            // A type not among the six above gets a new list holding this entry.
                            // Later lines of that type go through the ContainsKey branch above.
                            BindingList<HistoryLoginInfo> list1 = new BindingList<HistoryLoginInfo>();
                            list1.Add(info);
                            GlobalValues.HistoryLoginedDIcInfo.TryAdd(info.UserType, list1);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        public void initSystemData()
        {
            try
            {
                // LocalDataSetFile is deleted when neither contract list file exists. The load
                // just below then starts without it, so LastContractUpdateDay, read further down,
                // comes back from an absent file.
                if (!File.Exists(GlobalValues.ContractListFileFutures) && !File.Exists(GlobalValues.ContractListFileStockHK) && File.Exists(GlobalValues.LocalDataSetFile))
                {
                    File.Delete(GlobalValues.LocalDataSetFile);
                }
                GlobalValues.LocalDataSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.LocalDataSetFile, false);
                GlobalValues.VersionNo = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                string iniValueFromDic = GlobalFunctions.getIniValueFromDic("TradeFlag", "TradeType", GlobalValues.SystemSetConfig);
                if (!string.IsNullOrEmpty(iniValueFromDic))
                {
                    GlobalValues.TradeType = iniValueFromDic;
                }
                string str2 = GlobalFunctions.getIniValueFromDic("VersionType", "Type", GlobalValues.SystemSetConfig);
                // A Type of "1" clears IsMoNiFlag and "2" sets it. Any other value leaves the flag
                // as it was, and the initServerObj methods use that flag to pick a config section.
                if (str2 == "1")
                {
                    GlobalValues.IsMoNiFlag = false;
                }
                else if (str2 == "2")
                {
                    GlobalValues.IsMoNiFlag = true;
                }
                // This has to run before SelfSystemSetConfig is loaded further down, because it is
                // what sets SelfSystemSetFile.
                this.initHistoryLoginedUser();
                // This flag, like several below, is only ever set to true here. A value other than
                // "1" leaves whatever it held before.
                if (GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseNetCashInFlag", GlobalValues.SystemSetConfig) == "1")
                {
                    GlobalValues.CanUseNetCashInFlag = true;
                }
                GlobalValues.CanUseServerVersionStrategy = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseServerVersionStrategy", GlobalValues.SystemSetConfig) == "1";
                // These two flags are read from SystemSetDefaultConfig, not SystemSetConfig, and
                // both are assigned true or false.
                GlobalValues.CanUseOnlineBusiness = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseOnlineBusiness", GlobalValues.SystemSetDefaultConfig) == "1";
                GlobalValues.CanUseMoneyInOut = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseMoneyInOut", GlobalValues.SystemSetDefaultConfig) == "1";
                GlobalValues.TradeDeptPhone = GlobalFunctions.getIniValueFromDic("CompanyInfo", "TradeDeptPhone", GlobalValues.CompanyConfig);
                GlobalValues.CustomerServiceContact = GlobalFunctions.getIniValueFromDic("CompanyInfo", "CustomerServiceContact", GlobalValues.CompanyConfig);
                string str3 = GlobalFunctions.getIniValueFromDic("TradeFlag", "PackageTypeStockHK", GlobalValues.SystemSetConfig);
                if (!string.IsNullOrEmpty(str3))
                {
                    GlobalValues.PackageTypeStockHK = str3;
                }
                string str4 = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUpdateVersionFlag", GlobalValues.SystemSetConfig);
                if (!string.IsNullOrEmpty(str4) && (str4 == "1"))
                {
                    GlobalValues.CanUpdateVersionFlag = true;
                }
                string str5 = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyFlag", GlobalValues.SystemSetConfig);
                if (!string.IsNullOrEmpty(str5) && (str5 == "1"))
                {
                    GlobalValues.MoneyApplyFlag = true;
                }
                string str6 = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyMailFlag", GlobalValues.SystemSetConfig);
                if (!string.IsNullOrEmpty(str6) && (str6 == "1"))
                {
                    GlobalValues.MoneyApplyMailFlag = true;
                    // The mail address is read only when MoneyApplyMailFlag is "1". An empty
                    // address keeps the earlier value.
                    string str7 = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyMailAddress", GlobalValues.SystemSetConfig);
                    if (!string.IsNullOrEmpty(str7))
                    {
                        GlobalValues.MoneyApplyMailAddress = str7;
                    }
                }
                GlobalValues.FrontServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerFile, false);
                GlobalValues.FrontServerInnerConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerInnerFile, false);
                GlobalValues.frontCTPkey = GlobalFunctions.getIniFileContent(GlobalValues.frontServerSetInnerKey, false);
                GlobalValues.MarketServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerFile, false);
                GlobalValues.MarketServerFuturesConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerFuturesFile, false);
                GlobalValues.HistoryServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.HistoryServerFile, false);
                GlobalValues.strategyConfig = GlobalFunctions.getIniFileContent(GlobalValues.StrategyServerFile, false);
                GlobalValues.allConfig = GlobalFunctions.getIniFileContent(GlobalValues.AllServerFile, false);
                GlobalValues.FrontServerStockCNConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerStockCNFile, false);
                GlobalValues.MarketServerStockCNConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerStockCNFile, false);
                GlobalValues.FrontServerNewsStockHKConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerNewsStockHKFile, false);
                GlobalValues.SelfSystemSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.SelfSystemSetFile, false);
                // The language saved in the user's own settings wins. Otherwise the OS installed
                // UI culture name is used, for example "zh-CN".
                string str8 = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                if (!str8.IsNull())
                {
                    GlobalValues.currentLanguage = str8;
                }
                else
                {
                    GlobalValues.currentLanguage = CultureInfo.InstalledUICulture.Name;
                }
                // The default font is set after currentLanguage is decided.
                ZDFontConfig.SetDefaultFont();
                GlobalValues.FrontServerSpotConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerSpotFile, false);
                GlobalFunctions.logOperation("个性化设置文件存放目录：" + GlobalFunctions.getSelfConfigDirectory());
                GlobalValues.LastContractUpdateDay = GlobalFunctions.getIniValueFromDic("ServerSet", "LastContractUpdateDay", GlobalValues.LocalDataSetConfig);
                GlobalValues.CurrentLoginDay = GlobalFunctions.getCurrentDate("yyyyMMdd");
                if (GlobalFunctions.getIniValueFromDic("TradeFlag", "InnerTradeFlag", GlobalValues.SystemSetConfig) == "1")
                {
                    GlobalValues.InnerTradeFlag = true;
                }
                // The user's own copy is tried first, through GetConfigFileOrDefaultFile. If that
                // gives null, the system file is loaded instead and copied over the user path,
                // with overwrite set to true.
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.SelfDrabetorGeFile));
                if (GlobalValues.DrabetorGe == null)
                {
                    GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SystemDrabetorGeFile);
                    if (!string.IsNullOrEmpty(GlobalValues.SelfDrabetorGeFile))
                    {
                        File.Copy(GlobalValues.SystemDrabetorGeFile, GlobalValues.SelfDrabetorGeFile, true);
                    }
                }
                GlobalValues.selectedStyle = GlobalValues.DrabetorGe.drabetorGe_Style;
                GlobalFunctions.createSetting("style.ini");
                // Trade times and the keyboard map are set up last. Any exception thrown earlier
                // in this method skips both of them.
                this.initTradeTime();
                initKeybordMap();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// This builds main.strategyServerObj from strategyConfig. It uses the "server" section, or
        /// the "ServerTest" section when IsMoNiFlag is set.
        /// </summary>
        public void initServerObjStrategy()
        {
            try
            {
                string iP = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    iP = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    iP = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);
                }
                // The port string is turned into a number by GlobalFunctions.PaseInt before the
                // object is built.
                main.strategyServerObj = new StrategyServerObj(iP, GlobalFunctions.PaseInt(port), main, false, true, "StrategyServer");

            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }

        }

        /// <summary>
        /// This uses the same choice of "server" or "ServerTest" section, but reads it from
        /// allConfig. An existing main.allServerObj is disposed before a new one replaces it.
        /// </summary>
        public void initServerObjFuZai()
        {
            try
            {
                string iP = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    iP = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.allConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.allConfig);
                }
                else
                {
                    iP = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.allConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.allConfig);
                }
                if (main.allServerObj != null)
                {
                    try
                    {
                        main.allServerObj.dispose();
                        // The pause gives the old connection 500 ms after dispose before the new
                        // object is created.
                        Thread.Sleep(500);
                    }
                    catch (Exception exception)
                    {
                        // A failed dispose is only logged, and the new connection object is still
                        // created.
                        GlobalFunctions.logOperation("关闭负载平衡服务器连接出错：" + exception.ToString());
                    }
                }
                // Unlike the strategy object, this one takes the port as the raw string.
                main.allServerObj = new AllServerObj(iP, port, main, false, true, "AllServer");
                // Both reconnect step values are set to the same 1000.
                main.allServerObj.reconnectStepTime = 1000;
                main.allServerObj.reconnectStepLongTime = 1000;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }

}
