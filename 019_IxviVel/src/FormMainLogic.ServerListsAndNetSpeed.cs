/*
 * Runs the main form's housekeeping and pre-login server work: idle locking, the next-day
 * settlement window, log pruning, the single-instance check and loading saved login history.
 * Trade, stock-market and futures-market server lists are rebuilt from downloaded lists or, for
 * market servers, from numbered config sections. Each list is then probed on a BackgroundWorker
 * that writes speed and ping text into its entries. doInitSelectedServer drives login preparation.
 * With no saved front server it starts the front-server test, whose completed handler clears the
 * login data, loads local files in the background and then unlocks server selection; with a saved
 * server it does those steps at once. The flags isFirstLoginFlag, frontServerSelected and
 * canSelectServer tie the workers' results to the login form.
 */
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZDExtensionMethods = BaseLib.ZDExtensionMethods;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// 锁定终端
        /// </summary>
        private void LockSystemHandle()
        {
            try
            {
                // Idle limit in minutes. The default of 120 stays in force when auto-lock is off
                // or its minute setting is missing or not positive, so the terminal still locks
                // after two idle hours.
                int timeout = 120;
                if (GlobalValues.ParameterConfig.Common.IsNeedAutoLock &&
                    !GlobalValues.ParameterConfig.Common.AutoLockMinutes.IsNull() &&
                    GlobalValues.ParameterConfig.Common.AutoLockMinutes.Int() > 0)
                {
                    timeout = GlobalValues.ParameterConfig.Common.AutoLockMinutes.Int();
                }
                // The limit is turned into milliseconds before the comparison; with
                // AutoLockMinutes at 5 the terminal locks after 300000 ms without input.
                if (GlobalFunctions.GetLastInputTime() > timeout * 60 * 1000)
                {
                    // Counts accounts in any state other than UnLogin. With no account logged in
                    // the method returns and nothing is locked, however long the idle time.
                    int tradeAccountCount = AccountManager.AccountDataInfoDic.Values.Count(x => x.LoginState != AccountState.UnLogin);
                    if (tradeAccountCount == 0)    //无登录账户
                    {
                        return;
                    }
                    // LockSystem is marshalled onto the main form's thread with Invoke from a
                    // separate task, so this method returns without waiting for the lock.
                    Task tp = new Task(delegate ()
                     {
                         main.Invoke(new Action(() => {
                             main.LockSystem();
                         }));
                     });
                    tp.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 套利结算通知

        // 显示次日结算价信息
        public void showSettleMsgWin(List<string> settleInfoLis)
        {
            try
            {
                // A window from an earlier call is closed and detached from the main form first,
                // so settleWin never points at more than the newest window.
                if (settleWin != null)
                {
                    settleWin.Close();
                    if (main.Controls.Contains(settleWin))
                    {
                        main.Controls.Remove(settleWin);
                    }
                }
                // An empty list only closes the old window; settleInfoDisplayedFlag is set only
                // when there is something to show.
                if (settleInfoLis.Count > 0)//有次日结算信息
                {
                    settleInfoDisplayedFlag = true;
                    settleWin = new FormFuturesInnerSettleWin(settleInfoLis);
                    // ShowDialog is modal, so this call blocks until the user closes the window.
                    settleWin.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion 套利结算通知
        #region 服务器列表信息
        /// <summary>
        /// Setting the same value does nothing. A change is stored in CanSelectServer, and then, on
        /// the main form's thread, the login form reruns its server setup and receives the new
        /// value. A setter called from a worker thread waits in Invoke until that is done.
        /// </summary>
        public bool canSelectServer
        {
            set
            {
                if (CanSelectServer != value)
                {
                    CanSelectServer = value;
                    main.Invoke(new Action(() =>
                    {
                        main.loginDirect.doInitSelectedServer();
                        main.loginDirect.canSelectServer = CanSelectServer;
                    }));
                }
            }
            get
            {
                return CanSelectServer;
            }
        }

        /// <summary>
        /// Probes every trade (front) server on a BackgroundWorker and writes the results straight
        /// into the shared ServerInfo objects. When the loop ends,
        /// LoginWorkerFrontServer_RunWorkerCompleted continues the login setup.
        /// </summary>
        private void beginTestSpeedFrontServer()
        {
            try
            {
                // Old results are blanked before the worker starts, so a list shown during the
                // test holds no figures from an earlier run.
                foreach (var serverInfo in GlobalValues.frontServerList)
                {
                    serverInfo.netSpeed = "";
                    serverInfo.netPingValue = "";
                }
                loginWorkerFrontServer = new BackgroundWorker();
                loginWorkerFrontServer.WorkerSupportsCancellation = true;
                loginWorkerFrontServer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoginWorkerFrontServer_RunWorkerCompleted);
                loginWorkerFrontServer.DoWork += new DoWorkEventHandler((obj, args) =>
                {
                    // Servers are probed one at a time in list order, so the test lasts about as
                    // long as all probes together.
                    foreach (var serverInfo in GlobalValues.frontServerList)
                    {
                        // Index 0 of the result is parsed into netSpeedReal and formatted by
                        // getNetSpeed for display. An empty index 1 is replaced by the localised
                        // text Common_ServerNetStatus_5.
                        var pingResult = TestNetSpeed.Test(serverInfo.IP);
                        serverInfo.netSpeedReal = pingResult[0].PaseDecimal();
                        serverInfo.netSpeed = GlobalFunctions.getNetSpeed(serverInfo.netSpeedReal);
                        serverInfo.netPingValue = (pingResult[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : pingResult[1]);
                    }
                    loginWorkerFrontServer.CancelAsync();
                    // On a first login the front-server test alone unlocks server selection:
                    // the completed handler does it once the login data is reset.
                    if (isFirstLoginFlag)
                    {
                        frontServerSelected = true;
                    }
                });
                // Returns at once while the probes run on a pool thread, so netSpeed values are
                // not yet filled when this method returns.
                loginWorkerFrontServer.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads local reference files on a background task and returns before they are read.
        /// ContractDataFutureLoaded and ContractDataStockLoaded become true only when their group
        /// has been loaded.
        /// </summary>
        public void loadLocalData()
        {
            try
            {
                Task tp = new Task(delegate ()
                 {
                     // Falls back to today's date as yyyyMMdd only when no trade date is set yet.
                     if (GlobalValues.TradeDateTime.tradeDate == null)
                         GlobalValues.TradeDateTime.tradeDate = DateTime.Now.AddDays(0).ToString("yyyyMMdd");
                     if (GlobalValues.CanUseFuturesOutFlag)
                     {
                         BusinessFunction.loadLocalFuturePlateDataList();
                         BusinessFunction.loadLocalFutureExchangeDataList();
                         GlobalFunctions.loadLocalContractDataFutures(GlobalValues.ContractListFileFutures);
                         // Inner futures contracts are loaded only once at least one exchange is
                         // loaded, and InnerTradeFlag picks between the two inner contract files.
                         // The futures loaded flag is set even when no exchange loaded.
                         if (GlobalValues.ExchangeList.Count > 0)
                         {
                             if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                             {
                                 GlobalFunctions.loadInnerContractData(GlobalValues.ContractListFileCTPFuturesCN);
                             }
                             else if (GlobalValues.CanUseFuturesInnerFlag && GlobalValues.InnerTradeFlag)
                                 GlobalFunctions.loadLocalContractDataFuturesInner(GlobalValues.ContractListFileFuturesInner);
                         }
                         GlobalValues.ContractDataFutureLoaded = true;
                     }
                     // Stock reference data loads when either the HK/AM or the CN stock permission
                     // is on; both cases read the same HK contract file.
                     if (GlobalValues.CanUseStockHKAMFlag || GlobalValues.CanUseStockCNFlag)
                     {
                         BusinessFunction.loadLocalStockBrokerDataList();
                         BusinessFunction.loadLocalStockPlateDataList();
                         BusinessFunction.loadLocalStockUptickDataList();
                         BusinessFunction.loadLocalStockExchangeDataList();
                         GlobalFunctions.loadLocalContractDataStockHK(GlobalValues.ContractListFileStockHK);
                         GlobalValues.ContractDataStockLoaded = true;
                     }
                 });
                // Exceptions thrown inside the task do not reach the catch below, which covers
                // only creating and starting it.
                tp.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 交易服务器选测完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginWorkerFrontServer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs after the front-server speed test finishes. It completes the same steps
            // the saved-server path of doInitSelectedServer takes directly: clear the login data,
            // load local files and push the flags. Selection is unlocked last, as it starts the
            // login: data cleared after that would be the login's own.
            main.loginDirect.clearData();
            loadLocalData();
            // Passes the value as it stands before unlocking. The setter call on the next line
            // then changes it to true, which reruns the login form's server setup and hands it
            // true on the main form's thread.
            main.loginDirect.canSelectServer = canSelectServer;
            main.loginDirect.isFirstLoginFlag = isFirstLoginFlag;
            canSelectServer = true;
        }

        /// <summary>
        /// Probes stock-market servers on a BackgroundWorker with no completed handler. The servers
        /// are pinged only when CanUseStockHKAMFlag is on; otherwise the entries keep the blank
        /// values set first.
        /// </summary>
        private void beginTestSpeedMarketServerStock()
        {
            try
            {
                foreach (var serverInfo in GlobalValues.marketServerList)
                {
                    serverInfo.netSpeed = "";
                    serverInfo.netPingValue = "";
                }
                loginWorkerMarketServerStock = new BackgroundWorker();

                loginWorkerMarketServerStock.WorkerSupportsCancellation = true;
                loginWorkerMarketServerStock.DoWork += new DoWorkEventHandler((obj, args) =>
                {
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        foreach (var serverInfo in GlobalValues.marketServerList)
                        {
                            var pingResult = TestNetSpeed.Test(serverInfo.IP);
                            serverInfo.netSpeedReal = pingResult[0].PaseDecimal();
                            serverInfo.netSpeed = GlobalFunctions.getNetSpeed(serverInfo.netSpeedReal);
                            serverInfo.netPingValue = (pingResult[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : pingResult[1]);
                        }
                    }
                    loginWorkerMarketServerStock.CancelAsync();
                    // On a first login, selection unlocks here only if the front-server test has
                    // already set frontServerSelected; otherwise the front-server completed
                    // handler unlocks it. The setter ignores a repeated true, so a second unlock
                    // from the other path changes nothing.
                    if (isFirstLoginFlag)
                    {
                        marketServerStockSelected = true;
                        //交易服选测完成就可以操作了
                        if (frontServerSelected)
                        {
                            canSelectServer = true;
                        }
                    }
                });
                loginWorkerMarketServerStock.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Works like the stock-market test, but for the futures market servers and gated by
        /// CanUseFuturesOutFlag.
        /// </summary>
        private void beginTestSpeedMarketServerFutures()
        {
            try
            {
                foreach (var serverInfo in GlobalValues.marketServerFuturesList)
                {
                    serverInfo.netSpeed = "";
                    serverInfo.netPingValue = "";
                }
                loginWorkerMarketServerFutures = new BackgroundWorker();
                loginWorkerMarketServerFutures.WorkerSupportsCancellation = true;
                loginWorkerMarketServerFutures.DoWork += new DoWorkEventHandler((obj, args) =>
                {
                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        foreach (var serverInfo in GlobalValues.marketServerFuturesList)
                        {
                            var pingResult = TestNetSpeed.Test(serverInfo.IP);
                            serverInfo.netSpeedReal = pingResult[0].PaseDecimal();
                            serverInfo.netSpeed = GlobalFunctions.getNetSpeed(serverInfo.netSpeedReal);
                            serverInfo.netPingValue = (pingResult[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : pingResult[1]);
                        }
                    }
                    loginWorkerMarketServerFutures.CancelAsync();
                    // Each market worker sets only its own Selected flag, and neither waits for
                    // the other before unlocking selection.
                    if (isFirstLoginFlag)
                    {
                        marketServerFuturesSelected = true;
                        //交易服选测完成就可以操作了
                        if (frontServerSelected)
                        {
                            canSelectServer = true;
                        }
                    }
                });
                loginWorkerMarketServerFutures.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds frontServerList from the downloaded front trade server list, copying address,
        /// names, connection count and status into new ServerInfo objects. Entries whose IP IsNull
        /// reports are skipped, so the result can be shorter than the source or empty.
        /// </summary>
        private void InitFrontServerList()
        {
            try
            {
                // The list is cleared first, so an exception part-way leaves only the entries
                // added before it.
                GlobalValues.frontServerList.Clear();
                string ip = "", port = "";
                string n_c = "", n_t = "", n_e = "";
                int i = 0;
                bool isMoNi = GlobalValues.IsMoNiFlag;
                if (GlobalValues.frontTradeServerList.Count > 0)
                {
                    for (int k = 0; k < GlobalValues.frontTradeServerList.Count; k++)
                    {
                        ++i;
                        var serverInfo = GlobalValues.frontTradeServerList[k];
                        ip = serverInfo.serverIp;
                        port = serverInfo.serverPort;
                        n_c = serverInfo.serverNameCN;
                        n_t = serverInfo.serverNameTW;
                        n_e = serverInfo.serverNameEN;
                        if (!ip.IsNull())
                        {
                            ServerInfo newServer = new ServerInfo();
                            newServer.IP = ip;
                            newServer.Port = port;
                            // Names are appended to the new object's own values rather than
                            // assigned.
                            newServer.Name_zh_CN += n_c;
                            newServer.Name_zh_TW += n_t;
                            newServer.Name_en_US += n_e;
                            newServer.connectedCount = serverInfo.connectedCount;
                            newServer.status = serverInfo.status;
                            GlobalValues.frontServerList.Add(newServer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Builds marketServerFuturesList from the downloaded futures market list when that list
        /// has entries, otherwise from the numbered sections of MarketServerFuturesConfig.
        /// </summary>
        public void InitMarketServerFuturesList()
        {
            try
            {
                GlobalValues.marketServerFuturesList.Clear();
                string ip = "", port = "";
                string n_c = "", n_t = "", n_e = "";
                int i = 0;
                string strZuheName = "";
                bool isMoNi = GlobalValues.IsMoNiFlag;
                // Simulated mode (IsMoNiFlag) chooses the moni_server section prefix and live mode
                // chooses shipan_server. Only the config fallback uses the prefix.
                if (!isMoNi) strZuheName = "shipan_server";
                else strZuheName = "moni_server";
                if (GlobalValues.marketFuturesServerList.Count > 0)
                {
                    for (int k = 0; k < GlobalValues.marketFuturesServerList.Count; k++)
                    {
                        ++i;
                        var serverInfo = GlobalValues.marketFuturesServerList[k];
                        ip = serverInfo.serverIp;
                        port = serverInfo.serverPort;
                        n_c = serverInfo.serverNameCN;
                        n_t = serverInfo.serverNameTW;
                        n_e = serverInfo.serverNameEN;
                        if (!ip.IsNull())
                        {
                            ServerInfo newServer = new ServerInfo();
                            newServer.IP = ip;
                            newServer.Port = port;
                            newServer.Name_zh_CN += n_c;
                            newServer.Name_zh_TW += n_t;
                            newServer.Name_en_US += n_e;
                            newServer.connectedCount = serverInfo.connectedCount;
                            newServer.status = serverInfo.status;
                            GlobalValues.marketServerFuturesList.Add(newServer);
                        }
                    }
                }
                else
                {
                    // Sections are looked up as the prefix plus a number counted from 1:
                    // shipan_server1, shipan_server2 and so on. The loop runs at most once per
                    // config entry and stops at the first section without an IP. With sections 1
                    // and 2 present and 3 missing, only two servers are added, even if a section 4
                    // exists.
                    for (int k = 0; k < GlobalValues.MarketServerFuturesConfig.Count; k++)
                    {
                        ++i;
                        ip = GlobalFunctions.getIniValueFromDic(strZuheName + i, "IP", GlobalValues.MarketServerFuturesConfig);
                        port = GlobalFunctions.getIniValueFromDic(strZuheName + i, "PORT", GlobalValues.MarketServerFuturesConfig);
                        n_c = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_zh-CN", GlobalValues.MarketServerFuturesConfig);
                        n_t = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_zh-TW", GlobalValues.MarketServerFuturesConfig);
                        n_e = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_en-US", GlobalValues.MarketServerFuturesConfig);
                        if (ip.IsNull()) break;
                        // Servers from the config carry no connection count or status, unlike
                        // those copied from the downloaded list.
                        ServerInfo newmarkerServer = new ServerInfo();
                        newmarkerServer.IP = ip;
                        newmarkerServer.Port = port;
                        newmarkerServer.Name_zh_CN += n_c;
                        newmarkerServer.Name_zh_TW += n_t;
                        newmarkerServer.Name_en_US += n_e;
                        GlobalValues.marketServerFuturesList.Add(newmarkerServer);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// The stock-market counterpart of InitMarketServerFuturesList. It is built the same way
        /// from marketStockServerList or, when that list is empty, from MarketServerConfig.
        /// </summary>
        public void InitMarketServerList()
        {
            try
            {
                GlobalValues.marketServerList.Clear();
                string ip = "", port = "";
                string n_c = "", n_t = "", n_e = "";
                int i = 0;
                string strZuheName = "";
                bool isMoNi = GlobalValues.IsMoNiFlag;
                if (!isMoNi) strZuheName = "shipan_server";
                else strZuheName = "moni_server";
                if (GlobalValues.marketStockServerList.Count > 0)
                {
                    for (int k = 0; k < GlobalValues.marketStockServerList.Count; k++)
                    {
                        ++i;
                        var serverInfo = GlobalValues.marketStockServerList[k];
                        ip = serverInfo.serverIp;
                        port = serverInfo.serverPort;
                        n_c = serverInfo.serverNameCN;
                        n_t = serverInfo.serverNameTW;
                        n_e = serverInfo.serverNameEN;
                        if (!ip.IsNull())
                        {
                            ServerInfo newServer = new ServerInfo();
                            newServer.IP = ip;
                            newServer.Port = port;
                            newServer.Name_zh_CN += n_c;
                            newServer.Name_zh_TW += n_t;
                            newServer.Name_en_US += n_e;
                            newServer.connectedCount = serverInfo.connectedCount;
                            newServer.status = serverInfo.status;
                            GlobalValues.marketServerList.Add(newServer);
                        }
                    }
                }
                else
                {
                    // Numbering and the early stop work as in the futures list: the first section
                    // without an IP ends the loop.
                    for (int k = 0; k < GlobalValues.MarketServerConfig.Count; k++)
                    {
                        ++i;
                        ip = GlobalFunctions.getIniValueFromDic(strZuheName + i, "IP", GlobalValues.MarketServerConfig);
                        port = GlobalFunctions.getIniValueFromDic(strZuheName + i, "PORT", GlobalValues.MarketServerConfig);
                        n_c = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_zh-CN", GlobalValues.MarketServerConfig);
                        n_t = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_zh-TW", GlobalValues.MarketServerConfig);
                        n_e = GlobalFunctions.getIniValueFromDic(strZuheName + i, "NAME_en-US", GlobalValues.MarketServerConfig);
                        if (ip.IsNull()) break;
                        ServerInfo newmarkerServer = new ServerInfo();
                        newmarkerServer.IP = ip;
                        newmarkerServer.Port = port;
                        newmarkerServer.Name_zh_CN += n_c;
                        newmarkerServer.Name_zh_TW += n_t;
                        newmarkerServer.Name_en_US += n_e;
                        GlobalValues.marketServerList.Add(newmarkerServer);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 初始化选最优服务器
        /// </summary>
        public void doInitSelectedServer()
        {
            try
            {
                // ServerManager picks a server first. The lists below are built only once
                // IsServerInfoLoadedFlag is set; otherwise nothing more happens.
                ServerManager.SelectOptimalServer();
                if (GlobalValues.IsServerInfoLoadedFlag)
                {
                    InitFrontServerList();
                    // An empty front list is reported as info type 1241 to the login form, with
                    // main.login preferred when both forms exist. Server selection is not unlocked
                    // in this case.
                    if (GlobalValues.frontServerList.Count == 0)     //主引擎服务器列表为空，退出
                    {
                        var info = new InfoData() { InfoType = 1241, Info = "" };
                        if (main.login != null)
                        {
                            main.login.SendInfoToFrom(info);
                        }
                        else if (main.loginDirect != null)
                        {
                            main.loginDirect.SendInfoToFrom(info);
                        }
                    }
                    else
                    {
                        // A saved FrontServer value in the user's own settings makes this a repeat
                        // login; an empty value makes it a first login, which needs the speed
                        // test.
                        var serverName = GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServer", GlobalValues.SelfSystemSetConfig);
                        // Invoke waits until the login form has cleared its message and filled its
                        // front server list, and only then does either branch below run.
                        main.Invoke(new Action(() =>
                        {
                            main.loginDirect.showSuccessMsg("");
                            main.loginDirect.InitFrontServerList();
                        }));
                        if (serverName.IsNull())
                        {
                            isFirstLoginFlag = true;
                            // This call is asynchronous: the worker's completed handler does the
                            // clearing, loading and unlocking that the else branch does directly.
                            beginTestSpeedFrontServer();
                        }
                        else
                        {
                            isFirstLoginFlag = false;
                            main.loginDirect.clearData();
                            loadLocalData();
                            main.loginDirect.canSelectServer = canSelectServer;
                            main.loginDirect.isFirstLoginFlag = isFirstLoginFlag;
                            canSelectServer = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 服务器列表信息

        /// <summary>
        /// 删除过期日志文件
        /// </summary>
        public void DeleteLogFiles()
        {
            try
            {
                // Prunes dated subfolders under log and socketlog in the current directory. A
                // folder is deleted with its contents when its name has eight characters, starts
                // with 20 and sorts before the date ten days ago written as yyyyMMdd. That format
                // sorts like the date itself, so older folders sort lower, and a folder named for
                // exactly ten days ago compares equal and is kept.
                string logPath = GlobalFunctions.getCurrentDirectory() + @"\log\";
                if (System.IO.Directory.Exists(logPath))
                {
                    var dir = new DirectoryInfo(logPath);
                    var dirLst = dir.GetDirectories();
                    string timeStr = DateTime.Now.AddDays(-10).ToString("yyyyMMdd");
                    foreach (DirectoryInfo d in dirLst)
                    {
                        if (d.Name.Length == 8 && d.Name.StartsWith("20") && d.Name.CompareTo(timeStr) < 0)
                        {
                            // A failed delete jumps to the catch and ends the whole pass, so later
                            // folders and the socketlog folder are left in place.
                            d.Delete(true);
                        }
                    }
                }
                // Socket logs are pruned with the same rule and the same ten-day cutoff.
                logPath = GlobalFunctions.getCurrentDirectory() + @"\socketlog\";
                if (System.IO.Directory.Exists(logPath))
                {
                    var dir = new DirectoryInfo(logPath);
                    var dirLst = dir.GetDirectories();
                    string timeStr = DateTime.Now.AddDays(-10).ToString("yyyyMMdd");
                    foreach (DirectoryInfo d in dirLst)
                    {
                        if (d.Name.Length == 8 && d.Name.StartsWith("20") && d.Name.CompareTo(timeStr) < 0)
                        {
                            d.Delete(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 判断程序是否已经启动。
        /// </summary>
        public bool isMultRunCheck()
        {
            try
            {
                string name = GlobalValues.mainExeName;
                // The current process's name replaces the configured executable name, so copies
                // are matched by the name this process actually runs under.
                name = Process.GetCurrentProcess().ProcessName;
                if (string.IsNullOrEmpty(name))
                {
                    name = "IxviVel";
                }
                // The current process is counted too: one match means only this copy runs, and two
                // or more mean another is open.
                int runningCount = 0;
                foreach (var p in Process.GetProcessesByName(name))
                {
                    // Copies with the same name launched from a different directory are not
                    // counted, so separate installs can run side by side. A process whose module
                    // can't be read (another user's, or one that has just exited) is not counted.
                    try
                    {
                        // BaseDirectory normally ends in a separator, so GetDirectoryName removes
                        // only that separator. A base of dir\ gives dir, which equals the folder
                        // of dir\app.exe.
                        if (p.MainModule != null && (p.ProcessName == name) &&
                            (System.IO.Path.GetDirectoryName(p.MainModule.FileName) == System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)))
                        {
                            runningCount++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (runningCount > 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            // Any other exception makes the check report that another copy is running.
            return true;
        }

        private void initHistoryLoginedUser()
        {
            try
            {
                // The three per-user file paths are stored before the encrypt lists below are
                // built, because both lists include them.
                GlobalValues.LoginedUserFile = GlobalFunctions.getSelfConfigDirectory() + @"\LoginedUser.ini"; // 本地登录状态
                GlobalValues.SelfSystemSetFile = GlobalFunctions.getSelfConfigDirectory() + @"\SelfSystemSet.ini"; // 本地设置
                GlobalValues.HistoryLoginedUser = GlobalFunctions.getSelfConfigDirectory() + @"\HistoryLoginedUser.ini"; // 历史登录信息
                //加密登录信息
                GlobalValues.encryptFileLst = new string[]{ GlobalValues.AllServerFile,
                                        GlobalValues.FrontServerInnerFile,GlobalValues.MarketServerFuturesFile,
                                        GlobalValues.FrontServerFile,GlobalValues.HistoryServerFile,
                                        GlobalValues.FrontServerSpotFile,GlobalValues.MsgServerFile,
                                        GlobalValues.MarketServerFile,GlobalValues.StrategyServerFile,GlobalValues.MarketServerStockCNFile,GlobalValues.FrontServerNewsStockHKFile,GlobalValues.FrontServerStockCNFile,
                                        GlobalValues.HistoryLoginedUser,GlobalValues.LoginedUserFile,GlobalValues.SelfSystemSetFile
                                        };

                // The shorter list holds only the three per-user files set above.
                GlobalValues.encryptNecessaryFileLst = new string[]{ GlobalValues.HistoryLoginedUser,GlobalValues.LoginedUserFile,GlobalValues.SelfSystemSetFile
                    };
                // IsDescrypted is true only when ServerConfigEncrypt in the system settings is
                // exactly 1.
                GlobalValues.IsDescrypted = GlobalFunctions.getIniValueFromDic("TradeFlag", "ServerConfigEncrypt", GlobalValues.SystemSetConfig) == "1"; //解密开关文件
                var tmpDic = new BindingList<HistoryLoginInfo>();
                var tmpDic2 = new BindingList<HistoryLoginInfo>();
                var tmpDic3 = new BindingList<HistoryLoginInfo>();
                var tmpDic5 = new BindingList<HistoryLoginInfo>();
                var tmpDic6 = new BindingList<HistoryLoginInfo>();
                // Each of the five trade form types gets an empty list up front, so a lookup by
                // these types finds a list even when the history file is missing. TryAdd leaves
                // any list already registered untouched.
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(FormTradeFutures.userType, tmpDic);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(FormTradeFuturesCN.userType, tmpDic2);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(FormTradeStockHK.userType, tmpDic3);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(FormTradeStockCN.userType, tmpDic5);
                GlobalValues.HistoryLoginedDIcInfo.TryAdd(FormTradeSpotGoldOld.userType, tmpDic6);
                if (!File.Exists(GlobalValues.HistoryLoginedUser))
                {
                    return;
                }
                var heLines = GlobalFunctions.getFileContent(GlobalValues.HistoryLoginedUser);
                // Reading starts at index 1, so the file's first line is never parsed as a login.
                for (int i = 1; i < heLines.Length; i++)
                {
                    string line = heLines[i];
                    if (!string.IsNullOrEmpty(line))
                    {
                        HistoryLoginInfo tmp = new HistoryLoginInfo();
                        // A record needs exactly nine @-separated fields in this order: user type,
                        // user id, password, save-user flag, save-password flag, broker id, server
                        // address and port, default-user marker and account type. Lines with more
                        // or fewer fields are dropped.
                        var le = line.Split('@');
                        if (le.Length == 9)
                        {
                            tmp.userType = le[0].Trim();
                            tmp.userId = le[1].Trim();
                            tmp.userPwd = le[2].Trim();
                            tmp.isSaveUserFlag = le[3].Trim();
                            tmp.isSavePwdFlag = le[4].Trim();
                            tmp.BrokerId = le[5].Trim();
                            tmp.serverIpPort = le[6].Trim();
                            // IsDefaultUser is true when the eighth field is 0 and false for any
                            // other text.
                            tmp.IsDefaultUser = le[7].Trim() == "0";
                            tmp.AccountType = le[8].Trim();
                            // Entries without a user id are skipped.
                            if (!string.IsNullOrEmpty(tmp.userId))
                            {
                                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tmp.userType))
                                {
                                    var dic = GlobalValues.HistoryLoginedDIcInfo[tmp.userType];
                                    // Duplicates are matched by Key within the user type's list;
                                    // the first line read wins and later ones are ignored.
                                    var item = dic.FirstOrDefault(x => x.Key == tmp.Key);
                                    if (item == null)
                                    {
                                        dic.Add(tmp);
                                    }
                                }
                                else
                                {
                                    // A user type outside the five preset ones gets its own list
                                    // the first time it appears.
                                    var histDic = new BindingList<HistoryLoginInfo>();
                                    histDic.Add(tmp);
                                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tmp.userType, histDic);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
    }
}
