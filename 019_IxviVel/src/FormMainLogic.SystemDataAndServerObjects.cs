/*
 * Loads the client's startup settings from a set of INI files into GlobalValues, then builds the
 * connection objects for each remote server and stores them on main. initSystemData must run
 * first, because the server builders read the dictionaries it fills. It also sets IsMoNiFlag,
 * which the strategy, msg, option and FuZai builders use to choose between their "server" and
 * "ServerTest" sections. initServerObj starts the front, market, history and msg connections in a
 * fixed order; the strategy and FuZai builders are called separately. Each public method catches
 * and logs its own exceptions, so a failure ends only the rest of that method.
 */
using BaseLib;
using CommonClassLib;
using StockCNLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxviVel
{
   public partial class FormMainLogic
    {
       /// <summary>
       /// Reads SystemSetConfig, SystemSetDefaultConfig and CompanyConfig without loading them, so
       /// those dictionaries must already be filled. CanUseNetCashInFlag, CanUpdateVersionFlag,
       /// MoneyApplyFlag, MoneyApplyMailFlag and InnerTradeFlag are only ever set to true here, so
       /// their prior value stands when a key is absent or not "1". CanUseServerVersionStrategy,
       /// CanUseOnlineBusiness and CanUseMoneyInOut are assigned outright, so any value other than
       /// "1" turns them false.
       /// </summary>
       public void initSystemData()
       {
           try
           {
               // When neither contract list file exists, the local data set file is removed before
               // it is read, so its saved LastContractUpdateDay and other settings are dropped.
               // File.Delete does not throw when the file is already absent.
               if (!File.Exists(GlobalValues.ContractListFileFutures) && !File.Exists(GlobalValues.ContractListFileStockHK))
               {
                   File.Delete(GlobalValues.LocalDataSetFile);
               }
               GlobalValues.LocalDataSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.LocalDataSetFile);
               GlobalValues.VersionNo = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);

               // TradeType keeps its existing default unless the key holds a non-empty value.
               string CurrTradeType = GlobalFunctions.getIniValueFromDic("TradeFlag", "TradeType", GlobalValues.SystemSetConfig);
               if (!string.IsNullOrEmpty(CurrTradeType))
               {
                   GlobalValues.TradeType = CurrTradeType;
               }

               initHistoryLoginedUser();

               if (GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseNetCashInFlag", GlobalValues.SystemSetConfig) == "1")
               {
                   GlobalValues.CanUseNetCashInFlag = true;
               }

               GlobalValues.CanUseServerVersionStrategy = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseServerVersionStrategy", GlobalValues.SystemSetConfig) == "1";
               // These two flags come from SystemSetDefaultConfig, while the neighbouring
               // TradeFlag keys come from SystemSetConfig.
               GlobalValues.CanUseOnlineBusiness = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseOnlineBusiness", GlobalValues.SystemSetDefaultConfig) == "1";
               GlobalValues.CanUseMoneyInOut = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUseMoneyInOut", GlobalValues.SystemSetDefaultConfig) == "1";
               GlobalValues.TradeDeptPhone = GlobalFunctions.getIniValueFromDic("CompanyInfo", "TradeDeptPhone", GlobalValues.CompanyConfig);
               GlobalValues.CustomerServiceContact = GlobalFunctions.getIniValueFromDic("CompanyInfo", "CustomerServiceContact", GlobalValues.CompanyConfig);

               // An empty PackageTypeStockHK keeps the current package type.
               var StockHKPackageType = GlobalFunctions.getIniValueFromDic("TradeFlag", "PackageTypeStockHK", GlobalValues.SystemSetConfig);
               if (!string.IsNullOrEmpty(StockHKPackageType))
               {
                   GlobalValues.PackageTypeStockHK = StockHKPackageType;
               }


               string CanUpdateVersionFlag = GlobalFunctions.getIniValueFromDic("TradeFlag", "CanUpdateVersionFlag", GlobalValues.SystemSetConfig);
               if (!string.IsNullOrEmpty(CanUpdateVersionFlag) && CanUpdateVersionFlag == "1")
               {
                   GlobalValues.CanUpdateVersionFlag = true;
               }

               string CanApplyMoneyFlag = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyFlag", GlobalValues.SystemSetConfig);
               if (!string.IsNullOrEmpty(CanApplyMoneyFlag) && CanApplyMoneyFlag == "1")
               {
                   GlobalValues.MoneyApplyFlag = true;
               }

               // The mail address is read only when the mail flag is "1". An empty address keeps
               // the previous MoneyApplyMailAddress.
               string CanApplyMoneyMailFlag = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyMailFlag", GlobalValues.SystemSetConfig);
               if (!string.IsNullOrEmpty(CanApplyMoneyMailFlag) && CanApplyMoneyMailFlag == "1")
               {
                   GlobalValues.MoneyApplyMailFlag = true;

                   string MoneyApplyMailAddress = GlobalFunctions.getIniValueFromDic("TradeFlag", "MoneyApplyMailAddress", GlobalValues.SystemSetConfig);
                   if (!string.IsNullOrEmpty(MoneyApplyMailAddress))
                   {
                       GlobalValues.MoneyApplyMailAddress = MoneyApplyMailAddress;
                   }
               }


               // Each server file is loaded whole into its own dictionary. The initServerObj*
               // methods below pick sections such as "server", "ServerTest", "OptionServer" or
               // "MessageRemote*" out of these.
               GlobalValues.FrontServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerFile);
               GlobalValues.FrontServerInnerConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerInnerFile);
               GlobalValues.frontCTPkey = GlobalFunctions.getIniFileContent(GlobalValues.frontServerSetInnerKey);
               GlobalValues.MarketServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerFile);
               GlobalValues.MarketServerFuturesConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerFuturesFile);
               GlobalValues.HistoryServerConfig = GlobalFunctions.getIniFileContent(GlobalValues.HistoryServerFile);
               GlobalValues.msgConfig = GlobalFunctions.getIniFileContent(GlobalValues.MsgServerFile);
               GlobalValues.strategyConfig = GlobalFunctions.getIniFileContent(GlobalValues.StrategyServerFile);
               GlobalValues.allConfig = GlobalFunctions.getIniFileContent(GlobalValues.AllServerFile);

               //行情服务器文件
               GlobalValues.FrontServerStockCNConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerStockCNFile);
               GlobalValues.MarketServerStockCNConfig = GlobalFunctions.getIniFileContent(GlobalValues.MarketServerStockCNFile);

               GlobalValues.FrontServerNewsStockHKConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerNewsStockHKFile);

               GlobalValues.SelfSystemSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.SelfSystemSetFile);
               // The language from the personal settings file overrides currentLanguage only when
               // ZDExtensionMethods.IsNull returns false for it; otherwise the existing language
               // stays.
               string defaultLanguage = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
               if (false == ZDExtensionMethods.IsNull(defaultLanguage))
               {
                   GlobalValues.currentLanguage = defaultLanguage;
               }

               GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile);


               GlobalValues.FrontServerSpotConfig = GlobalFunctions.getIniFileContent(GlobalValues.FrontServerSpotFile);
               GlobalFunctions.logOperation("个性化设置文件存放目录：" + GlobalFunctions.getSelfConfigDirectory());

               // The stored day is copied into GlobalValues before the next two lines blank it and
               // rewrite LocalDataSetFile. Swapping that order would make LastContractUpdateDay
               // always empty. The file keeps an empty value until code elsewhere sets it again.
               GlobalValues.LastContractUpdateDay = GlobalFunctions.getIniValueFromDic("ServerSet", "LastContractUpdateDay", GlobalValues.LocalDataSetConfig);
               // An eight-digit date, year first, used alongside LastContractUpdateDay.
               GlobalValues.CurrentLoginDay = GlobalFunctions.getCurrentDate("yyyyMMdd");

               GlobalFunctions.updateDictionaryValue("ServerSet", "LastContractUpdateDay", "", GlobalValues.LocalDataSetConfig, true);
               GlobalFunctions.saveFileContent_UTF8(GlobalValues.LocalDataSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LocalDataSetConfig));

               if (GlobalFunctions.getIniValueFromDic("TradeFlag", "InnerTradeFlag", GlobalValues.SystemSetConfig) == "1")
               {
                   GlobalValues.InnerTradeFlag = true;
               }

               // "1" clears IsMoNiFlag, "2" sets it, and any other value, including empty, leaves
               // it unchanged. The flag must be settled here, before any server builder runs.
               string testType = GlobalFunctions.getIniValueFromDic("VersionType", "Type", GlobalValues.SystemSetConfig);
               if (testType == "1")
               {
                   GlobalValues.IsMoNiFlag = false;
               }
               else if (testType == "2")
               {
                   GlobalValues.IsMoNiFlag = true;
               }

               // The personal file, or the default that GetConfigFileOrDefaultFile returns for it,
               // is tried first. If that yields null, the system file is loaded and copied over
               // the personal path with overwrite on, so the next start finds a personal copy. The
               // copy runs whenever the personal path is non-empty, even if the system load also
               // returned null.
               GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.SelfDrabetorGeFile));
               if (GlobalValues.DrabetorGe == null)
               {
                   GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SystemDrabetorGeFile);
                   if (!string.IsNullOrEmpty(GlobalValues.SelfDrabetorGeFile))
                   {
                       File.Copy(GlobalValues.SystemDrabetorGeFile, GlobalValues.SelfDrabetorGeFile, true);
                   }
               }

               // DrabetorGe must be non-null here. If both loads return null, the exception is logged
               // and trade time, keyboard map and market level settings are not set up.
               GlobalValues.selectedStyle = GlobalValues.DrabetorGe.drabetorGe_Style;

               GlobalFunctions.createSetting("style.ini");

               initTradeTime();
               initKeybordMap();

               var rightMenuDict = GlobalFunctions.getIniFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\MarketRightConfig.ini");

               // UseTenMarketLevel is true only when display/useTenLevel in
               // MultiLevelMarketConfig.ini, under the config folder of the current directory, is
               // "1".
               var MarketMultiConfigDict = GlobalFunctions.getIniFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\MultiLevelMarketConfig.ini");
               GlobalValues.UseTenMarketLevel = GlobalFunctions.getIniValueFromDic("display", "useTenLevel", MarketMultiConfigDict) == "1";
           }
           catch (Exception error)
           {
               GlobalFunctions.logException(error);
           }
       }

        /// <summary>
        /// Builds the front object first, then the real-time markets, then history, then msg. The
        /// market builders run synchronously and may pause 500 ms each while replacing an old
        /// object. The history builders hand their work to a task and return at once, so this
        /// method can return before historyServerObj or historyServerObjStock is assigned. Every
        /// builder catches its own exceptions, so one failure does not skip the later ones.
        /// </summary>
        public void initServerObj()
        {
            try
            {
                this.initServerObjFront();//前置

                this.initServerObjMarketStock();//港股实时行情
                this.initServerObjMarketFuture();//期货实时行情
                this.initServerObjMarketFutureOption();//期权实时行情

                this.initServerObjHistoryFuture();//期货历史交易信息
                this.initServerObjHistoryStock();//港股历史交易信息

                this.initServerObjMsg();//消息推送服务器
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The address comes from strategyConfig, using "server" or, when IsMoNiFlag is set,
        /// "ServerTest". The port string is converted with PaseInt. strategyServerObj is assigned
        /// directly, with no dispose of an earlier object.
        /// </summary>
        public void initServerObjStrategy()
        {
            try
            {
                string ip = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    ip= GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);

                }
                main.strategyServerObj = new StrategyServerObj(ip, GlobalFunctions.PaseInt(port), main, false, true, "StrategyServer");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses the msgConfig section the same way as the strategy builder, but passes the port
        /// to MsgServerObj as a string.
        /// </summary>
        public void initServerObjMsg()
        {
            try
            {
                string ip = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.msgConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.msgConfig);
                }
                else
                {
                    ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.msgConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.msgConfig);

                }


                // The old connection is disposed, followed by a 500 ms sleep, before its
                // replacement is built. An error while disposing is logged and the new object is
                // still created.
                if (main.msgServerObj != null)
                {
                    try
                    {
                        main.msgServerObj.dispose();
                        System.Threading.Thread.Sleep(500);
                    }
                    catch (Exception error)
                    {
                        GlobalFunctions.logOperation("关闭消息连接出错：" + error.ToString());
                    }
                }

                main.msgServerObj = new MsgServerObj(ip, port, main, false, true, "MsgServer");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       /// <summary>
       /// Does nothing when HK stock access is off or an object already exists, so a second call
       /// never reconnects. The try only covers starting the task; exceptions thrown inside the
       /// lambda stay on the task and are not logged by this handler.
       /// </summary>
       public void initServerObjHistoryStock()
       {
           try
           {
               if (!GlobalValues.CanUseStockHKAMFlag)
               {
                   return;
               }

               if (main.historyServerObjStock != null)
               {
                   return;
               }

               Task.Factory.StartNew(() =>
               {
                   List<ServerInfo> serverList = new List<ServerInfo>();

                   // Every section whose name starts with MessageRemoteStock becomes a candidate,
                   // e.g. both MessageRemoteStock and MessageRemoteStock2.
                   foreach (var item in GlobalValues.HistoryServerConfig)
                   {
                       if (!item.Key.StartsWith("MessageRemoteStock"))
                       {
                           continue;
                       }
                       string remoteIP = GlobalFunctions.getIniValueFromDic(item.Key, "Ip", GlobalValues.HistoryServerConfig);
                       string remotePort = GlobalFunctions.getIniValueFromDic(item.Key, "Port", GlobalValues.HistoryServerConfig);

                       ServerInfo ser = new ServerInfo();
                       ser.IP = remoteIP;
                       ser.Port = remotePort;
                       serverList.Add(ser);
                   }

                   // When the speed test picks nothing, the plain MessageRemoteStock section is
                   // used directly.
                   var optimalServer = TestNetSpeed.SelectOptimalServerBaseCurrent(serverList, null);//按连接速度进行选择
                   if (optimalServer == null)
                   {
                       string remoteIP = GlobalFunctions.getIniValueFromDic("MessageRemoteStock", "Ip", GlobalValues.HistoryServerConfig);
                       string remotePort = GlobalFunctions.getIniValueFromDic("MessageRemoteStock", "Port", GlobalValues.HistoryServerConfig);

                       main.historyServerObjStock = new HistoryServerObj(remoteIP, remotePort, ServerType.HistoryServerStock, main, true, "HistoryServerStock");
                   }
                   else
                   {
                       main.historyServerObjStock = new HistoryServerObj(optimalServer.IP, optimalServer.Port, ServerType.HistoryServerStock, main, true, "HistoryServerStock");
                   }

                   // The stock flag is set before Connect, so the connection starts already marked
                   // as the stock history server.
                   main.historyServerObjStock.isStockServerFlag = true;
                   main.historyServerObjStock.Connect();
               });
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
       }

       /// <summary>
       /// The futures counterpart of the stock history builder: it is gated by CanUseFuturesOutFlag
       /// and returns early when historyServerObj exists. The selection and Connect run on a task.
       /// </summary>
       public void initServerObjHistoryFuture()
       {
           try
           {
               if (!GlobalValues.CanUseFuturesOutFlag)
               {
                   return;
               }

               if (main.historyServerObj != null)
               {
                   return;
               }

               Task.Factory.StartNew(() =>
               {
                   List<ServerInfo> serverList = new List<ServerInfo>();

                   foreach (var item in GlobalValues.HistoryServerConfig)
                   {
                       // A section qualifies only if it starts with MessageRemote and not
                       // MessageRemoteStock. MessageRemote and MessageRemote2 are candidates,
                       // while MessageRemoteStock1 is left to the stock builder. Without the
                       // second test, stock servers would enter the futures list.
                       if (!item.Key.StartsWith("MessageRemote") || item.Key.StartsWith("MessageRemoteStock"))
                       {
                           continue;
                       }
                       string remoteIP = GlobalFunctions.getIniValueFromDic(item.Key, "Ip", GlobalValues.HistoryServerConfig);
                       string remotePort = GlobalFunctions.getIniValueFromDic(item.Key, "Port", GlobalValues.HistoryServerConfig);

                       ServerInfo ser = new ServerInfo();
                       ser.IP = remoteIP;
                       ser.Port = remotePort;
                       serverList.Add(ser);
                   }

                   var optimalServer = TestNetSpeed.SelectOptimalServerBaseCurrent(serverList, null);//按连接速度进行选择
                   // When no candidate is chosen, the plain MessageRemote section is used.
                   if (optimalServer == null)
                   {
                       string remoteIP = GlobalFunctions.getIniValueFromDic("MessageRemote", "Ip", GlobalValues.HistoryServerConfig);
                       string remotePort = GlobalFunctions.getIniValueFromDic("MessageRemote", "Port", GlobalValues.HistoryServerConfig);

                       main.historyServerObj = new HistoryServerObj(remoteIP, remotePort, ServerType.HistoryServerFutures, main, true, "HistoryServerFuture");
                   }
                   else
                   {
                       main.historyServerObj = new HistoryServerObj(optimalServer.IP, optimalServer.Port, ServerType.HistoryServerFutures, main, true, "HistoryServerFuture");
                   }
                   main.historyServerObj.Connect();
               });
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
       }

        /// <summary>
        /// Acts only when futures are enabled and TradeFlag/OptionMarketFlag is "1".
        /// OptionMarketFlag is set true in that case and is never cleared here.
        /// </summary>
        public void initServerObjMarketFutureOption()
        {
            try
            {
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }

                if (GlobalFunctions.getIniValueFromDic("TradeFlag", "OptionMarketFlag", GlobalValues.SystemSetConfig) == "1")
                {
                    GlobalValues.OptionMarketFlag = true;

                    // OptionServer supplies the normal address, and OptionServerTest replaces it
                    // when IsMoNiFlag is set. Both are read from MarketServerFuturesConfig.
                    string remoteIP = GlobalFunctions.getIniValueFromDic("OptionServer", "IP", GlobalValues.MarketServerFuturesConfig);
                    string remotePort = GlobalFunctions.getIniValueFromDic("OptionServer", "PORT", GlobalValues.MarketServerFuturesConfig);

                    if (GlobalValues.IsMoNiFlag)
                    {
                        remoteIP = GlobalFunctions.getIniValueFromDic("OptionServerTest", "IP", GlobalValues.MarketServerFuturesConfig);
                        remotePort = GlobalFunctions.getIniValueFromDic("OptionServerTest", "PORT", GlobalValues.MarketServerFuturesConfig);
                    }

                    // Errors while disposing the old option object are ignored without logging,
                    // and the replacement is still built.
                    try
                    {
                        if (main.marketServerFuturesOptionObj != null)
                        {
                            main.marketServerFuturesOptionObj.dispose();
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    main.marketServerFuturesOptionObj = new MarketServerObj(remoteIP, remotePort, ServerType.MarketServerOption, main, false, true, false, "MarketServerFutureOption");
                    // These flags mark the object as the option market rather than the stock or
                    // plain futures market.
                    main.marketServerFuturesOptionObj.isStockMarketServer = false;
                    main.marketServerFuturesOptionObj.isOptionMarketServer = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       /// <summary>
       /// currMarketServerFutures must be "host:port". A value with no colon, or with more than
       /// one, splits into a length other than 2, and the method returns without touching the
       /// existing object.
       /// </summary>
       public void initServerObjMarketFuture()
       {
           try
           {
               if (!GlobalValues.CanUseFuturesOutFlag)
               {
                   return;
               }

               string[] currServerArray = GlobalValues.currMarketServerFutures.Split(':');
               if (currServerArray.Length != 2)
               {
                   return;
               }
               try
               {
                   if (main.marketServerFuturesObj != null)
                   {
                       // The dispose and the 500 ms pause run while holding a lock on the old
                       // instance, so other code locking that same instance waits until it is
                       // closed. The new object is a different instance and is not covered by this
                       // lock.
                       lock (main.marketServerFuturesObj)
                       {
                           main.marketServerFuturesObj.dispose();
                           System.Threading.Thread.Sleep(500);
                       }
                   }
               }
               catch (Exception)
               {
               }
               // needFreshMarketFlag is passed through unchanged from this form. Both server-type
               // flags are cleared after construction.
               main.marketServerFuturesObj = new MarketServerObj(currServerArray[0], currServerArray[1], ServerType.MarketServerFutures, main, false, false, needFreshMarketFlag, "MarketServerFuture");
               main.marketServerFuturesObj.isStockMarketServer = false;
               main.marketServerFuturesObj.isOptionMarketServer = false;
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
       }

       /// <summary>
       /// Same split, dispose and replace pattern as the futures market builder, but gated by
       /// CanUseStockHKAMFlag and reading currMarketServer. isStockMarketServer and
       /// isOptionMarketServer are not set after construction.
       /// </summary>
       public void initServerObjMarketStock()
       {
           try
           {
               if (!GlobalValues.CanUseStockHKAMFlag)//港股停止服务，不再链接
               {
                   return;
               }

               string[] currServerArray = GlobalValues.currMarketServer.Split(':');
               if (currServerArray.Length != 2)
               {
                   return;
               }

               try
               {
                   if (main.marketServerObj != null)
                   {
                       lock (main.marketServerObj)
                       {
                           main.marketServerObj.dispose();
                           System.Threading.Thread.Sleep(500);
                       }
                   }
               }
               catch (Exception)
               {
               }

                   main.marketServerObj = new MarketServerObj(currServerArray[0], currServerArray[1], ServerType.MarketServerStock, main, false, false, needFreshMarketFlag, "MarketServerStock");
               
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
       }

        /// <summary>
        /// Builds allServerObj from allConfig. It uses the same server/ServerTest choice and the
        /// same dispose-then-wait replacement as the msg builder, and logs any error from closing
        /// the old connection.
        /// </summary>
        public void initServerObjFuZai()
        {
            try
            {
                string ip = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.allConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.allConfig);
                }
                else
                {
                    ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.allConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.allConfig);

                }


                if (main.allServerObj != null)
                {
                    try
                    {
                        main.allServerObj.dispose();
                        System.Threading.Thread.Sleep(500);
                    }
                    catch (Exception error)
                    {
                        GlobalFunctions.logOperation("关闭负载平衡服务器连接出错：" + error.ToString());
                    }
                }

                main.allServerObj = new AllServerObj(ip, port, main, false, true, "AllServer");

                // Both reconnect intervals are set to 1000 once the object exists, replacing
                // whatever the constructor set.
                main.allServerObj.reconnectStepTime = 1000;
                main.allServerObj.reconnectStepLongTime = 1000;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       /// <summary>
       /// currFrontServer must be "host:port", or the method returns before any message is shown.
       /// The port goes through PaseInt, and no earlier frontServerObj is disposed here.
       /// </summary>
       public void initServerObjFront()
       {
           try
           {
               string[] currServerArray = GlobalValues.currFrontServer.Split(':');

               if (currServerArray.Length != 2)
               {
                   return;
               }

               // Each login form that exists shows the FormLogin_Connect text before the front
               // object is created, so the message appears even if construction then throws.
               if (main.login != null)
               {
                   main.login.showSuccessMsg(GlobalFunctions.getTxtByKey("FormLogin_Connect", null));
               }
               if (main.loginDirect != null)
               {
                   main.loginDirect.showSuccessMsg(GlobalFunctions.getTxtByKey("FormLogin_Connect", null));
               }

               main.frontServerObj = new FrontServerObj(currServerArray[0], GlobalFunctions.PaseInt(currServerArray[1]), main, false, true, "FrontServerObj");
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
       }
   }
}
