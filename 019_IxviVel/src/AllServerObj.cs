/*
 * Client for the balance server, which runs the startup data load: server lists, trade time,
 * version, exchanges, contracts, strategies, plates, main contracts, currencies, tick tables and
 * brokers. Each receive handler stores its reply in shared GlobalValues collections and then sends
 * the next request, so the reply order builds a fixed chain. The chain runs from trade time
 * through version, the futures data and then the stock data. Paged replies are gathered page by
 * page. A reply's systemCode either points at the next page or ends the series. Finished replies
 * are reported to the login window or to trading forms through sendInfoToForm, and UI-bound work
 * is marshalled through main.Invoke.
 */
using BaseLib;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static BaseLib.GlobalValues;
using BaseLib.Bean;
using System.IO;
using IxviVel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Data;
using DevExpress.XtraBars.Alerter;
using ValneNia;
using System.ComponentModel.Design;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using GroupTradeLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Timers;
using WpfPicture;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Net.Sockets;
using System.Xml.Linq;

namespace IxviVel
{
    /// <summary>
    /// Connection to the balance server, built on ClientConnectionBase. The base class calls
    /// doOneReceivedData once per decoded message and calls ServerConnected or ServerDisconnected
    /// as the link changes state; each override here adds logging and the next request.
    /// </summary>
    public class AllServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// Set to true by the constructor. No member of this class reads it.
        /// </summary>
        public bool RunReceive = false;
        /// <summary>
        /// Becomes true once a GetVerifyQuestionList reply has been parsed into questionInfoLst.
        /// Nothing here resets it, so it stays true for the life of this object.
        /// </summary>
        public bool VerifyQuestionLoaded = false;//风险问题集合是否加载标志
        /// <summary>
        /// Read at the end of the futures contract load to decide whether the commodity info list
        /// is still needed. This class never assigns it, so while it is false the request goes out
        /// on every completed contract load.
        /// </summary>
        public bool CommodityInfoLoaded = false;//商品信息是否加载标志
        /// <summary>
        /// Owning main form. It is the UI thread target for Invoke, it holds the login windows
        /// (login or loginDirect) that receive progress messages, and it holds the logic objects
        /// used for server selection and trade data updates.
        /// </summary>
        FormMain main;
        private bool firstConnected = true;
        /// <summary>
        /// Buffer that gathers stock plate pages across one paged request series.
        /// requestPlateInfoListStock(0) clears it, each reply page appends to it, and the final
        /// page merges it into GlobalValues.plateListStock.
        /// </summary>
        private List<PlateCommodityInfo> plateDataListStock = new List<PlateCommodityInfo>();
        /// <summary>
        /// Futures counterpart of the stock buffer: cleared by requestPlateInfoListFutures(0),
        /// appended per page, and merged into GlobalValues.plateListFutures on the last page.
        /// </summary>
        private List<PlateCommodityInfo> plateDataListFutures = new List<PlateCommodityInfo>();
        #region ==========方法========== 
        #region ========连接服务器========
        /// <summary>
        /// Passes the address to the base as a BalanceServer connection with both base flags false.
        /// The compression, log and log-file arguments are not forwarded by this constructor.
        /// </summary>
        public AllServerObj(string ip, string port, FormMain formMain, bool isCompress = false, bool isWriteLog = false, string logfilename = "")
            : base(ip, port, ServerType.BalanceServer, false, false)
        {
            try
            {
                // The form reference must be set before any callback runs, because every handler
                // reaches main for Invoke, login forms or logic objects.
                this.main = formMain;
                RunReceive = true;
             
            }
            catch (Exception ex)
            {
               GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Starts the connection and arms automatic reconnection. ServerDisconnected only schedules
        /// a reconnect while reconnectFlag is true.
        /// </summary>
        public override void Connect()
        {
            try
            {
                GlobalFunctions.logOperation("开始连接负载平衡服务器：ip=" + base.serverIp + ";port=" + base.serverPort);
                // Arms the reconnect logic in the base class. Without it, a later disconnect would
                // only log and notify without joining the reconnect list.
                reconnectFlag = true;
                // Initial reconnect step handed to the base class. ServerDisconnected later sets a
                // separate minimum step depending on the login mode.
                reconnectStepTime = 1000;
                base.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sends a LOGIN message with the futures account, the local IP address as clientNo and a
        /// "PC_V" prefixed version string. The reply comes back through doOneReceivedData and, as a
        /// login code, is routed by sendInfoToForm.
        /// </summary>
        public void requestLogin()
        {
            try
            {
                NetInfo loginAskSelfObj = new NetInfo();
                loginAskSelfObj.code = CommandCode.LOGIN;
                loginAskSelfObj.accountNo = GlobalValues.CurrentUserFutures;
                loginAskSelfObj.clientNo = GlobalFunctions.GetAddressIP();
                // Built from GlobalValues.VersionNo. Until do_ReceiveVersionData has stored the
                // local version from config, this field carries whatever value VersionNo held.
                loginAskSelfObj.systemCode = "PC_V" + GlobalValues.VersionNo;
                sendData(loginAskSelfObj);
                // sendData already logs the message, so a login request is logged twice.
                GlobalFunctions.logSended(loginAskSelfObj.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// First request after each successful connect. Its reply drives do_ReceiveServerInfoData,
        /// which either fills the server lists for direct login or refreshes server status.
        /// </summary>
        public void requestServerInfoList()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetServerInfoList;
                // The same compress value of "2" is set on most bulk list requests in this class.
                obj.compress = "2";
                sendData(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Calls the base first so the link is fully marked connected before the server list
        /// request is written to it. It then flags that the first connection has completed.
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                base.ServerConnected();
                GlobalFunctions.logOperation("负载平衡服务器连接成功：ip=" + base.serverIp + ";port=" + base.serverPort);
                // Each reconnect repeats this request, so server status is refreshed every time
                // the link comes back.
                requestServerInfoList();
                this.firstConnected = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles link loss in three steps: optionally queue a reconnect, drop the login state in
        /// direct-login mode, and tell the visible login window the balance server connection
        /// failed.
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                GlobalFunctions.logOperation("负载平衡服务器连接断开：ip=" + base.serverIp + ";port=" + base.serverPort);
                if (reconnectFlag)
                {
                    GlobalFunctions.logOperation("负载平衡服务器需要重连：ip=" + base.serverIp + ";port=" + base.serverPort);
                    // needReconnectServerObjList is shared with whatever reconnect loop drains it.
                    // Locking on the list keeps the flag, timing fields and Add consistent for
                    // that reader.
                    lock (GlobalValues.needReconnectServerObjList)
                    {
                        needReconnectFlag = true;
                        // Direct-login mode uses a minimum step of 100 and the other mode uses
                        // 10000, so the direct-login screen retries far sooner.
                        if (main.loginDirect != null)
                        {
                            reconnectStepMinTime = 100;
                        }
                        else
                        {
                            reconnectStepMinTime = 10000;
                        }
                        // Start time of this reconnect attempt, set together with the step under
                        // the same lock so the reader sees a matching pair.
                        reconnectBeginDateTime = DateTime.Now;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                }
               
                //设置未登录状态
                if (main.loginDirect != null)
                {
                    //设置未登录状态
                    GlobalValues.hasLogin = false;

                }

                // A ConnectFail notice that names BalanceServer. It goes to main.login when that
                // exists, otherwise to main.loginDirect, and to neither when both are null.
                InfoData sendinfo = new InfoData();
                sendinfo.InfoType = InfoType.ConnectFail;
                sendinfo.Info = ServerType.BalanceServer;
                if (main.login != null)
                {
                    main.login.SendInfoToFrom(sendinfo);
                }
                else if (main.loginDirect != null)
                {
                    main.loginDirect.SendInfoToFrom(sendinfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========接收数据========
        /// <summary>
        /// Entry point for every message from the server. The text is parsed into a NetInfo, its
        /// code picks one handler, and then sendInfoToForm reports the reply. The stock plate code
        /// returns early, because its handler reports only after the last page.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                GlobalFunctions.logOperation("开始接收数据！");
                NetInfo obj = new NetInfo();
                obj.MyReadString(data);
                GlobalFunctions.logOperation("数据解析完成！"+obj.code);
                // Contract and strategy replies carry large lists, so they are excluded from the
                // full received-data log. All other codes are logged in full.
                if (obj.code != CommandCode.GETTCONTRACT &&
                   obj.code != CommandCode.GetContractStock &&
                   obj.code != CommandCode.GETSTRATEGY &&
                   obj.code != CommandCode.GETSTRATEGYDETAIL)
                {
                    GlobalFunctions.allLogReceived(data);
                }
                if (obj.code == CommandCode.GetServerInfoList)
                {
                    do_ReceiveServerInfoData(obj);
                }
                else if (obj.code == CommandCode.GetTradeTime)
                {
                    do_ReceiveTradeTimeData(obj);
                }
                else if (obj.code == CommandCode.GETVERSION)
                {
                    do_ReceiveVersionData(obj);
                }
                else if (obj.code == CommandCode.GETEXCHANGE)
                {
                    do_ReceiveExchangeData(obj);
                }
                else if (obj.code == CommandCode.GetExchangeStock)
                {
                    do_ReceiveExchangeDataStock(obj);
                }
                else if (obj.code == CommandCode.GETTCONTRACT)
                {
                    do_ReceiveContractData(obj);
                }
                else if (obj.code == CommandCode.GetMainContractList)
                {
                    do_ReceiveMainContractDataListFutures(obj);
                }
                else if (obj.code == CommandCode.GetContractStock)
                {
                    do_ReceiveContractDataStock(obj);
                }
                else if (obj.code == CommandCode.ReqContractData)
                {
                    // todayCanUse echoes the type that requestContractData sent: "1" is a single
                    // stock contract; any other value is treated as a futures or custom contract.
                    if (obj.todayCanUse == "1")
                    {
                        do_ReceiveContractStockHKData(obj);
                    }
                    else
                    {
                        do_ReceiveUseContractData(obj);
                    }
                    
                }
                else if (obj.code == CommandCode.GetContractStockUpperTick)
                {
                    do_ReceiveUpperTickDataStock(obj);
                }
                else if (obj.code == CommandCode.GETSTRATEGY)
                {
                    do_ReceiveStrategyData(obj);
                    // Strategy entries are merged into the futures contract lists without keeping
                    // order, so both lists are sorted by code right after the merge.
                    GlobalValues.ContractListFutures.Sort((x, y) => x.code.CompareTo(y.code));
                    GlobalValues.ContractListFuturesInner.Sort((x, y) => x.code.CompareTo(y.code));
                }
                else if (obj.code == CommandCode.GETSTRATEGYDETAIL)
                {
                    do_ReceiveStrategyDetailData(obj);
                }
                else if (obj.code == CommandCode.GetPlateList)
                {
                    do_receivePlateDataFutures(obj);
                }
                else if (obj.code == CommandCode.GetPlateListStockHK)
                {
                    // The stock plate handler calls sendInfoToForm itself and only on the final
                    // page. Returning here keeps the report from firing for every page.
                    do_receivePlateDataStock(obj);
                    return;
                }
                else if (obj.code == CommandCode.GetStockHKBrokerList)
                {
                    do_ReceiveBrokerDataListStockHK(obj);
                }
                else if (obj.code == CommandCode.CURRENCYLIST)
                {
                    // Currency replies are told apart by clientNo. A futures user type or an empty
                    // clientNo fills the futures currency list, and the stock HK user type fills
                    // the stock list. Any other value is ignored apart from the report.
                    if (obj.clientNo == VelnoVik.FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
                    {
                        do_ReceiveCurrencyData(obj);
                    }
                    else if (obj.clientNo == VelnoVik.FormTradeStockHK.userType)
                    {
                        do_ReceiveCurrencyDataStock(obj);
                    }
                    
                }
                else if (obj.code == CommandCode.GetCommondityInfoList)
                {
                    do_ReceiveCommodityInfoLst(obj);
                }
                else if (obj.code == CommandCode.GetUserCommondityFeeList)
                {
                    do_ReceiveCommodityFeeLst(obj);
                }
                else if (obj.code == CommandCode.GetVerifyQuestionList)
                {
                    // The question list is parsed straight into the global list. Each reply
                    // replaces the previous list completely.
                    BaseLib.GlobalValues.questionInfoLst = CommonFunction.CommonFunction.ObjectListFromString<QuestionInfo>(QuestionInfo.MyPropToString(), obj.infoT);
                    VerifyQuestionLoaded = true;
                }
                // Runs after every dispatched code, including ones with no handler above, so login
                // and account replies still reach the forms.
                sendInfoToForm(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles the server list reply in two modes. With loginDirect present it rebuilds the
        /// server lists and triggers server selection. Otherwise it only updates the status of
        /// known trade servers and forwards each one to the main form.
        /// </summary>
        public void do_ReceiveServerInfoData(NetInfo obj)
        {
            try
            {
                List<ServerResponseInfo> serverinfo = CommonFunction.CommonFunction.ObjectListFromString<ServerResponseInfo>(ServerResponseInfo.MyPropToString(), obj.infoT);
                if(main.loginDirect!=null)
                {
                    // Only the trade server list is emptied before refilling. The stock and
                    // futures market lists are appended to, so repeated replies add to whatever
                    // they already contain.
                    GlobalValues.frontTradeServerList.Clear();
                    if(serverinfo!=null&&serverinfo.Count>0)
                    {
                        for(int i=0;i< serverinfo.Count; i++)
                        {
                            ServerResponseInfo item = serverinfo[i];
                            // type 1 goes to the front trade servers, 2 to the stock market
                            // servers and 3 to the futures market servers. Other type values are
                            // dropped.
                            if(item.type==1)
                            {
                                GlobalValues.frontTradeServerList.Add(item);
                            }
                            else if(item.type==2)
                            {
                                GlobalValues.marketStockServerList.Add(item);
                            }
                            else if (item.type == 3)
                            {
                                GlobalValues.marketFuturesServerList.Add(item);
                            }
                        }
                    }
                    // The loaded flag is set before doInitSelectedServer so that the selection
                    // logic sees the lists as ready.
                    GlobalValues.IsServerInfoLoadedFlag = true;
                    main.mainLogicObj.doInitSelectedServer();
                }
                else
                {
                    // In the login-form mode only type 1 entries matter. A server is matched by
                    // both IP and port in the response list and in the front server list, and its
                    // status is overwritten in place.
                    foreach (ServerResponseInfo item in serverinfo)
                    {
                        if(item.type==1)
                        {
                            ServerResponseInfo tradeServer = GlobalValues.frontTradeServerList.FirstOrDefault(x=>x.serverIp==item.serverIp&&x.serverPort==item.serverPort);
                            if(tradeServer!=null)
                            {
                                tradeServer.status = item.status;
                            }
                            ServerInfo frontServer = GlobalValues.frontServerList.FirstOrDefault(x => x.IP == item.serverIp && x.Port == item.serverPort);
                            if (frontServer != null)
                            {
                                frontServer.status = item.status;
                            }
                            // Each type 1 entry is passed to the main form with the numeric codes
                            // 3003 and 2006, whether or not a local match was found.
                            main.SendInfoToFrom(3003, 2006, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region ========获取版本数据========
        /// <summary>
        /// Stores the server's version info and the local version. When checking is enabled, it
        /// decides on the UI thread whether an upgrade is optional or forced. A forced upgrade may
        /// launch the updater and always ends with main.doExit. Otherwise the exchange load starts
        /// for futures or stocks.
        /// </summary>
        private void do_ReceiveVersionData(NetInfo obj)
        {
            try
            {
                VersionInfo vi = new VersionInfo();
                vi.MyReadString(obj.infoT);
                // The current directory is used both to find Update.exe and to write
                // config\tmpversion.ini, so the process must run with its install folder as the
                // working directory.
                string selfDir = Directory.GetCurrentDirectory();
                string versionLocal = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                // The local version comes from the SystemSetConfig "Version/No" entry and is
                // published globally before any comparison, so requestLogin sends it from then on.
                GlobalValues.VersionNo = versionLocal;
                GlobalValues.VersionInfo = vi;
                GlobalValues.VersionContent = GlobalFunctions.GetVersionContent();
                // Stays true unless the forced-upgrade path clears it. A false value makes the
                // method exit the application instead of loading data.
                bool needLoadData = true;
                if (GlobalValues.IsNeedUpdateCheckFlag)
                {
                   
                    // Invoke runs the block on the UI thread and waits for it to finish. The
                    // needLoadData value set inside is therefore final by the time it is checked
                    // below.
                    main.Invoke(new Action(() =>
                    {
                        //1-版本一致 2-可升级 3-需强制升级
                        int verifyResult = 0;
                        string msg = "";
                        bool hasLoadUpdateExe = File.Exists(selfDir + "\\Update.exe");
                        // A missing local version counts as a forced upgrade (result 3) and uses
                        // the forced-upgrade message key.
                        if (GlobalFunctions.isNull(versionLocal))
                        {
                            verifyResult = 3;
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                        }
                        else if (versionLocal == vi.version)
                        {
                            verifyResult = 1;
                        }
                        else
                        {
                            bool needMustUpdate = false;
                            //处理强制升级版本
                            if (!GlobalFunctions.isNull(vi.MustVersion))
                            {
                                // Parts are compared left to right as integers. Local 2.3.1
                                // against must-version 2.4 gives 2=2, then 3<4, so the upgrade is
                                // forced. Local 2.5.0 against 2.4.9 stops at 5>4 and is optional.
                                string[] localVersionDatas = versionLocal.Split('.');
                                string[] serverVersionDatas = GlobalFunctions.nvl(vi.MustVersion).Split('.');
                                for (int i = 0; i < localVersionDatas.Length; i++)
                                {
                                    // Stops once the must-version has no more parts. Local 2.4.1
                                    // against 2.4 compares equal on both parts, is not forced, and
                                    // becomes result 2.
                                    if (serverVersionDatas.Length <= i)//本地版本字符数>=服务器版本字符数
                                    {
                                        break;
                                    }
                                    if (GlobalFunctions.PaseInt(localVersionDatas[i]) < GlobalFunctions.PaseInt(serverVersionDatas[i]))//本地版本字符<服务器版本字符，需要强制升级
                                    {
                                        needMustUpdate = true;
                                        break;
                                    }
                                    else if (GlobalFunctions.PaseInt(localVersionDatas[i]) > GlobalFunctions.PaseInt(serverVersionDatas[i]))//本地版本字符>服务器版本字符，可以升级
                                    {
                                        break;
                                    }
                                }
                            }

                            // With no must-version, or with the local version at or above it, any
                            // difference from the server version yields result 2, the
                            // optional-upgrade message.
                            if (needMustUpdate)//本地版本字符<服务器强制升级版本 强制升级
                            {
                                verifyResult = 3;
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                            }
                            else//本地版本字符>=服务器强制升级版本 可以升级
                            {
                                verifyResult = 2;
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100393");
                            }
                        }
                        // When upgrading is disabled, the result is computed but discarded: no
                        // flags are set and loading continues.
                        if (GlobalValues.CanUpdateVersionFlag)
                        {
                            // An optional upgrade only records the notice and the new version
                            // number for later display. It does not interrupt loading.
                            if (verifyResult == 2)
                            {
                                GlobalValues.hasNewVersion = true;
                                GlobalValues.updateMsg = msg;
                                GlobalValues.lastVersion = vi.version;
                            }
                            else if (verifyResult == 3)
                            {
                                GlobalValues.hasNewVersion = true;
                                GlobalValues.updateMsg = msg;
                                GlobalValues.lastVersion = vi.version;
                                bool updateSelf = false;
                                // With the normal login form, its updateNotice call decides
                                // whether to update. In direct-login mode a FormAbout dialog is
                                // shown, and OK means update.
                                if (main.login != null)
                                {
                                    updateSelf = main.login.updateNotice(msg);
                                }
                                if (main.loginDirect != null)
                                {
                                    FormAbout frm = new FormAbout();
                                    frm.main = main;
                                    frm.msg = msg;
                                    DialogResult dr = frm.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        updateSelf = true;
                                    }
                                }
                                if (updateSelf)
                                {
                                    // If isMultRunCheck reports true, only a message is shown and
                                    // the updater is not started. The application still exits
                                    // below.
                                    if (main.mainLogicObj.isMultRunCheck())
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100071"));
                                    }
                                    else
                                    {
                                        // Writes the target version and an IsUpdate=1 marker into
                                        // config\tmpversion.ini before the updater is launched.
                                        main.IniWriteValue("Version", "No", vi.version, selfDir + "\\config\\tmpversion.ini");
                                        main.IniWriteValue("Version", "IsUpdate", "1", selfDir + "\\config\\tmpversion.ini");
                                        // The current language is stored under
                                        // DefaultLan/DefaultLanguage and saved to the self system
                                        // set file, so the restarted client keeps it.
                                        GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", GlobalValues.currentLanguage, GlobalValues.SelfSystemSetConfig, true);
                                        GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));
                                        Process.Start(selfDir + "\\Update.exe");
                                    }
                                }
                                // These flags are set for every forced upgrade, whether or not the
                                // updater was started. Exit then runs without the normal notice,
                                // and no data is loaded.
                                GlobalValues.exitNoNoticeFlag = true;
                                needLoadData = false;
                                GlobalValues.hasLogin = true;
                            }
                        }
                    }));
                }
                // Only reached as false after a forced upgrade with upgrading enabled. doExit is
                // called off the UI thread block, after Invoke has returned.
                if (!needLoadData)
                {
                    main.doExit();
                    return;
                }
                // With outer futures enabled, the chain starts at the futures exchanges and
                // reaches stock exchanges later through the currency handler. Without it, the
                // chain goes straight to the stock exchanges.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    requestExchange();
                }
                else
                {
                    requestExchangeStockHK();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========获取交易时间数据========
        /// <summary>
        /// Copies the trade date and open and close times into the global TradeDateTime, then
        /// continues the startup chain by requesting the version.
        /// </summary>
        private void do_ReceiveTradeTimeData(NetInfo obj)
        {
            try
            {
                TradeTimeInfo tradeTimeInfo = new TradeTimeInfo();
                tradeTimeInfo.MyReadString(obj.infoT);
                if (tradeTimeInfo != null)
                {
                    // Each field is copied only when the reply provides a non-empty value, so
                    // missing fields keep the previous values.
                    if (!string.IsNullOrEmpty(tradeTimeInfo.tradeDate))
                    {
                        GlobalValues.TradeDateTime.tradeDate = tradeTimeInfo.tradeDate;
                    }
                    if (!string.IsNullOrEmpty(tradeTimeInfo.openTime))
                    {
                        GlobalValues.TradeDateTime.openTime = tradeTimeInfo.openTime;
                    }
                    if (!string.IsNullOrEmpty(tradeTimeInfo.closeTime))
                    {
                        GlobalValues.TradeDateTime.closeTime = tradeTimeInfo.closeTime;
                    }
                }
                // The version request is sent even if parsing produced empty fields. The chain
                // does not stop on an incomplete trade time.
                requestVersion();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The detail payload is not read. The reply only moves the chain on to the first futures
        /// plate page.
        /// </summary>
        private void do_ReceiveStrategyDetailData(NetInfo obj)
        {
            try
            {
                requestPlateInfoListFutures(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========获取自定义合约策略数据========
        /// <summary>
        /// Merges custom strategy contracts into the futures contract data, then starts the paged
        /// futures plate load.
        /// </summary>
        private void do_ReceiveStrategyData(NetInfo obj)
        {
            try
            {
                List<UseContract> useContractList = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (useContractList != null && useContractList.Count > 0)
                {
                    foreach (UseContract item in useContractList)
                    {
                        // Codes ending with MAIN_CONTRACT_END are skipped, because main contract
                        // entries are built locally by do_ReceiveMainContractDataListFutures from
                        // the main contract list.
                        if (item.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)) continue;
                        GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(item, false);
                    }
                }
                // Passing 0 clears plateDataListFutures and asks for the first page.
                requestPlateInfoListFutures(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========获取板块数据========
        /// <summary>
        /// Collects stock plate pages. On the final page it sets display names for the language and
        /// merges into plateListStock, deduplicated by GetKey and dropping expired replacements. It
        /// then fills the per-market plate dictionaries on the UI thread and continues to the
        /// broker list.
        /// </summary>
        private void do_receivePlateDataStock(NetInfo obj)
        {
            try
            {
                List<PlateCommodityInfo> plateDataList = null;
                try
                {
                    // Each page is appended to the buffer before deciding whether more pages
                    // follow. If parsing returns null, AddRange throws, and the inner catch moves
                    // on to merge what is already buffered.
                    plateDataList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    plateDataListStock.AddRange(plateDataList);
                    // systemCode is the server's page marker. A positive value with a non-empty
                    // page means more data exists, and that number is sent back as the next
                    // request's systemCode.
                    int messageId = GlobalFunctions.PaseInt(obj.systemCode);
                    if (messageId > 0 && plateDataList != null && plateDataList.Count > 0)
                    {
                        // The next page is requested only when the reply's clientNo is "1". For
                        // other values the method still returns here, and nothing further is
                        // requested.
                        if (obj.clientNo == "1")
                        {
                            requestPlateInfoListStock(messageId);
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    // A failure on any page is logged and processing falls through to the merge.
                    // The load then completes with the pages gathered so far.
                    GlobalFunctions.logException(e);
                }
                        //取板块数据翻译中的配置语言
                        string lan = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                        // With no saved language in the config, the current language is assumed,
                        // so no re-translation happens.
                        if (lan == "")
                        {
                            lan = GlobalValues.currentLanguage;
                        }

                        // The saved language differs from the running one, so display names of
                        // plates kept from earlier loads are recomputed before new ones are
                        // merged.
                        if (lan != GlobalValues.currentLanguage)//说明语言切换了，本地加载的板块数据翻译要修改
                        {
                            for (int i = 0; i < GlobalValues.plateListStock.Count; i++)
                            {

                                PlateCommodityInfo plateCommodityInfo = GlobalValues.plateListStock[i];
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    // In en-US the group label is the English group name. If that
                                    // is blank, it falls back to the group id, or to "" when the
                                    // Chinese group name is also blank. The plate label is the
                                    // English name, else the plate id.
                                    plateCommodityInfo.FPlateGroupNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateGroupNameEN).Trim()) ? (string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateGroupName).Trim()) ? "" : plateCommodityInfo.FPlateGroupId) : plateCommodityInfo.FPlateGroupNameEN;
                                    plateCommodityInfo.FPlateNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateNameEN).Trim()) ? plateCommodityInfo.FPlateId : plateCommodityInfo.FPlateNameEN;
                                }
                                else
                                {
                                    plateCommodityInfo.FPlateGroupNameDisplay = plateCommodityInfo.FPlateGroupName;
                                    plateCommodityInfo.FPlateNameDisplay = plateCommodityInfo.FPlateName;
                                }
                            }
                        }

                        // Merge into the global list. The first occurrence of a key is added and
                        // indexed. A later one replaces the earlier entry in the list unless the
                        // newer record has expired, in which case the key is left with no list
                        // entry.
                        if (plateDataListStock != null && plateDataListStock.Count > 0)
                        {
                            foreach (PlateCommodityInfo pci in plateDataListStock)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    pci.FPlateGroupNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(pci.FPlateGroupNameEN).Trim()) ? (string.IsNullOrEmpty(GlobalFunctions.nvl(pci.FPlateGroupName).Trim()) ? "" : pci.FPlateGroupId) : pci.FPlateGroupNameEN;
                                    pci.FPlateNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(pci.FPlateNameEN).Trim()) ? pci.FPlateId : pci.FPlateNameEN;
                                }
                                else
                                {
                                    pci.FPlateGroupNameDisplay = pci.FPlateGroupName;
                                    pci.FPlateNameDisplay = pci.FPlateName;
                                }
                                // PlateStockDic is cleared at the end of this method, so the key
                                // check only deduplicates records within one load.
                                string plateKey = pci.GetKey();
                                if (!GlobalValues.PlateStockDic.ContainsKey(plateKey))
                                {
                                    GlobalValues.plateListStock.Add(pci);
                                    GlobalValues.PlateStockDic.Add(plateKey, pci);
                                    continue;
                                }

                                // The earlier record is removed from the list first. A newer
                                // record that is expired therefore removes the plate from
                                // plateListStock altogether.
                                GlobalValues.plateListStock.Remove(GlobalValues.PlateStockDic[plateKey]);
                                if (!string.IsNullOrEmpty(pci.LastValidDate))
                                {
                                    // LastValidDate is compared as text against today's yyyy-MM-dd
                                    // string. This only orders correctly when the stored value
                                    // uses the same zero-padded format.
                                    if (pci.LastValidDate.CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) < 0)
                                    {
                                        GlobalFunctions.logOperation("股票板块数据已过期：" + pci.MyToString());
                                        continue;
                                    }
                                }

                                GlobalValues.plateListStock.Add(pci);
                                GlobalValues.PlateStockDic[plateKey] = pci;
                            }
                        }

                        // Filling the plate dictionaries runs on the UI thread, which waits for it
                        // to finish. Each plate goes to the dictionary picked by its exchange
                        // number: HK, AM, KRX, SGX, ASX, mainland, in that order of checks.
                        main.Invoke(new Action(() =>
                        {
                            for (int i = 0; i < GlobalValues.plateListStock.Count; i++)
                            {
                                Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDic = null;
                                PlateCommodityInfo pci = GlobalValues.plateListStock[i];
                                if (GlobalFunctions.isStockHKContract(pci.FExchangeNo))
                                {
                                    plateDataDic = GlobalValues.plateDataDicStockHK;
                                }
                                else if (GlobalFunctions.isStockAMContract(pci.FExchangeNo))
                                {
                                    plateDataDic = GlobalValues.plateDataDicStockAM;
                                }
                                else if (GlobalFunctions.isStockKRXContract(pci.FExchangeNo))
                                {
                                    plateDataDic = GlobalValues.plateDataDicStockKRX;
                                }
                                else if (GlobalFunctions.isStockSGQContract(pci.FExchangeNo))
                                {
                                    plateDataDic = GlobalValues.plateDataDicStockSGXQ;

                                }
                                else if (pci.FExchangeNo == "ASX")
                                {
                                    // ASX plates use the dictionary held by the ASX trade data
                                    // entry in TradeDataManager rather than a GlobalValues field.
                                    plateDataDic = TradeDataManager.Instance[BaseLib.TradeType.StockASX].plateDataDicStock;
                                }
                                else if (GlobalFunctions.isInnerStockContract(pci.FExchangeNo))
                                {
                                    plateDataDic = GlobalValues.plateDataDicStockCN;
                                }
                                else
                                {

                                    // A plate whose exchange matches none of the checks is logged
                                    // and skipped, and it stays in plateListStock.
                                    GlobalFunctions.logOperation("不存在的交易所：" + pci.FExchangeNo);
                                    continue;
                                }
                                BusinessFunction.addPlateDataToDic(pci, plateDataDic);

                            }

                        }));
                // plateDataList is null only if parsing failed, in which case the count log is
                // skipped.
                if (plateDataList != null)
                {
                    GlobalFunctions.logOperation("共加载股票板块数：" + plateDataListStock.Count);
                }

                GlobalValues.PlateStockDic.Clear();
                // Next step in the stock chain. The broker list reply leads on to the stock
                // currency request.
                requestBrokerListStockHK();
                // Reports the completed stock plate load. doOneReceivedData returns early for this
                // code and does not report it.
                sendInfoToForm(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Futures version of the plate load: pages are buffered and follow the server page marker.
        /// The final page re-translates, merges into plateListFutures and fills plateDataDicFutures
        /// on the UI thread, and the chain continues with the main contract list.
        /// </summary>
        private void do_receivePlateDataFutures(NetInfo obj)
        {
            try
            {
                List<PlateCommodityInfo> plateDataList = null;
                try
                {
                    plateDataList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    plateDataListFutures.AddRange(plateDataList);
                    int messageId = GlobalFunctions.PaseInt(obj.systemCode);
                    if (messageId > 0 && plateDataList != null && plateDataList.Count > 0)
                    {
                        // Further pages are requested only when the reply's clientNo is "0", the
                        // futures user type that requestPlateInfoListFutures sends. Otherwise the
                        // method returns without finishing the merge.
                        if (obj.clientNo == "0")
                        {
                            requestPlateInfoListFutures(messageId);
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    GlobalFunctions.logException(e);
                }
                        //取板块数据翻译中的配置语言
                        string lan = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                        if (lan == "")
                        {
                            lan = GlobalValues.currentLanguage;
                        }

                        if (lan != GlobalValues.currentLanguage)//说明语言切换了，本地加载的板块数据翻译要修改
                        {
                            for (int i = 0; i < GlobalValues.plateListFutures.Count; i++)
                            {

                                PlateCommodityInfo plateCommodityInfo = GlobalValues.plateListFutures[i];
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    plateCommodityInfo.FPlateGroupNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateGroupNameEN).Trim()) ? (string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateGroupName).Trim()) ? "" : plateCommodityInfo.FPlateGroupId) : plateCommodityInfo.FPlateGroupNameEN;
                                    plateCommodityInfo.FPlateNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plateCommodityInfo.FPlateNameEN).Trim()) ? plateCommodityInfo.FPlateId : plateCommodityInfo.FPlateNameEN;
                                }
                                else
                                {
                                    plateCommodityInfo.FPlateGroupNameDisplay = plateCommodityInfo.FPlateGroupName;
                                    plateCommodityInfo.FPlateNameDisplay = plateCommodityInfo.FPlateName;
                                }
                            }
                        }

                        if (plateDataListFutures != null && plateDataListFutures.Count > 0)
                        {
                            foreach (PlateCommodityInfo plate in plateDataListFutures)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    plate.FPlateGroupNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plate.FPlateGroupNameEN).Trim()) ? (string.IsNullOrEmpty(GlobalFunctions.nvl(plate.FPlateGroupName).Trim()) ? "" : plate.FPlateGroupId) : plate.FPlateGroupNameEN;
                                    plate.FPlateNameDisplay = string.IsNullOrEmpty(GlobalFunctions.nvl(plate.FPlateNameEN).Trim()) ? plate.FPlateId : plate.FPlateNameEN;
                                }
                                else
                                {
                                    plate.FPlateGroupNameDisplay = plate.FPlateGroupName;
                                    plate.FPlateNameDisplay = plate.FPlateName;
                                }
                                // Futures plates are matched on group id, plate id and commodity
                                // number, with a linear search of the global list for each
                                // incoming record.
                                PlateCommodityInfo existingPlate = GlobalValues.plateListFutures.FirstOrDefault(p => p.FPlateGroupId == plate.FPlateGroupId && p.FPlateId == plate.FPlateId && p.FComodityNo == plate.FComodityNo);
                                if (existingPlate == null)
                                {
                                    GlobalValues.plateListFutures.Add(plate);
                                }
                                else
                                {
                                    // As with stock plates, the earlier entry is removed first. An
                                    // expired replacement therefore drops the plate from the list.
                                    GlobalValues.plateListFutures.Remove(existingPlate);
                                    if (!string.IsNullOrEmpty(plate.LastValidDate))
                                    {
                                        if (plate.LastValidDate.CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) < 0)
                                        {
                                            GlobalFunctions.logOperation("期货板块数据已过期：" + plate.MyToString());
                                            continue;
                                        }
                                    }
                                    GlobalValues.plateListFutures.Add(plate);
                                }
                            }

                        }
                        // Every futures plate, old and new, is passed to addPlateDataToDic on the
                        // UI thread. How repeated additions are handled depends on that helper.
                        main.Invoke(new Action(() =>
                        {
                            for (int i = 0; i < GlobalValues.plateListFutures.Count; i++)
                            {
                                BusinessFunction.addPlateDataToDic(GlobalValues.plateListFutures[i], GlobalValues.plateDataDicFutures);
                            }

                        }));
                if (plateDataListFutures != null)
                {
                    GlobalFunctions.logOperation("共加载期货板块数：" + plateDataListFutures.Count);
                }

                // The main contract list is requested after the plates are merged. Its handler
                // then requests currencies.
                requestMainContractListFutures();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region ========获取交易所数据========
        /// <summary>
        /// Merges futures exchanges into ExchangeList. It waits until local futures contract data
        /// has loaded, adds pseudo exchange entries, and reloads inner or outer contract files when
        /// the list was first filled or the language changed. It then starts the paged contract
        /// download.
        /// </summary>
        private void do_ReceiveExchangeData(NetInfo obj)
        {
            try
            {
                bool exchangeChanged = false;
                // An empty list at entry marks the first load, which later triggers loading of the
                // inner futures contract file.
                if (GlobalValues.ExchangeList.Count == 0)
                {
                    exchangeChanged = true;
                }
                bool contractChanged = false;

                //取板块数据翻译中的配置语言
                string lan = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                if (lan == "")
                {
                    lan = GlobalValues.currentLanguage;
                }

                // After a language change, the outer futures exchange list is rebuilt from local
                // data and the local futures contracts are reloaded below, so names appear in the
                // new language.
                if (lan != GlobalValues.currentLanguage)//说明语言切换了，本地加载的板块数据翻译要修改
                {
                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        GlobalValues.ExchangeList.Clear();
                        BusinessFunction.loadLocalFutureExchangeDataList();
                        contractChanged = true;
                    }
                }
                List<Exchange> exchanges = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);


                // Blocks this receive handler, polling every 10 ms, until local futures contract
                // data reports loaded. If that flag is never set, this handler does not return.
                if (!GlobalValues.ContractDataFutureLoaded)
                {
                    GlobalFunctions.logOperation("》》》本地期货合约数据还没加载好");
                    while (!GlobalValues.ContractDataFutureLoaded)
                    {
                        Thread.Sleep(10);
                    }
                    GlobalFunctions.logOperation("》》》本地期货合约数据已经加载好");
                }

                for (int i = 0; i < exchanges.Count; i++)
                {
                    Exchange ex = exchanges[i];
                    // NY-INE is skipped unless CanUseINEFlag is set. When the flag is set it is
                    // both taken from the server and added as a pseudo entry below.
                    if (ex.FExchangeNo == "NY-INE" && !GlobalValues.CanUseINEFlag)
                    {
                        continue;
                    }
                    JiaoYiSuoInfo jiaoYiSuoInfo = new JiaoYiSuoInfo();
                    jiaoYiSuoInfo.code = ex.FExchangeNo;
                    jiaoYiSuoInfo.name = GlobalFunctions.getExchangeNameByExchange(ex);
                    jiaoYiSuoInfo.exchange = ex;
                    // Entries are matched by exchange code. An existing entry is updated in place,
                    // so references held elsewhere stay valid.
                    JiaoYiSuoInfo existingExchange = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == jiaoYiSuoInfo.code);
                    if (existingExchange == null)
                    {
                        GlobalValues.ExchangeList.Add(jiaoYiSuoInfo);
                    }
                    else
                    {
                        existingExchange.code = jiaoYiSuoInfo.code;
                        existingExchange.name = jiaoYiSuoInfo.name;
                        existingExchange.exchange = ex;
                    }
                }


                // Fixed pseudo entries named by KUAQI_NAME and TRADE_HEYUE_TYPE_MAIN are appended
                // once. Later replies find them by code and do not add them again.
                JiaoYiSuoInfo pseudoExchange = new JiaoYiSuoInfo();
                pseudoExchange.code = GlobalConstants.KUAQI_NAME;
                pseudoExchange.name = GlobalConstants.KUAQI_NAME;
                if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == pseudoExchange.code) == null)
                {
                    GlobalValues.ExchangeList.Add(pseudoExchange);
                }
                pseudoExchange = new JiaoYiSuoInfo();
                pseudoExchange.code = GlobalConstants.TRADE_HEYUE_TYPE_MAIN;
                pseudoExchange.name = GlobalConstants.TRADE_HEYUE_TYPE_MAIN;
                if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == pseudoExchange.code) == null)
                {
                    GlobalValues.ExchangeList.Add(pseudoExchange);
                }
                if (GlobalValues.CanUseINEFlag)
                {
                    pseudoExchange = new JiaoYiSuoInfo();
                    pseudoExchange.code = "NY-INE";
                    pseudoExchange.name = GlobalConstants.TRADE_HEYUE_TYPE_INE;
                    if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == pseudoExchange.code) == null)
                    {
                        GlobalValues.ExchangeList.Add(pseudoExchange);
                    }
                }

                // Inner futures data is loaded from the CTP file when InnerTradeFlag is off and
                // from the inner futures file when it is on. Nothing is loaded without
                // CanUseFuturesInnerFlag.
                if (exchangeChanged || contractChanged)
                {
                    if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                    {
                        GlobalFunctions.loadInnerContractData(GlobalValues.ContractListFileCTPFuturesCN);
                    }
                    else if (GlobalValues.CanUseFuturesInnerFlag && GlobalValues.InnerTradeFlag)
                    {
                        GlobalFunctions.loadLocalContractDataFuturesInner(GlobalValues.ContractListFileFuturesInner);
                    }
                }
                if (contractChanged)
                {
                    GlobalFunctions.loadLocalContractDataFutures(GlobalValues.ContractListFileFutures);
                }
                // Passing 0 starts the paged futures contract download handled by
                // do_ReceiveContractData.
                this.requestContract(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stock counterpart of the futures exchange handler: optional rebuild on a language
        /// change, a wait for local stock contracts, an upsert by code that also copies
        /// FSettleType, one pseudo entry, then the first stock contract page.
        /// </summary>
        private void do_ReceiveExchangeDataStock(NetInfo obj)
        {
            try
            {
                bool contractChanged = false;

                //取板块数据翻译中的配置语言
                string lan = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                if (lan == "")
                {
                    lan = GlobalValues.currentLanguage;
                }

                if (lan != GlobalValues.currentLanguage)//说明语言切换了，本地加载的板块数据翻译要修改
                {
                    // The stock exchange list is only rebuilt on a language change when
                    // CanUseStockHKAMFlag is set, and only then are local HK stock contracts
                    // reloaded.
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        GlobalValues.ExchangeStockList.Clear();
                        BusinessFunction.loadLocalStockExchangeDataList();
                        contractChanged = true;
                    }
                   
                }
                List<Exchange> exchanges = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);


                // Same 10 ms polling wait as the futures handler, here for
                // ContractDataStockLoaded.
                if (!GlobalValues.ContractDataStockLoaded)
                {
                    GlobalFunctions.logOperation("》》》本地股票合约数据还没加载好");
                    while (!GlobalValues.ContractDataStockLoaded)
                    {
                        Thread.Sleep(10);
                    }
                    GlobalFunctions.logOperation("》》》本地股票合约数据已经加载好");
                }

                for (int i = 0; i < exchanges.Count; i++)
                {
                    Exchange ex = exchanges[i];
                    JiaoYiSuoInfo jiaoYiSuoInfo = new JiaoYiSuoInfo();
                    jiaoYiSuoInfo.code = ex.FExchangeNo;
                    jiaoYiSuoInfo.name = GlobalFunctions.getExchangeNameByExchange(ex);
                    jiaoYiSuoInfo.FSettleType = ex.FSettleType;
                    jiaoYiSuoInfo.exchange = ex;
                    JiaoYiSuoInfo existingExchange = GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == jiaoYiSuoInfo.code);
                    if (existingExchange == null)
                    {
                        GlobalValues.ExchangeStockList.Add(jiaoYiSuoInfo);
                    }
                    else
                    {
                        existingExchange.code = jiaoYiSuoInfo.code;
                        existingExchange.name = jiaoYiSuoInfo.name;
                        existingExchange.FSettleType = jiaoYiSuoInfo.FSettleType;
                        existingExchange.exchange = ex;
                    }
                }


                // Adds one pseudo entry whose code and name are both StockSell_Code, if that code
                // is not already present.
                JiaoYiSuoInfo jiaoYiSuoInfo3 = new JiaoYiSuoInfo();
                jiaoYiSuoInfo3.code = GlobalConstants.StockSell_Code;
                jiaoYiSuoInfo3.name = GlobalConstants.StockSell_Code;
                if (GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == jiaoYiSuoInfo3.code) == null)
                {
                    GlobalValues.ExchangeStockList.Add(jiaoYiSuoInfo3);
                }

                if (contractChanged)
                {
                    GlobalFunctions.loadLocalContractDataStockHK(GlobalValues.ContractListFileStockHK);
                }
                // Starts the paged stock contract download handled by do_ReceiveContractDataStock.
                requestContractStockHK(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========获取币种数据========
        /// <summary>
        /// Fills the futures currency list once and continues the chain based on which products are
        /// enabled. Futures-only direct login signals LoadDataEnd here, and futures plus stocks
        /// moves on to the stock exchanges.
        /// </summary>
        private void do_ReceiveCurrencyData(NetInfo obj)
        {
            try
            {
                // Only the first non-empty currency reply is used. Later replies return here,
                // before the chain continues, so the follow-on steps below run once per filled
                // list.
                if (GlobalValues.CurrencyList.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencyinfoList = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (currencyinfoList != null && currencyinfoList.Count > 0)
                {
                    GlobalValues.CurrencyList.AddRange(currencyinfoList);
                }
                // With an old front server flagged, nothing follows: no LoadDataEnd and no stock
                // request are sent from here.
                if (!GlobalValues.isOldFrontServer)
                {
                    if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                    {
                        // Futures-only loading ends here, but the end signal is only sent when the
                        // direct-entry flag is set and loginDirect exists.
                        if(GlobalValues.IsEnterSystemDirectFlag)
                        {
                            if (this.main.loginDirect != null)
                            {
                                InfoData sendinfo = new InfoData();
                                sendinfo.InfoType = InfoType.LoadDataEnd;

                                this.main.loginDirect.SendInfoToFrom(sendinfo);
                            }
                        }
                     
                    }
                    else if (GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseStockHKAMFlag)
                    {
                        // When both futures and stocks are enabled, the stock half of the chain
                        // starts after the futures currencies have loaded.
                        requestExchangeStockHK();
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Last step of the stock chain. It fills the HK stock currency list once and signals
        /// LoadDataEnd to the direct login window when direct entry is enabled.
        /// </summary>
        private void do_ReceiveCurrencyDataStock(NetInfo obj)
        {
            try
            {
                if (GlobalValues.CurrencyListStockHK.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencyinfoList = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (currencyinfoList != null && currencyinfoList.Count > 0)
                {
                    GlobalValues.CurrencyListStockHK.AddRange(currencyinfoList);
                }
                // If the list was already filled, the early return above also skips this end
                // signal.
                if (GlobalValues.IsEnterSystemDirectFlag)
                {
                    if (this.main.loginDirect != null)
                    {
                        InfoData sendinfo = new InfoData();
                        sendinfo.InfoType = InfoType.LoadDataEnd;

                        this.main.loginDirect.SendInfoToFrom(sendinfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region ========获取合约数据========
        /// <summary>
        /// Applies one futures contract requested through requestContractData, updating the shared
        /// contract data and then the front server's trade data.
        /// </summary>
        private void do_ReceiveUseContractData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的指定合约数据！");
                // An empty payload means the server did not return the contract. The exchange and
                // code echoed back in exchangeCode and accountNo are logged.
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    GlobalFunctions.logOperation("更新指定合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }
                UseContract uc = new UseContract();
                uc.MyReadString(obj.infoT);
                GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(uc, false);
                // Trade data is updated only after the global contract data, so
                // updateTradeDataFuture reads the new values.
                this.main.frontserverLogic.updateTradeDataFuture(uc);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles each futures contract page. Non-main contracts are merged, the login window is
        /// told of progress, and the next page is requested while systemCode is not "0". A final or
        /// empty page loads local strategies if configured, requests commodity info, and starts the
        /// strategy request.
        /// </summary>
        private void do_ReceiveContractData(NetInfo obj)
        {
            try
            {

                GlobalFunctions.logOperation("开始处理收到的合约数据！");
                List<UseContract> useContractList = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);

                

                if (useContractList != null && useContractList.Count > 0)
                {

                    GlobalFunctions.logOperation("收到期货合约数据" + useContractList.Count + "条");
                    int realNum = 0;
                    foreach (UseContract item in useContractList)
                    {
                        // Main contract codes are built locally from the main contract list, so
                        // server entries ending with MAIN_CONTRACT_END are not merged. realNum
                        // counts only the merged ones.
                        if (item.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)) continue;
                        GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(item, false);
                        realNum++;
                    }

                    GlobalFunctions.logOperation("加载期货合约数据" + realNum + "条");
                    // Both login windows may get a LoadContractMiddle progress notice for each
                    // non-empty page.
                    if (this.main.login != null)
                    {
                        InfoData sendinfo = new InfoData();
                        sendinfo.InfoType = InfoType.LoadContractMiddle;
                        sendinfo.Info = "";
                        this.main.login.SendInfoToFrom(sendinfo);
                    }
                    if (this.main.loginDirect != null)
                    {
                        InfoData sendinfo = new InfoData();
                        sendinfo.InfoType = InfoType.LoadContractMiddle;
                        sendinfo.Info = "";
                        this.main.loginDirect.SendInfoToFrom(sendinfo);
                    }
                    // A systemCode other than "0" means more pages follow, and its numeric value
                    // becomes the next request's page marker. Returning here defers the finishing
                    // steps to the final page.
                    if (obj.systemCode != "0")
                    {
                        this.requestContract(GlobalFunctions.PaseInt(obj.systemCode));
                        return;
                    }

                }

                GlobalFunctions.logOperation("总共加载期货合约数据" + GlobalValues.ContractListFutures.Count + "条");
                // With strategies kept locally, the self-defined list is loaded from disk once all
                // server contracts are present.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    GlobalFunctions.loadSelfDefineDataList();
                }
                // Commodity info is matched against ContractListFutures, so it is requested only
                // after all contract pages are in. The 10 ms pause sits between that request and
                // the strategy request.
                if (!CommodityInfoLoaded)
                {
                    requestCommondityInfoLst(null);
                    Thread.Sleep(10);
                }
                requestStrategy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Logs the end of each page's processing, including pages that returned early and
                // pages that failed.
                GlobalFunctions.logOperation("一次处理收到的合约数据结束！");
            }
        }
        /// <summary>
        /// Builds a main contract entry for each row whose underlying contract is known. The entry
        /// copies the underlying contract info, takes the code FCommodityNo plus MAIN_CONTRACT_END,
        /// and is registered in the inner or outer futures collections and in the trade data lists.
        /// Currencies are requested either way.
        /// </summary>
        private void do_ReceiveMainContractDataListFutures(NetInfo obj)
        {
            try
            {
                List<MainContractInfo> mainContractDataList = CommonClassLib.CommonFunction.ObjectListFromString<MainContractInfo>(MainContractInfo.MyPropToString(), obj.infoT);
                // When AllowShowMainContract is false, or the list is empty, no entries are built,
                // but the chain still continues to the currency request.
                if (AllowShowMainContract&& mainContractDataList != null && mainContractDataList.Count > 0)
                {

                    GlobalFunctions.logOperation("收到主力合约数据" + mainContractDataList.Count + "条");
                    foreach (MainContractInfo item in mainContractDataList)
                    {

                        // The underlying contract is commodity number plus contract number. Inner
                        // contracts are converted with changeInnerContractNoFromZdToUp before the
                        // lookups below.
                        string contractNo = item.FCommodityNo + item.FContractNo;
                        bool isInnerFlag = false;
                        if (GlobalFunctions.isInnerContractPreCode(contractNo))
                        {
                            isInnerFlag = true;
                            contractNo = GlobalFunctions.changeInnerContractNoFromZdToUp(contractNo, GlobalFunctions.getInnerContractExchange(contractNo));
                        }
                        //取得原始信息
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(contractNo);
                        UseContract uc = GlobalFunctions.getContractInfoFutures(contractNo);
                        // Both the market info and the contract info must exist for the underlying
                        // contract. Otherwise the row is logged as missing and skipped.
                        if (stockInfo != null && uc != null)
                        {
                            MainContract mainContract = new MainContract()
                            {
                                commodityNo = item.FCommodityNo,
                                contractNo = item.FCommodityNo + item.FContractNo,
                                dateFrom = item.FBeginTime,
                                dateTo = item.FEndTime,
                            };
                            // lstMainContract is keyed by the underlying contract number, and the
                            // first entry for a key is kept.
                            if (!GlobalValues.lstMainContract.ContainsKey(mainContract.contractNo))
                            {
                                GlobalValues.lstMainContract.Add(mainContract.contractNo, mainContract);
                            }

                            // The main entry starts as copies of the underlying contract and
                            // market info. Only the code, the display name and the market display
                            // rights are then changed.
                            StockInfo mainStockInfo = GlobalFunctions.generateStockInfoByContractInfo(uc);
                            //修改的信息
                            UseContract mainUseContract = new UseContract();
                            GlobalFunctions.updateContractInfoFutures(mainUseContract, uc);
                            // All contracts of one commodity share the same main code, so a later
                            // row for the same commodity finds it already registered and is not
                            // added again.
                            mainUseContract.code = uc.FCommodityNo + GlobalConstants.MAIN_CONTRACT_END;
                            mainUseContract.ContractFName = GlobalFunctions.getCommodityNameByUseContract(uc) + ZDExtensionMethods.ResourceValue("Common_HEYUE_TYPE_MAIN_NAME");
                            mainStockInfo.code = mainUseContract.code;
                            mainStockInfo.name = mainUseContract.ContractFName;
                            mainStockInfo.setMarketDisplayRight(uc);
                            // Inner contracts go into the inner futures dictionaries and lists,
                            // and others into the outer ones. In each, the market info and the
                            // contract are added only when their code is not yet present.
                            if (isInnerFlag)
                            {
                                if (mainStockInfo != null&&!GlobalValues.allMarketInfoDicFuturesInner.ContainsKey(mainStockInfo.code))
                                {
                                    // The underlying market info points to its main entry only
                                    // when that entry was newly registered.
                                    stockInfo.MainStockInfo = mainStockInfo;
                                    GlobalValues.allMarketInfoDicFuturesInner.TryAdd(mainStockInfo.code, mainStockInfo);
                                    GlobalValues.AllMarketInfoListFuturesInner.Add(mainStockInfo);
                                }
                                if (!GlobalValues.ContractDataDicFuturesInner.ContainsKey(mainUseContract.code))
                                {
                                    GlobalValues.ContractListFuturesInner.Add(mainUseContract);
                                    GlobalValues.ContractDataDicFuturesInner.TryAdd(mainUseContract.code, mainUseContract);
                                }
                            }
                            else
                            {

                                if (mainStockInfo != null&&!GlobalValues.allMarketInfoDicFutures.ContainsKey(mainStockInfo.code))
                                {
                                    stockInfo.MainStockInfo = mainStockInfo;
                                    GlobalValues.allMarketInfoDicFutures.TryAdd(mainStockInfo.code, mainStockInfo);
                                    GlobalValues.AllMarketInfoListFutures.Add(mainStockInfo);
                                }
                                if (!GlobalValues.ContractDataDicFutures.ContainsKey(mainUseContract.code))
                                {
                                    GlobalValues.ContractListFutures.Add(mainUseContract);
                                    GlobalValues.ContractDataDicFutures.TryAdd(mainUseContract.code, mainUseContract);
                                }
                            }
                            // The main market info is added to the trade data lists without the
                            // presence checks used above, so repeated replies add it again.
                            TradeDataInfo tradeDataInfo = TradeDataManager.Instance[mainStockInfo.TradeType];
                            if (tradeDataInfo != null)
                            {
                                tradeDataInfo.MarketInfoList.Add(mainStockInfo);
                                TradeDataManager.MarketInfoList.Add(mainStockInfo);
                            }
                        }
                        else
                        {
                            GlobalFunctions.logOperation("主力合约数据" + contractNo + "不存在");
                        }
                    }
                    GlobalFunctions.logOperation("生成主力合约数据" + GlobalValues.lstMainContract.Count + "条");
                }
                // Next step in the futures chain. The currency handler ends the futures load or
                // starts the stock one.
                requestCurrency();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Merges HK broker records into BrokerDataList and rebuilds their id-to-name entries in
        /// BrokerDataDic. A broker id field may hold several comma-separated ids. Then the stock
        /// currencies are requested.
        /// </summary>
        private void do_ReceiveBrokerDataListStockHK(NetInfo obj)
        {
            try
            {

                GlobalFunctions.logOperation("开始处理收到的港股经纪商数据");
                List<BrokerInfo> useBrokerList = CommonClassLib.CommonFunction.ObjectListFromString<BrokerInfo>(BrokerInfo.MyPropToString(), obj.infoT);
                



                if (useBrokerList != null && useBrokerList.Count > 0)
                {

                    GlobalFunctions.logOperation("收到港股经纪商数据" + useBrokerList.Count + "条");
                    foreach (BrokerInfo brokerInfo in useBrokerList)
                    {
                        // Records without a BrokerId are ignored entirely. The later isNull check
                        // covers values that isNull rejects but IsNullOrEmpty accepts.
                        if (string.IsNullOrEmpty(brokerInfo.BrokerId))
                        {
                            continue;
                        }
                        // A record matches on the whole BrokerId string. For a match, every id of
                        // the old record is removed from the dictionary before the new record
                        // replaces it.
                        BrokerInfo t = GlobalValues.BrokerDataList.FirstOrDefault(p => p.BrokerId == brokerInfo.BrokerId);
                        if (t == null)
                        {
                            GlobalValues.BrokerDataList.Add(brokerInfo);
                        }
                        else
                        {
                            foreach (string oneBrokerId in t.BrokerId.Split(',').Select(x => x.Trim()).ToArray())
                            {
                                string tmpBrokerId = oneBrokerId;
                                // Ids shorter than 4 characters that do not start with + or - are
                                // zero-padded: "12" becomes "0012", "+5" stays, and "12345" stays.
                                if (!tmpBrokerId.StartsWith("+") && !tmpBrokerId.StartsWith("-") && tmpBrokerId.Length < 4)
                                {
                                    tmpBrokerId = tmpBrokerId.PadLeft(4, '0');
                                }
                                if (GlobalValues.BrokerDataDic.ContainsKey(tmpBrokerId))
                                {
                                    GlobalValues.BrokerDataDic.Remove(tmpBrokerId);
                                }
                            }
                            GlobalValues.BrokerDataList.Remove(t);
                            GlobalValues.BrokerDataList.Add(brokerInfo);
                        }
                        // An expired record has already replaced the old one in BrokerDataList,
                        // and the old ids are gone from the dictionary, but its own ids are not
                        // added.
                        if (!string.IsNullOrEmpty(brokerInfo.LastValidDate))
                        {
                            if (brokerInfo.LastValidDate.CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) < 0)
                            {
                                GlobalFunctions.logOperation("股票经纪商数据已过期：" + brokerInfo.MyToString());
                                continue;
                            }
                        }

                        if (GlobalFunctions.isNull(brokerInfo.BrokerId))
                        {
                            GlobalFunctions.logOperation("股票经纪商数据无brokerid：" + brokerInfo.MyToString());
                            continue;
                        }
                        // The name follows the current language, English for en-US and Chinese
                        // otherwise. A blank name falls back to the other language, and the record
                        // is skipped if both are blank.
                        string brokerName = GlobalValues.currentLanguage == "en-US" ? brokerInfo.BrokerName_US : brokerInfo.BrokerName_CN;
                        if (GlobalFunctions.isNull(brokerName))
                        {
                            brokerName = GlobalValues.currentLanguage != "en-US" ? brokerInfo.BrokerName_US : brokerInfo.BrokerName_CN;
                        }
                        if (GlobalFunctions.isNull(brokerName))
                        {
                            GlobalFunctions.logOperation("股票经纪商数据无brokername：" + brokerInfo.MyToString());
                            continue;
                        }
                        // Each comma-separated id is trimmed and padded like the removal step, so
                        // that removal and insertion use the same keys.
                        foreach (string oneBrokerId in brokerInfo.BrokerId.Split(',').Select(x => x.Trim()).ToArray())
                        {
                            string tmpBrokerId = oneBrokerId;
                            if (!tmpBrokerId.StartsWith("+") && !tmpBrokerId.StartsWith("-") && tmpBrokerId.Length < 4)
                            {
                                tmpBrokerId = tmpBrokerId.PadLeft(4, '0');
                            }
                            if (!GlobalValues.BrokerDataDic.ContainsKey(tmpBrokerId))
                            {
                                GlobalValues.BrokerDataDic.Add(tmpBrokerId, brokerName);
                            }
                            else
                            {

                                GlobalValues.BrokerDataDic.Remove(tmpBrokerId);
                                GlobalValues.BrokerDataDic.Add(tmpBrokerId, brokerName);
                            }
                        }
                    }

                }
                GlobalFunctions.logOperation("开始处理收到的港股经纪商数据完成");
                // Next step in the stock chain, which ends in do_ReceiveCurrencyDataStock.
                requestCurrencyStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies one stock contract requested with type "1" through requestContractData, then
        /// refreshes the front server's stock trade data with it.
        /// </summary>
        private void do_ReceiveContractStockHKData(NetInfo obj)
        {
            try
            {
                // An empty payload means no contract was returned. The echoed exchange and code
                // are logged.
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    GlobalFunctions.logOperation("更新指定股票合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }
                ContractStockHK ush = new ContractStockHK();
                ush.MyReadString(obj.infoT);
                BaseLib.GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(ush, false);

                this.main.frontserverLogic.updateTradeDataStock(ush);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles each stock contract page. Every record is merged, the direct login window is
        /// told of progress, and further pages are followed. After the last page it moves on to the
        /// tick tables.
        /// </summary>
        private void do_ReceiveContractDataStock(NetInfo obj)
        {
            try
            {
                List<ContractStockHK> useStockContractList = CommonClassLib.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), obj.infoT);
                if (useStockContractList != null && useStockContractList.Count > 0)
                {

                    GlobalFunctions.logOperation("收到股票合约数据" + useStockContractList.Count + "条");
                    int realNum = 0;
                    foreach (ContractStockHK item in useStockContractList)
                    {
                        BaseLib.GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(item, false);
                        realNum++;
                    }

                    GlobalFunctions.logOperation("加载股票合约数据" + realNum + "条");
                    if (this.main.loginDirect != null)
                    {
                        InfoData sendinfo = new InfoData();
                        sendinfo.InfoType = InfoType.LoadContractStockMiddle;
                        sendinfo.Info = "";
                        this.main.loginDirect.SendInfoToFrom(sendinfo);
                    }
                    // A systemCode other than "0" marks more pages, but the next page is requested
                    // only when clientNo is "1". The method returns either way, so the tick
                    // request is sent only from a final or empty page.
                    if (obj.systemCode != "0")
                    {
                        if (obj.clientNo == "1")
                        {
                            requestContractStockHK(GlobalFunctions.PaseInt(obj.systemCode));
                        }
                        return;
                    }

                }

                // The total logged is the size of allMarketInfoDicStockHK after all pages, not a
                // count of this page.
                GlobalFunctions.logOperation("共加载股票合约数：" + GlobalValues.allMarketInfoDicStockHK.Count);
                requestUpperTickStockHK();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       
        /// <summary>
        /// Merges HK stock tick steps by code and starting price, groups them by code into
        /// UpperTickListStockHKDic, and attaches each group to the stocks whose FUpperTickCode
        /// matches. It then starts the paged stock plate load.
        /// </summary>
        private void do_ReceiveUpperTickDataStock(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的股票跳点数据");

                List<UpperTick> useStockContractList = CommonFunction.CommonFunction.ObjectListFromString<UpperTick>(UpperTick.MyPropToString(), obj.infoT);

                if (useStockContractList != null && useStockContractList.Count > 0)
                {
                    foreach (UpperTick ot in useStockContractList)
                    {
                        // Rows without a tick code are dropped, and so are expired rows, using the
                        // same yyyy-MM-dd text comparison as the plates.
                        if (string.IsNullOrEmpty(ot.FUpperTickCode))
                        {
                            continue;
                        }
                        if (!string.IsNullOrEmpty(ot.LastValidDate))
                        {
                            if (ot.LastValidDate.CompareTo(DateTime.Now.ToString("yyyy-MM-dd")) < 0)
                            {
                                GlobalFunctions.logOperation("股票跳点数据已过期：" + ot.MyToString());
                                continue;
                            }

                        }
                        // A row with a known code and FPriceFrom updates the stored row's fields
                        // in place. A new pair is appended.
                        UpperTick ot2 = GlobalValues.UpperTickListStockHK.FirstOrDefault(p => p.FUpperTickCode == ot.FUpperTickCode && p.FPriceFrom == ot.FPriceFrom);
                        if (ot2 == null)
                        {
                            GlobalValues.UpperTickListStockHK.Add(ot);
                        }
                        else
                        {

                            ot2.FDotNum = ot.FDotNum;
                            ot2.FLowerTick = ot.FLowerTick;
                            ot2.FProductDot = ot.FProductDot;
                            ot2.FUpperTick = ot.FUpperTick;
                            ot2.LastValidDate = ot.LastValidDate;
                            ot2.ModifyDate = ot.ModifyDate;
                        }
                    }
                    GlobalValues.UpperTickListStockHK.OrderBy(p => p.FUpperTickCode + " " + p.FPriceFrom);
                }
                // Grouping runs over the whole global list. For a code already in the dictionary,
                // the rows are appended to its existing list, so a second reply adds rows to the
                // existing groups.
                foreach (UpperTick ot in GlobalValues.UpperTickListStockHK)
                {
                    if (string.IsNullOrEmpty(ot.FUpperTickCode))
                    {
                        continue;
                    }
                    if(GlobalValues.UpperTickListStockHKDic.ContainsKey(ot.FUpperTickCode))
                    {
                        GlobalValues.UpperTickListStockHKDic[ot.FUpperTickCode].Add(ot);
                    }
                    else
                    {
                        List<UpperTick> tmpList = new List<UpperTick>();
                        tmpList.Add(ot);
                        GlobalValues.UpperTickListStockHKDic.TryAdd(ot.FUpperTickCode, tmpList);
                    }
                }
                // Stocks get the shared list object from the dictionary, not a copy, so later
                // changes to a group are visible through every stock with that code.
                foreach (StockInfo stockInfo in GlobalValues.AllMarketInfoListStockHK)
                {
                    if (!string.IsNullOrEmpty(stockInfo.FUpperTickCode))
                    {
                        if(GlobalValues.UpperTickListStockHKDic.ContainsKey(stockInfo.FUpperTickCode))
                        {
                            stockInfo.upperTickList=GlobalValues.UpperTickListStockHKDic[stockInfo.FUpperTickCode];
                        }
                    }
                }
                
                GlobalFunctions.logOperation("开始处理收到的港股经纪商数据完成");
                // Passing 0 clears plateDataListStock and asks for the first stock plate page.
                requestPlateInfoListStock(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Applies user-specific fees to products already built by do_ReceiveCommodityInfoLst, on
        /// the UI thread, then notifies the main form with codes 2027 and 1145.
        /// </summary>
        private void do_ReceiveCommodityFeeLst(NetInfo obj)
        {
            try
            {
                List<CommodityInfo> commodityFeeList = CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommodityInfo.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    foreach (ProductInfo product in GlobalValues.ProductInfoLst)
                    {
                        // Products are matched by exchange and commodity number. Products without
                        // a fee row keep their values, and the *Default fields are never touched
                        // here, so they still hold the server defaults.
                        CommodityInfo CISelf = commodityFeeList.Where(x => x.FExchangeNo == product.ExchangeNo && x.FCommodityNo == product.CommodityNo).FirstOrDefault();
                        if (CISelf != null)
                        {
                            product.DotProfit = CISelf.FDotProfit;
                            product.DipositMoney = CISelf.FDipositMoney;
                            product.DipositMoneyKeep = CISelf.FDipositMoneyKeep;
                            product.Leverage = CISelf.FLeverage;
                        }
                    }
                    this.main.SendInfoToFrom(2027, 1145, true);
                }));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds ProductInfoLst on the UI thread from the commodity list, keeping only
        /// commodities that have a futures contract. Products take their currency, name and tick
        /// data from that contract, then the main form is notified with codes 2027 and 2026.
        /// </summary>
        private void do_ReceiveCommodityInfoLst(NetInfo obj)
        {
            try
            {
                List<CommodityInfo> commodityInfoList = CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommodityInfo.MyPropToString(), obj.infoT);
                // A null list leaves ProductInfoLst untouched and sends no notification.
                if (commodityInfoList != null)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ProductInfoLst.Clear();
                        // Order: recommended first (FRecommend descending), then exchange number,
                        // then commodity number, so the list can be shown in this order.
                        foreach (CommodityInfo cm in commodityInfoList.OrderByDescending(h => h.FRecommend).ThenBy(i => i.FExchangeNo).ThenBy(k => k.FCommodityNo))
                        {
                            ProductInfo product = new ProductInfo();
                            product.ExchangeNo = cm.FExchangeNo;
                            product.CommodityNo = cm.FCommodityNo;
                            product.Recommend = cm.FRecommend;
                            // An FSize that does not parse leaves ContractSize at 0.
                            decimal ctsize = 0;
                            decimal.TryParse(cm.FSize, out ctsize);
                            product.ContractSize = ctsize;
                            product.DipositMoney = cm.FDipositMoney;
                            product.DipositMoneyKeep = cm.FDipositMoneyKeep;
                            product.CommodityType = cm.FFuturesType;
                            // An empty futures type defaults to "1".
                            if (string.IsNullOrEmpty(product.CommodityType))
                            {
                                product.CommodityType = "1";
                            }
                            product.DotProfit = cm.FDotProfit;
                            product.Leverage = cm.FLeverage;
                            product.FilledTotal = cm.FFilledTotal;

                            // The server values are also kept as defaults, so fee overrides from
                            // do_ReceiveCommodityFeeLst can be compared with or reset to them.
                            product.DotProfitDefault = cm.FDotProfit;
                            product.DipositMoneyDefault = cm.FDipositMoney;
                            product.DipositMoneyKeepDefault = cm.FDipositMoneyKeep;
                            product.LeverageDefault = cm.FLeverage;

                            // The first futures contract with the same exchange and commodity
                            // supplies the extra fields. Without one the product is not added,
                            // which is why the full contract load must come before this request.
                            UseContract CI = GlobalValues.ContractListFutures.Where(x => x.FExchangeNo == cm.FExchangeNo && x.FCommodityNo == cm.FCommodityNo).FirstOrDefault();
                            if (CI != null)
                            {
                                product.Currency = CI.CommodityFCurrencyNo;
                                // Only zh-CN uses the Chinese commodity name. Every other language
                                // uses the English one, falling back to the commodity number when
                                // it is empty.
                                if (GlobalValues.currentLanguage == "zh-CN")
                                {
                                    product.CommodityName = CI.CommodityFName;
                                }
                                else
                                {
                                    product.CommodityName = CI.CommodityFNameEN;
                                }
                                if (string.IsNullOrEmpty(product.CommodityName))
                                {
                                    product.CommodityName = CI.FCommodityNo;
                                }
                                product.UpperTick = CI.FUpperTick;
                                product.ProductDot = CI.FProductDot;
                                GlobalValues.ProductInfoLst.Add(product);
                            }
                        }
                        this.main.SendInfoToFrom(2027, 2026, true);
                    }));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion



        #endregion
        #region ==========请求数据==========
        #region 请求版本数据
        /// <summary>
        /// Sends GETVERSION with CurrentUserType as clientNo. requestTradeTime sets that type to
        /// "0" before this is reached in the startup chain.
        /// </summary>
        public void requestVersion()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GETVERSION;
                obj.clientNo = GlobalValues.CurrentUserType;
                // When the base holds a login reply, its infoT payload is forwarded with the
                // version request.
                if (LoginData != null)
                {
                    obj.infoT = LoginData.infoT;
                }
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求股票跳点数据
        /// <summary>
        /// Asks for the stock tick tables with clientNo "1". LastContractUpdateDay is sent as
        /// localSystemCode, as in the other contract-related requests.
        /// </summary>
        public void requestUpperTickStockHK()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetContractStockUpperTick;
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.clientNo = "1";
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求交易时间数据
        /// <summary>
        /// Start of the data load chain: the reply goes to do_ReceiveTradeTimeData, which requests
        /// the version.
        /// </summary>
        public void requestTradeTime()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetTradeTime;
                // Sets the global user type to "0" as a side effect, so every later read of
                // CurrentUserType, including the version request, sees "0".
                GlobalValues.CurrentUserType = "0";
                obj.clientNo = GlobalValues.CurrentUserType;
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="obj"></param>
        public void sendData(NetInfo obj)
        {
            // Every request sent by this class goes through here, so each outgoing message is
            // logged before the base class writes it.
            GlobalFunctions.logSended(obj.MyToString());
            base.sendData(obj);
        }
        #region 请求自定义合约策略数据
        /// <summary>
        /// Detail request for custom strategies, with the futures account and clientNo "0". Its
        /// reply only moves the chain to the futures plates.
        /// </summary>
        public void requestStrategyDetail()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GETSTRATEGYDETAIL;
                obj.accountNo = GlobalValues.CurrentUserFutures;
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.clientNo = "0";
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Requests custom strategy contracts for the futures account. Its reply is merged by
        /// do_ReceiveStrategyData, after which both futures contract lists are sorted.
        /// </summary>
        public void requestStrategy()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GETSTRATEGY;
                obj.accountNo = GlobalValues.CurrentUserFutures;
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.clientNo = "0";
                obj.compress = "2";
                sendData(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求板块数据
        /// <summary>
        /// Requests one page of stock plates. receviedNum is the page marker the server returned
        /// last time, and 0 starts a new series.
        /// </summary>
        public void requestPlateInfoListStock(int receviedNum = 0)
        {
            try
            {
                // Clearing only on 0 lets pages 2..n append to the same buffer. Calling with 0
                // during a series discards the pages gathered so far.
                if (receviedNum == 0)
                {
                    plateDataListStock.Clear();
                }
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetPlateListStockHK;
                obj.clientNo = VelnoVik.FormTradeStockHK.userType;//清算系统的1
                // The page marker travels in systemCode, as in the contract requests.
                obj.systemCode = receviedNum.ToString();
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Futures plate request. It clears the futures buffer on 0 and sends the futures user
        /// type, which the reply handler checks as "0" before following more pages.
        /// </summary>
        public void requestPlateInfoListFutures(int receviedNum = 0)
        {
            try
            {
                if (receviedNum == 0)
                {
                    plateDataListFutures.Clear();
                }
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetPlateList;
                obj.clientNo = VelnoVik.FormTradeFutures.userType;//清算系统的0
                obj.systemCode = receviedNum.ToString();
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Requests the active option list. This class has no receive branch for that code, so its
        /// reply is only passed to sendInfoToForm.
        /// </summary>
        public void requestActiveOptionList()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetActiveOptionList;
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求交易所数据
        /// <summary>
        /// Futures exchange request with clientNo "0". Its reply starts the futures contract
        /// download.
        /// </summary>
        public void requestExchange()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GETEXCHANGE;
                obj.clientNo = "0";
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stock exchange request with clientNo "1". Its reply starts the stock contract download.
        /// </summary>
        public void requestExchangeStockHK()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetExchangeStock;
                obj.clientNo = "1";//股票交易
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求币种数据
        /// <summary>
        /// Futures currency request. The futures user type in clientNo sends the reply to
        /// do_ReceiveCurrencyData.
        /// </summary>
        public void requestCurrency()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.CURRENCYLIST;
                obj.clientNo = VelnoVik.FormTradeFutures.userType;
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same code as the futures currency request, but the stock HK user type in clientNo routes
        /// the reply to do_ReceiveCurrencyDataStock.
        /// </summary>
        public void requestCurrencyStockHK()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.CURRENCYLIST;
                obj.clientNo = VelnoVik.FormTradeStockHK.userType;
                obj.compress = "2";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 请求股票港股经纪商数
        /// <summary>
        /// HK broker request with clientNo "1" and the last contract update day.
        /// </summary>
        public void requestBrokerListStockHK()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetStockHKBrokerList;
                obj.clientNo = "1";
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.compress = "2";
                obj.infoT = "";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求期货主力合约数据
        /// <summary>
        /// Requests the futures main contract list. The reply builds the locally generated main
        /// entries.
        /// </summary>
        public void requestMainContractListFutures()
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetMainContractList;
                obj.clientNo = "0";
                obj.compress = "2";
                obj.infoT = "";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #endregion
        #region 期货/证券/自选数据
        /// <summary>
        /// 请求期货合约 type=0-期货 type=1-证券  type=2-自选
        /// </summary>
        public void requestContractData(string type, string exchangeNo, string contractNo)
        {
            // Fetches a single contract. The type goes in todayCanUse, and the reply handler reads
            // it back to pick the stock ("1") or futures handler.
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ReqContractData;
                obj.exchangeCode = exchangeNo;
                obj.accountNo = contractNo;
                obj.todayCanUse = type;
                // Type "1" sends the HK stock user, and every other type sends the futures user.
                obj.clientNo = type == "1" ? GlobalValues.currentUserStockHK : GlobalValues.CurrentUserFutures;
                obj.compress = "2";
                obj.infoT = "";
                sendData(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region
        /// <summary>
        /// 请求期货合约
        /// </summary>
        public void requestContract(int receviedNum = 0)
        {
            // Requests a futures contract page. receviedNum 0 starts a new series, and later calls
            // pass the systemCode of the previous reply.
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GETTCONTRACT;
                obj.clientNo = "0";
                obj.systemCode = receviedNum.ToString();
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.compress = "2";
                obj.infoT = "";
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求证券合约
        /// </summary>
        public void requestContractStockHK(int receviedNum = 0)
        {
            // Stock contract page request. Replies with clientNo "1" and a non-zero systemCode
            // lead to the next call with that marker.
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetContractStock;
                obj.clientNo = "1";//股票交易
                obj.systemCode = receviedNum.ToString();
                obj.localSystemCode = GlobalValues.LastContractUpdateDay;
                obj.infoT = "";
                obj.compress = "2";
                sendData(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 请求商品信息列表
        /// <summary>
        /// 请求商品信息列表
        /// </summary>
        public void requestCommondityInfoLst(NetInfo requestInfo)
        {
            // Sends a bare GetCommondityInfoList with no try block, so an error here propagates to
            // the caller. The request is logged once here and once more by sendData.
            NetInfo obj = new NetInfo();
            obj.code = CommandCode.GetCommondityInfoList;
            GlobalFunctions.logSended("请求商品情报列表：" + obj.MyToString());
            sendData(obj);
        }

        #endregion
        #region 请求风险问题集合
        /// <summary>
        /// 请求风险问题集合
        /// </summary>
        public void requestQuestion()
        {
            // Requests the risk question list. The reply sets questionInfoLst and
            // VerifyQuestionLoaded directly in doOneReceivedData.
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetVerifyQuestionList;
                sendData(obj);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Reports a reply to the UI. In direct-login mode, every reply goes to loginDirect, with
        /// an InfoType for the startup and account codes it knows. Otherwise only login,
        /// goods-apply and money-apply replies are delivered, each to the form waiting for it.
        /// </summary>
        public void sendInfoToForm(NetInfo obj)
        {
            try
            {
                InfoData sendinfo = new InfoData();
                // Every reply, including codes with no branch below, reaches loginDirect with Info
                // set to the message. Unmatched codes keep the default InfoType.
                if (main.loginDirect != null)
                {
                    if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK || obj.code == CommandCode.UNLOGIN)
                    {
                        // A reply is a failure only when errorCode is non-empty and not SUCCESS,
                        // so an empty errorCode counts as success. Every branch below uses the
                        // same rule.
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoginFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoginOk;
                        }
                    }
                    else if (obj.code == CommandCode.LOGINRID)
                    {
                        sendinfo.InfoType = InfoType.LoginRid;
                    }
                    else if (obj.code == CommandCode.LOGINMULTI)
                    {
                        sendinfo.InfoType = InfoType.LoginMult;
                    }
                    else if (obj.code == CommandCode.GetTradeTime)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadTradeTimeFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadTradeTimeOk;
                        }

                    }
                    else if (obj.code == CommandCode.GETVERSION)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadVersionFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadVersionOk;
                        }

                    }
                    else if (obj.code == CommandCode.GETEXCHANGE)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadExchangeFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadExchangeOk;
                        }

                    }

                    else if (obj.code == CommandCode.GetExchangeStock)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadExchangeStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadExchangeStockOk;
                        }

                    }
                    else if (obj.code == CommandCode.GETTCONTRACT && string.IsNullOrEmpty(obj.infoT))
                    {
                        // Reached only when infoT is empty, meaning the contract download ended
                        // with no further data. Non-empty contract pages fall through with the
                        // default InfoType.
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadContractFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadContractOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetContractStock && string.IsNullOrEmpty(obj.infoT))
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadContractStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadContractStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.GETSTRATEGY)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadStrategyFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadStrategyOk;
                        }

                    }
                    else if (obj.code == CommandCode.GETSTRATEGYDETAIL)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadStrategyDetailFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadStrategyDetailOk;
                        }

                    }
                    else if (obj.code == CommandCode.CURRENCYLIST)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadCurrencyFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadCurrencyOk;
                        }
                    }
                    
                    else if (obj.code == CommandCode.ACCOUNTSEARCH)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadAccountFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadAccountOk;
                        }
                    }
                    else if(obj.code== CommandCode.GetAccountListStock)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadAccountStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadAccountStockOk;
                        }
                    }

                    else if (obj.code == CommandCode.OPENDETAIL)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadHoldDetailFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadHoldDetailOk;
                        }

                    }
                    else if (obj.code == CommandCode.GetHoldListStock)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadHoldStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadHoldStockOk;
                        }

                    }

                    else if (obj.code == CommandCode.GETYINGSUNLIST)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadYingSunFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadYingSunOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetConditionList)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadConditionFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadConditionOk;
                        }
                    }
                    else if (obj.code == CommandCode.FILLEDSEARCH)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadFilledFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadFilledOk;
                        }
                    }
                    else  if (obj.code == CommandCode.GetFilledListStock)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadFilledStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadFilledStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.ORDERSEARCH)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadOrderFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadOrderOk;
                        }
                    }
                     else if (obj.code == CommandCode.GetOrderListStock)
                    {
                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoadOrderStockFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoadOrderStockOk;
                        }
                    }
                    // The whole reply travels as Info, so the receiving window can read error
                    // codes and payload directly.
                    sendinfo.Info = obj;
                    main.loginDirect.SendInfoToFrom(sendinfo);
                }
                else
                {
                    // Outside direct-login mode, a login reply goes to one trading form chosen by
                    // clientNo and global flags. Forms that are not open are skipped, and the
                    // reply is dropped.
                    if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK)
                    {


                        if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            sendinfo.InfoType = InfoType.LoginFail;
                        }
                        else
                        {
                            sendinfo.InfoType = InfoType.LoginOk;
                        }

                        sendinfo.Info = obj;
                        // Futures logins are routed to the new or old set of trading forms by
                        // useNewTradeFlag. Within each set, the futures CN and strategy flags are
                        // checked before the general futures form.
                        if (obj.clientNo == VelnoVik.FormTradeFutures.userType)
                        {
                            if(GlobalValues.useNewTradeFlag)
                            {
                                if(GlobalValues.IsFuturesCNLoginFlag)
                                {
                                    // IsStrategyLoginFlag is one-shot. It is cleared before
                                    // delivery, so the next futures CN login goes to the futures
                                    // CN form even if the strategy form is not open.
                                    if(GlobalValues.IsStrategyLoginFlag)
                                    {
                                        //在新逻辑中存在一个问题，就是在期货登陆时，策略交易窗口还没有生成，这时做为异步调用登陆的话会生不成新窗口，所以这里要特殊处理
                                        GlobalValues.IsStrategyLoginFlag = false;
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategy))
                                        {
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategy) as FormTradeStrategy).SendInfoToFrom(sendinfo);
                                        }
                                        
                                    }
                                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCN))
                                    {
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCN) as FormTradeFuturesCN).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures) as FormTradeFutures).SendInfoToFrom(sendinfo);
                                }
                            }
                            else
                            {
                                // In the old form set, the one-shot flags are checked in order:
                                // futures CN or strategy, then quick, click or new-stock login,
                                // then old stock, new futures, and finally the old futures form.
                                if (GlobalValues.IsFuturesCNLoginFlag)
                                {
                                    if (GlobalValues.IsStrategyLoginFlag)
                                    {

                                        //在新逻辑中存在一个问题，就是在期货登陆时，策略交易窗口还没有生成，这时做为异步调用登陆的话会生不成新窗口，所以这里要特殊处理
                                        GlobalValues.IsStrategyLoginFlag = false;
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategyOld))
                                        {
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategyOld) as FormTradeStrategyOld).SendInfoToFrom(sendinfo);
                                        }

                                    }
                                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCNOld))
                                    {
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else
                                if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                {
                                    // A new-stock login is delivered first and its flag cleared.
                                    // Because it shares this branch, the quick or click handling
                                    // below also runs, and its else part delivers to an open
                                    // FormDragOrder when quick login is not set.
                                    if(GlobalValues.isStockNewLogion&&GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                    {
                                        GlobalValues.isStockNewLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).SendInfoToFrom(sendinfo);
                                    }
                                    // Each one-shot flag is cleared only when its form exists and
                                    // receives the reply. A flag whose form is closed stays set
                                    // for the next login.
                                    if (GlobalValues.isQuickLogin)
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormLightningHandOrder))
                                        {
                                            GlobalValues.isQuickLogin = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormLightningHandOrder) as FormLightningHandOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                                        {
                                            GlobalValues.isClickLogion = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormDragOrder) as FormDragOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                }
                                else if (GlobalValues.isStockOldLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                    {
                                        GlobalValues.isStockOldLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else if (GlobalValues.isFuturesNewLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesNew))
                                    {
                                        GlobalValues.isFuturesNewLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesNew) as FormTradeFuturesNew).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesOld).SendInfoToFrom(sendinfo);
                                }
                            }
                            
                        }
                        else if (obj.clientNo == VelnoVik.FormTradeStockHK.userType && GlobalValues.isTradeFormLogin)
                        {
                            // HK stock logins from a trade form go to FormTradeStockHK in the new
                            // set. In the old set they follow the same flag order as futures,
                            // ending with the old HK form.
                            if(GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHK))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHK) as FormTradeStockHK).SendInfoToFrom(sendinfo);
                                }
                            }
                            else
                            {
                                if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                {
                                    if (GlobalValues.isStockNewLogion && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                    {
                                        GlobalValues.isStockNewLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).SendInfoToFrom(sendinfo);
                                    }
                                    if (GlobalValues.isQuickLogin)
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormLightningHandOrder))
                                        {
                                            GlobalValues.isQuickLogin = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormLightningHandOrder) as FormLightningHandOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                                        {
                                            GlobalValues.isClickLogion = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormDragOrder) as FormDragOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                }
                                else if (GlobalValues.isStockOldLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                    {
                                        GlobalValues.isStockOldLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHKOld) as FormTradeStockHKOld).SendInfoToFrom(sendinfo);
                                }
                            }
                            
                        }
                        else if (obj.clientNo == VelnoVik.FormTradeStockCN.userType)
                        {
                            // Mainland stock logins go to FormTradeStockCN in the new set. In the
                            // old set, both the old and the new CN forms receive the reply if they
                            // are open.
                            if(GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCN) as FormTradeStockCN).SendInfoToFrom(sendinfo);
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld).SendInfoToFrom(sendinfo);
                                }
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNNew))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNNew) as FormTradeStockCNNew).SendInfoToFrom(sendinfo);
                                }
                            }
                        }
                        else if (obj.clientNo == VelnoVik.FormTradeStockHK.userType && !GlobalValues.isTradeFormLogin)
                        {
                            // HK user-type logins not started from a trade form go to the AM stock
                            // forms, FormTradeStockAM in the new set or the old AM form as the
                            // final fallback.
                            if(GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAM) as FormTradeStockAM).SendInfoToFrom(sendinfo);
                                }
                            }
                            else
                            {
                                if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                {
                                    if (GlobalValues.isStockNewLogion && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                                    {
                                        GlobalValues.isStockNewLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).SendInfoToFrom(sendinfo);
                                    }
                                    if (GlobalValues.isQuickLogin)
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormLightningHandOrder))
                                        {
                                            GlobalValues.isQuickLogin = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormLightningHandOrder) as FormLightningHandOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                                        {
                                            GlobalValues.isClickLogion = false;
                                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormDragOrder) as FormDragOrder).SendInfoToFrom(sendinfo);
                                        }
                                    }
                                }
                                else if (GlobalValues.isStockOldLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                                    {
                                        GlobalValues.isStockOldLogion = false;
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).SendInfoToFrom(sendinfo);
                                    }
                                }
                                else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAMOld))
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAMOld) as FormTradeStockAMOld).SendInfoToFrom(sendinfo);
                                }
                            }
                            
                        }
                    }
                    else if (obj.code == CommandCode.GoodsApply)
                    {
                        // A goods application reply reaches FormDepositGoods only while it is
                        // open. Otherwise it is dropped.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDepositGoods))
                        {
                            sendinfo.InfoType = InfoType.DepositGoods_Send_RequestInfo;//中期所期转现请求申请返回
                            sendinfo.Info = obj;
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormDepositGoods) as FormDepositGoods).SendInfoToFrom(sendinfo);
                        }
                    }
                    else if (obj.code == CommandCode.MoneyApply)
                    {
                        // A money transfer reply reaches FormAccessMoney only while it is open,
                        // tagged TransferMoney_Send_RequestInfo.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormAccessMoney))
                        {
                            sendinfo.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                            sendinfo.Info = obj;
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormAccessMoney) as FormAccessMoney).SendInfoToFrom(sendinfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
