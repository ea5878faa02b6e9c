/*
 * Handles replies from a front server during startup and while a session runs. The trade-time
 * reply stores the session times and then asks for the version. The version reply does one of
 * three things: it goes on, it records a suggested update, or it starts the updater and exits.
 * When it goes on, it asks for the futures or the HK stock exchange list, and that reply loads
 * local contract files and requests contracts. Other methods clear and reload each market's trade
 * data, and handle transfer, password and commodity replies. All of them write to the shared
 * GlobalValues and AccountManager state and use main.Invoke to run form work on the UI thread.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using SystemLogin;
using GroupTradeLib.Logic;
using InvestLang;
using VelnoVik;
using FenneLio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using UserCenterLogic.Logic;
using VelnoVik.TELNORIO;
using CTPInvoke.CTP.MAC;
using CTPInvoke.CTP.USER;
using VelnoVik.CommonControls;
using DevExpress.XtraBars.Bars;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        #region 业务处理

        /// <summary>
        /// 交易所数据返回结果
        /// </summary>
        private void do_ReceiveExchangeData(NetInfo obj)
        {
            try
            {
                // The futures exchange list is filled only once. A later reply returns here, so
                // the added pseudo-exchanges, the contract file loading and requestContract run
                // only for the first reply that finds the list empty.
                if (GlobalValues.ExchangeList.Count>0)
                {
                    return;
                }
                // The reply text is parsed with the property layout from
                // Exchange.MyPropToString(). Each Exchange becomes a JiaoYiSuoInfo with only its
                // code and name copied, and the server's order is kept.
                List<Exchange> ExchangeLst = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);
                for (int i = 0; i < ExchangeLst.Count; i++)
                {
                    Exchange exchange = ExchangeLst[i];
                    JiaoYiSuoInfo info = new JiaoYiSuoInfo();
                    info.code = exchange.FExchangeNo;
                    info.name = exchange.FName;
                    GlobalValues.ExchangeList.Add(info);
                }

                //跨期
                JiaoYiSuoInfo kuaqiInfo=new JiaoYiSuoInfo();
                // An entry whose code and name are both KUAQI_NAME is added after all the server
                // exchanges, so it is always listed after them.
                kuaqiInfo.code=GlobalConstants.KUAQI_NAME;
                kuaqiInfo.name=GlobalConstants.KUAQI_NAME;
                GlobalValues.ExchangeList.Add(kuaqiInfo);

                //期权
                JiaoYiSuoInfo qqInfo = new JiaoYiSuoInfo();
                // An entry keyed by the option contract-type constant is added last, after the
                // KUAQI_NAME entry.
                qqInfo.code = GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
                qqInfo.name = GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
                GlobalValues.ExchangeList.Add(qqInfo);

                //外盘
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    // The local contract files are loaded before requestContract(0) is sent, so
                    // the cached contracts are already in memory when the contract replies arrive.
                    GlobalFunctions.loadLocalContractDataFutures(GlobalValues.ContractListFileFutures);
                }

                //内盘
                if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                {
                    // Only one inner-market loader runs, and only when CanUseFuturesInnerFlag is
                    // set. If InnerTradeFlag is false, the CTP contract file is loaded. If it is
                    // true, the inner futures file is loaded in the else branch.
                    GlobalFunctions.loadInnerContractData(GlobalValues.ContractListFileCTPFuturesCN);
                }
                else if (GlobalValues.CanUseFuturesInnerFlag && GlobalValues.InnerTradeFlag)
                {
                    GlobalFunctions.loadLocalContractDataFuturesInner(GlobalValues.ContractListFileFuturesInner);
                }
                
                //请求合约
                requestContract(0);
                
            }
            catch (Exception exc)
            {
                // Any failure in parsing or loading is logged and swallowed. Because
                // requestContract is the last step, a failure before it means no contract request
                // is sent.
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 交易所数据返回结果
        /// </summary>
        private void do_ReceiveExchangeDataStock(NetInfo obj)
        {
            try
            {
                // This handler has no early return, unlike the futures one. It can run again and
                // again, and it avoids duplicates by checking each exchange code.
                List<Exchange> ExchangeLst = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);
                for (int i = 0; i < ExchangeLst.Count; i++)
                {
                    Exchange exchange = ExchangeLst[i];
                    JiaoYiSuoInfo info = new JiaoYiSuoInfo();
                    info.code = exchange.FExchangeNo;
                    info.name = exchange.FName;
                    info.FSettleType = exchange.FSettleType;
                    // A code already in ExchangeStockList keeps its first entry. A later entry
                    // with the same code is dropped, even if its FSettleType differs.
                    if (GlobalValues.ExchangeStockList.FirstOrDefault(p=>p.code==info.code)==null)
                    {
                        GlobalValues.ExchangeStockList.Add(info);
                    }
                   
                }

                //请求合约
                GlobalFunctions.loadLocalContractDataStockHK(GlobalValues.ContractListFileStockHK);
                // The HK contract file is loaded into memory just before the contract request
                // starts at index 0.
                requestContractStockHK(0);
            }
            catch (Exception exc)
            {
                // If parsing throws, the local HK contract load and the contract request are both
                // skipped.
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 下载更新程序
        /// </summary>
        private bool downloadUpdateProgram()
        {
            try
            {
                // The working directory is the base path, and its config subfolder is where the
                // download is staged.
                string selfDir = Directory.GetCurrentDirectory();

                // The FTP host, user and password are read from the FTPServer section of
                // SystemSetConfig.
                FTPClass ftpclass = new FTPClass(GlobalFunctions.getIniValueFromDic("FTPServer", "IP", GlobalValues.SystemSetConfig), GlobalFunctions.getIniValueFromDic("FTPServer", "User", GlobalValues.SystemSetConfig), GlobalFunctions.getIniValueFromDic("FTPServer", "PassWrd", GlobalValues.SystemSetConfig));
                string updatePath = "UpdateClientV2/update2.exe";

                string errMsg = "";
                // The file lands in the config folder first, so a failed download does not touch
                // the copy in the working directory. errMsg carries any failure text back.
                ftpclass.Download(selfDir + "\\config\\", updatePath, out errMsg);

                // A download counts as good only when the staged file exists and errMsg is empty,
                // so a staged file left over from an earlier try is not used after a failed
                // download.
                if (File.Exists(selfDir + "\\config\\update2.exe") && errMsg == "")
                {
                    // The old update2.exe is deleted first because File.Move will not overwrite an
                    // existing file. File.Delete does nothing when the file is missing.
                    File.Delete(selfDir + "\\update2.exe");
                    File.Move(selfDir + "\\config\\update2.exe", selfDir + "\\update2.exe");
                    return true;
                }

                // Reached when no staged file exists or the download reported an error, and the
                // working directory is left unchanged.
                return false;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
                // An exception here, for example from a locked file during the move, also gives
                // false, so callers only see success or failure.
                return false;
            }
        }

        /// <summary>
        /// 版本信息返回结果
        /// </summary>
        private void do_ReceiveVersionData(NetInfo obj)
        {
            try
            {
                VersionInfo version = new VersionInfo();
                // The server's version fields, including version and MustVersion, are parsed from
                // the reply text.
                version.MyReadString(obj.infoT);

                string selfDir = Directory.GetCurrentDirectory();
                // The local version comes from the Version/No key of SystemSetConfig and is stored
                // globally before any comparison.
                string versionLocal = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                GlobalValues.VersionNo = versionLocal;//本地版本号
                // The UI delegate can set this to false. main.Invoke waits for the delegate to
                // finish, so the check after it sees the final value.
                bool needLoadData = true;

                // The decision runs on the UI thread because the forced-update path may show a
                // notice dialog or a message box.
                main.Invoke(new Action(() =>
                {
                    // The code sets upGradeType to 1 when the versions are equal, to 2 for a
                    // suggested update and to 3 when the local version is empty or below
                    // MustVersion.
                    int upGradeType = 0;
                    string strVe = "";
                    // An empty local version takes the same path as a forced update.
                    if (GlobalFunctions.isNull(versionLocal))
                    {
                        upGradeType = 3;
                        strVe = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                    }
                    else if (versionLocal == version.version)
                    {
                        // This is an exact string match, so "1.2" and "1.2.0" count as different
                        // and go on to the comparison below.
                        upGradeType = 1;//不升级
                    }
                    else
                    {
                        // The update is forced only when the local version is below MustVersion. A
                        // plain mismatch with the server's version is only suggested.
                        bool forceUpdate = false;
                        if (!GlobalFunctions.isNull(version.MustVersion))
                        {
                            // Both versions are split on dots and compared number by number from
                            // the left, and the first segment that differs decides. Local 2.3.9
                            // against 2.4.0 is forced because 3 < 4. Local 2.5.0 against 2.4.9
                            // stops at 5 > 4 and is not forced.
                            string[] arrLocal = versionLocal.Split('.');
                            string[] arrServer = GlobalFunctions.nvl(version.MustVersion).Split('.');
                            for (int v = 0; v < arrLocal.Length; v++)
                            {
                                // The loop stops when MustVersion runs out of segments, so local
                                // 2.4.1 against 2.4 is not forced. The loop is bounded by the
                                // local segments, so local 2.4 against 2.4.1 is not forced either.
                                if (arrServer.Length <= v)
                                {
                                    break;
                                }
                                // The segments are compared as parsed integers rather than as
                                // text, so 10 ranks above 9.
                                if (GlobalFunctions.PaseInt(arrLocal[v]) < GlobalFunctions.PaseInt(arrServer[v]))
                                {
                                    // The first lower segment decides, and the later segments are
                                    // not looked at.
                                    forceUpdate = true;
                                    break;
                                }
                                else if (GlobalFunctions.PaseInt(arrLocal[v]) > GlobalFunctions.PaseInt(arrServer[v]))
                                {
                                    // The first higher segment also ends the check, leaving
                                    // forceUpdate false.
                                    break;
                                }
                                //相等，前一段相等才继续后面的段
                            }
                        }

                        // Only a forced result shows message 100394. Every other mismatch shows
                        // 100393.
                        if (forceUpdate)
                        {
                            upGradeType = 3;
                            strVe = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                        }
                        else
                        {
                            // A differing version that is not below MustVersion gets type 2. This
                            // includes a local version newer than the server's, and any version
                            // when MustVersion is empty.
                            upGradeType = 2;
                            strVe = GlobalFunctions.getTxtByKey("Msg_Content_100393");
                        }
                    }

                    // When CanUpdateVersionFlag is off, the result is computed but nothing acts on
                    // it, and loading goes on as normal.
                    if (GlobalValues.CanUpdateVersionFlag)
                    {
                        //建议更新
                        if (upGradeType == 2)
                        {
                            // A suggested update only records the flag, the message and the server
                            // version in GlobalValues, and startup carries on.
                            GlobalValues.hasNewVersion = true;
                            GlobalValues.updateMsg = strVe;
                            GlobalValues.lastVersion = version.version;
                        }
                        else if (upGradeType == 3)
                        {
                            // Without a loginDirect, conFlag stays false and no updater starts,
                            // but the forced path below still ends the session.
                            bool conFlag = false;
                            if (main.loginDirect!=null)
                            {
                                // updateNotice shows the message, and its boolean result decides
                                // whether the updater is launched.
                                conFlag = main.loginDirect.updateNotice(strVe);
                            }
                            if (conFlag)
                            {
                                // When isMultRunCheck returns true, message 100071 is shown
                                // instead and the updater is not started.
                                if (main.mainLogicObj.isMultRunCheck())
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100071"));
                                }
                                else
                                {
                                    // Before Update.exe starts, tmpversion.ini gets the target
                                    // version and IsUpdate=1, and the current language is saved to
                                    // the self config file.
                                    main.IniWriteValue("Version", "No", version.version, selfDir + "\\config\\tmpversion.ini");
                                    main.IniWriteValue("Version", "IsUpdate", "1", selfDir + "\\config\\tmpversion.ini");
                                    GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", BaseLib.GlobalValues.currentLanguage, GlobalValues.SelfSystemSetConfig, true);
                                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, BaseLib.GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                                    // The program started here is Update.exe in the working
                                    // directory.
                                    System.Diagnostics.Process.Start(selfDir + "\\Update.exe");
                                }
                            }
                            //不需要输入密码
                            GlobalValues.exitNoNoticeFlag = true;
                            // Whatever the user answered, a forced update stops data loading.
                            // exitNoNoticeFlag and hasLogin let the exit go ahead without a
                            // password prompt.
                            needLoadData = false;
                            BaseLib.GlobalValues.hasLogin = true;//直接退出，不做任何操作
                        }
                    }
                }));

                
                // The exit runs after Invoke returns and not inside the UI delegate. The exchange
                // requests below are then skipped.
                if (!needLoadData)
                {
                    main.doExit();
                    return;//强制升级直接退出
                }

                // Only one exchange request is sent, and futures takes priority over HK stock.
                // With neither flag set, nothing is requested and the chain ends here.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    requestExchange();
                }
                else if (GlobalValues.CanUseStockHKAMFlag)
                {
                    requestExchangeStockHK();
                }

            }
            catch (Exception exc)
            {
                // A parse or UI failure is logged and neither exchange request is sent, so startup
                // stops at this step.
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 进度请求结果
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveProcessInfo(NetInfo obj)
        {
            // There is no try/catch here, so a parsing exception goes up to the caller and the
            // form is never notified.
            List<ApplyStatusInfo> requestProcessInfoList = CommonFunction.CommonFunction.ObjectListFromString<ApplyStatusInfo>(ApplyStatusInfo.MyPropToString(), obj.infoT);
            main.Invoke(new Action(() =>
            {
                // The parsed list is passed to form key 1063 with code 2014 on the UI thread.
                main.SendInfoToFrom(1063, 2014, requestProcessInfoList);
            }));
        }

        /// <summary>
        /// 查询行情连接结果
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveAskMarketRslt(NetInfo obj)
        {
            // Rights and market setup happen only when the reply succeeded and has a payload. A
            // failed or empty reply only reaches the forward at the end.
            if (obj.errorCode == ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.infoT))
            {
                LoginResponseInfo info = new LoginResponseInfo();
                info.MyReadString(obj.infoT);

                main.Invoke(new Action(() =>
                {
                    // The command code of the reply picks the market. A code that is neither
                    // leaves both branches out but still reaches the FormAllMarket notice.
                    if (obj.code == CommandCode.AskMarketFuture)
                    {
                        // User rights are applied before the futures market data is set up.
                        SetUserRightFutures(info);

                        main.initMarketDataFutures();

                        //发起外盘行情通知
                        main.SendInfoToFrom(2000, 2030, null);
                    }
                    else if (obj.code == CommandCode.AskMarketStock)
                    {
                        // The HK rights are set before initMarketDataStockHK, in the same order as
                        // for futures.
                        SetUserRightStockHK(info);
                        main.initMarketDataStockHK();

                        //发起港股行情通知
                        main.SendInfoToFrom(2022, 2030, null);

                        // Only the HK branch shows the important notice after its market notice is
                        // sent.
                        main.ShowImportantNotice();
                        
                    }
                    // FormAllMarket gets code 2030 through the default layout handler after either
                    // kind of successful reply.
                    GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(2030, null);
                }));
            }

            // The raw reply is always forwarded to 1063 with 1244, whether it succeeded or not.
            main.Invoke(new Action(() =>
            {
                main.SendInfoToFrom(1063, 1244, obj);
            }));
        }
        
        
        /// <summary>
        /// 清掉交易数据
        /// </summary>
        public void clearTradeData()
        {
            try
            {
                // Futures data is cleared only when no futures front server is registered or this
                // object is that server, so another connection cannot wipe data it does not own.
                if (AccountManager.Futures.FrontServer == null || AccountManager.Futures.FrontServer == this)
                {
                    this.main.clearMarketDataRightFutures();
                    this.main.mainLogicObj.clearTradeDataFuturesOut();
                    // Inner futures data exists only under InnerTradeFlag, so it is cleared only
                    // then.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        this.main.mainLogicObj.clearTradeDataFuturesIn();
                    }
                }

                // The same ownership check guards the HK stock data, on its own, so one object may
                // clear both markets or only one.
                if (AccountManager.StockHK.FrontServer == null || AccountManager.StockHK.FrontServer == this)
                {
                    this.main.clearMarketDataRightStock();
                    this.main.mainLogicObj.clearTradeDataStock();
                }

                //断连通知
                InfoData info = new InfoData();
                // A ConnectFail notice with Info "1" goes only to forms with key 1009 in
                // NeedMarketFormList, and it is sent whether or not any clearing happened.
                info.InfoType = InfoType.ConnectFail;
                info.Info = "1";
                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form.GetFromKey() == 1009)
                    {
                        form.SendInfoToFrom(info);
                    }
                }
            }
            catch (Exception exc)
            {
                // If a clear call throws, the clears after it and the disconnect notice are
                // skipped, and only the log records it.
                GlobalFunctions.logException(exc);
            }
        }
        
        /// <summary>
        /// 重新加载期货交易数据
        /// </summary>
        public void reloadTradeDataFutures()
        {
            try
            {
                // The clearing runs synchronously on the UI thread and finishes before the new
                // requests are sent, so fresh replies cannot be mixed into old data.
                main.Invoke(new Action(() =>
                {
                    this.main.mainLogicObj.clearTradeDataFuturesOut();
                    if (GlobalValues.InnerTradeFlag)
                    {
                        this.main.mainLogicObj.clearTradeDataFuturesIn();
                    }
                }));

                //期货走手续费按天生成函数
                this.main.frontserverLogic.RequesCommissionFuturesOut(AccountManager.Futures.UserId);

                //请求账户资金
                AccountManager.Futures.LoginState = AccountState.ResetSuccess;
                // LoginState is set to ResetSuccess before the account request is sent, so the
                // state is already in place when the reply is handled.
                requestAccount();//重新请求账户
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 重新加载港股交易数据
        /// </summary>
        public void reloadTradeDataStockHK()
        {
            try
            {
                // HK follows the futures steps in order: clear on the UI thread, request
                // commission data, set the state, then request the account.
                main.Invoke(new Action(() =>
                {
                    this.main.mainLogicObj.clearTradeDataStock();
                }));

                //港股走手续费按天生成函数
                this.main.frontserverLogic.RequesCommissionStock(AccountManager.StockHK.UserId);

                //请求账户资金
                AccountManager.StockHK.LoginState = AccountState.ResetSuccess;
                // As with futures, ResetSuccess is set before the account request goes out.
                requestAccountStockHK();//重新请求账户
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 重新加载美股交易数据
        /// </summary>
        public void reloadTradeDataStockAM()
        {
            try
            {
                // The US stock reload only clears and asks for the account again. It sends no
                // commission request and does not change any LoginState.
                main.Invoke(new Action(() =>
                {
                    this.main.mainLogicObj.clearTradeDataStockAM();
                }));


                //请求账户资金
                requestAccountStockAM();//重新请求账户
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        
        /// <summary>
        /// 重新加载交易数据
        /// </summary>
        public void reloadTradeDataStockCN()
        {
            try
            {
                // The CN stock reload follows the same two steps as the US one.
                main.Invoke(new Action(() =>
                {
                    this.main.mainLogicObj.clearTradeDataStockCN();
                }));


                //请求账户资金
                requestAccountStockCN();//重新请求账户
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// The spot reload clears spot data on the UI thread and then asks for the account again,
        /// with no state change.
        /// </summary>
        public void reloadTradeDataSpotGold()
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    this.main.mainLogicObj.clearTradeDataSpot();
                }));


                //请求账户资金
                requestAccountSpotGold();//重新请求账户
            }
            catch (Exception exc)
            {
                // A failure in the clear or the request is logged and not passed on to
                // reloadTradeData.
                GlobalFunctions.logException(exc);
            }
        }



        /// <summary>
        /// 重新加载交易数据
        /// </summary>
        /// <param name="userType"></param>
        public void reloadTradeData(string userType)
        {
            try
            {
                // userType "0" or empty selects futures, "2" selects CN stock and "5" selects
                // spot. Every other value, including null, falls through to HK stock. This
                // dispatch never reaches the US stock reload.
                if (userType == "0" || userType == "")
                {
                    this.reloadTradeDataFutures();
                }
                else if (userType == "2")
                {
                    this.reloadTradeDataStockCN();
                }
                else if (userType == "5")//现货
                {
                    this.reloadTradeDataSpotGold();
                }
                else
                {
                    this.reloadTradeDataStockHK();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #region 银期转账

        public void do_ReceiveTransferMoney(NetInfo obj)
        {
            try
            {
                // All form updates run on the UI thread. Form 1067 is looked up once and checked
                // for null, while 1017, 1036 and 1037 are checked with FormIsExist and then looked
                // up again for each call.
                main.Invoke(new Action(() =>
                {
                    FormMoneyTransfer formMoneyTransfer = GlobalFunctions.getFormByFormKey(1067) as FormMoneyTransfer;
                    // Every non-success error code shows the same failure text, 100392. Success
                    // shows 100391.
                    if (obj.errorCode != ErrorCode.SUCCESS)
                    {
                        if (GlobalFunctions.FormIsExist(1017))
                        {
                            (GlobalFunctions.getFormByFormKey(1017) as FormTransferAccount).showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                        }
                        // Even after a failure, form 1036 asks for both of its money lists again,
                        // so it shows the current balances.
                        if (GlobalFunctions.FormIsExist(1036))
                        {
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataList();
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataListStockHK();
                        }
                        // Form 1037 shows the error and then asks for its single money list again.
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            (GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney).showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                            (GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney).requestMoneyDataList();
                        }
                        // A missing 1067 form, or a form of another type, gives null from the
                        // as-cast, and it is skipped.
                        if (formMoneyTransfer != null)
                        {
                            formMoneyTransfer.showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                            formMoneyTransfer.requestMoneyDataList();
                            formMoneyTransfer.requestMoneyDataListStockHK();
                        }

                        // Form 1068 is looked up with an as-cast, so it is skipped when it is
                        // missing or of another type.
                        FormStockMoney stockMoney = GlobalFunctions.getFormByFormKey(1068) as FormStockMoney;
                        if (stockMoney != null)
                        {
                            stockMoney.showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                            stockMoney.requestMoneyDataList();
                            stockMoney.requestMoneyDataListStockHK();
                        }
                    }
                    else
                    {
                        if (GlobalFunctions.FormIsExist(1017))
                        {
                            (GlobalFunctions.getFormByFormKey(1017) as FormTransferAccount).showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));
                        }
                        if (GlobalFunctions.FormIsExist(1036))
                        {
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataList();
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataListStockHK();
                        }
                        // On success, form 1037 is cleared before it asks for data again, while
                        // the failure path shows an error instead of clearing.
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            (GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney).clearAllData();
                            (GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney).requestMoneyDataList();
                        }
                        if (formMoneyTransfer != null)
                        {
                            formMoneyTransfer.showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));
                            formMoneyTransfer.requestMoneyDataList();
                            formMoneyTransfer.requestMoneyDataListStockHK();
                        }

                        // On success, form 1068 shows the OK text and asks for both of its money
                        // lists again, as in the failure path.
                        FormStockMoney stockMoney = GlobalFunctions.getFormByFormKey(1068) as FormStockMoney;
                        if (stockMoney != null)
                        {
                            stockMoney.showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));
                            stockMoney.requestMoneyDataList();
                            stockMoney.requestMoneyDataListStockHK();
                        }
                    }
                }));
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #region 修改密码

        /// <summary>
        /// 修改密码结果返回
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveModifyPwd(NetInfo obj)
        {
            try
            {
                ModifyClientPWS info = new ModifyClientPWS();
                info.MyReadString(obj.infoT);
                //不是自已应答的忽略
                if (obj.todayCanUse == FormTradeFutures.userType &&info.userCode == GlobalValues.CurrentUserFutures)
                {
                    // This line runs only when the reply's todayCanUse equals the futures user
                    // type and its user code is the current futures user. Because the branches
                    // form an else-if chain, at most one per-market password is updated.
                    GlobalValues.CurrentUserPwdFutures = info.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockHK.userType && info.userCode == GlobalValues.CurrentUserStockHK)
                {
                    GlobalValues.CurrentUserPwdStockHK = info.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockCN.userType && info.userCode == GlobalValues.CurrentUserStockCN)
                {
                    GlobalValues.CurrentUserPwdStockCN = info.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockAM.userType && info.userCode == GlobalValues.CurrentUserStockAM)
                {
                    GlobalValues.CurrentUserPwdStockAM = info.newPws;
                }

                //刚修改过密码自动获强制修改密码清除标志
                if (obj.todayCanUse == GlobalValues.CurrentUserType && info.userCode == GlobalValues.CurrentUser)
                {
                    // On its own, apart from the chain above, a reply for the current login type
                    // and user updates the global password and clears the forced-change notice
                    // flag.
                    GlobalValues.CurrentUserPwd = info.newPws;
                    if (GlobalValues.noticeModifyPasswordFlag)
                    {
                        GlobalValues.noticeModifyPasswordFlag = false;
                    }
                    for (int i = 0; i < GlobalValues.loginInfoList.Count; i++)
                    {
                        // Every saved login entry gets the new password, not only the entry for
                        // this user.
                        GlobalValues.loginInfoList[i].loginPwd = info.newPws;
                    }
                }
                // updateUserPwd is called for every reply, even when none of the checks above
                // matched.
                updateUserPwd(obj.todayCanUse, info.userCode, info.newPws);
                //提示修改密码成功
                if (main.pwdWin != null)
                {
                    // The success hint appears only when the password window is open, and it is
                    // shown for any user's reply.
                    main.Invoke(new Action(() =>
                    {
                         string strHint = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess");
                         main.pwdWin.showOkMsg(strHint);
                         main.pwdWin.Focus();
                    }));
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 修改密码结果返回
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveModifyPwd_TELNORIO(NetInfo obj)
        {
            try
            {
                ModifyClientPWS info = new ModifyClientPWS();
                info.MyReadString(obj.infoT);

                // Only the user code is compared here, with no user type check, before the latest
                // TELNORIO login password is replaced.
                if (info.userCode == AccountManager.TELNORIO.LatestLoginUser)
                {
                    AccountManager.TELNORIO.LatestLoginInfo.userPwd = info.newPws;
                }

                //刚修改过密码自动获强制修改密码清除标志
                if (obj.todayCanUse == GlobalValues.CurrentUserType && info.userCode == AccountManager.TELNORIO.UserId)
                {
                    // The match here is against AccountManager.TELNORIO.UserId rather than
                    // GlobalValues.CurrentUser.
                    GlobalValues.CurrentUserPwd = info.newPws;
                    if (GlobalValues.noticeModifyPasswordFlag)
                    {
                        GlobalValues.noticeModifyPasswordFlag = false;
                    }
                    for (int i = 0; i < GlobalValues.loginInfoList.Count; i++)
                    {
                        GlobalValues.loginInfoList[i].loginPwd = info.newPws;
                    }
                }
                // As in do_ReceiveModifyPwd, the stored password is updated for every reply,
                // matched or not.
                updateUserPwd(obj.todayCanUse, info.userCode, info.newPws);
                //提示修改密码成功
                if (main.pwdWin != null)
                {
                    main.Invoke(new Action(() =>
                    {
                        string strHint = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess");
                        main.pwdWin.showOkMsg(strHint);
                        main.pwdWin.Focus();
                    }));
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #endregion

        /// <summary>
        /// 交易时间返回
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveTradeTimeData(NetInfo obj)
        {
            try
            {
                TradeTimeInfo tTimeInFo = new TradeTimeInfo();
                tTimeInFo.MyReadString(obj.infoT);
                // tTimeInFo has just been created, so it is never null. Each field is checked on
                // its own, and an empty field keeps the earlier global value.
                if (tTimeInFo != null)
                {
                    if (!string.IsNullOrEmpty(tTimeInFo.tradeDate))
                    {
                        GlobalValues.TradeDateTime.tradeDate = tTimeInFo.tradeDate;
                    }
                    if (!string.IsNullOrEmpty(tTimeInFo.openTime))
                    {
                        GlobalValues.TradeDateTime.openTime = tTimeInFo.openTime;
                    }
                    if (!string.IsNullOrEmpty(tTimeInFo.closeTime))
                    {
                        GlobalValues.TradeDateTime.closeTime = tTimeInFo.closeTime;
                    }
                }
                // The version request is the next step of the startup chain and is sent even when
                // every field was empty. It is skipped only when parsing throws.
                requestVersion();//请求版本信息
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 商品手续费等信息返回
        /// </summary>
        private void do_ReceiveCommodityFeeLst(NetInfo obj)
        {
            try
            {
                // The fee list is parsed on the calling thread. Only applying it to the shared
                // products happens on the UI thread.
                List<CommodityInfo> commodityFeeList = CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommonClassLib.CommodityInfo.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    // Only products already in ProductInfoLst are updated, each with the first fee
                    // entry that matches both exchange and commodity. Fees for unknown products
                    // are ignored.
                    foreach (var p in GlobalValues.ProductInfoLst)
                    {
                        //每点盈亏
                        CommodityInfo cInfo1 = commodityFeeList.Where(x => x.FExchangeNo == p.ExchangeNo && x.FCommodityNo == p.CommodityNo).FirstOrDefault();
                        if (cInfo1 != null)
                        {
                            // Only the live fields change. The *Default copies keep the values
                            // from the commodity info reply.
                            p.DotProfit = cInfo1.FDotProfit;
                            p.DipositMoney = cInfo1.FDipositMoney;
                            p.DipositMoneyKeep = cInfo1.FDipositMoneyKeep;
                            p.Leverage = cInfo1.FLeverage;
                        }
                    }
                    // Form 2027 is told with code 1145 that the fees changed.
                    main.SendInfoToFrom(2027, 1145, true);
                }));
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 商品信息返回
        /// </summary>
        private void do_ReceiveCommodityInfoLst(NetInfo obj)
        {
            try
            {
                List<CommodityInfo> commodityInfoList =
                        CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommonClassLib.CommodityInfo.MyPropToString(), obj.infoT);
                // When the parsed list is null, ProductInfoLst is left as it was and 2027 is not
                // notified.
                if (commodityInfoList != null)
                {
                    main.Invoke(new Action(() =>
                    {
                        // The list is cleared and rebuilt inside one UI-thread delegate, so code
                        // on that thread never sees it half built.
                        GlobalValues.ProductInfoLst.Clear();
                        // Products are ordered by FRecommend descending, then by exchange and
                        // commodity code ascending, and ProductInfoLst keeps that order.
                        var q = from h in commodityInfoList
                                orderby h.FRecommend descending, h.FExchangeNo ascending, h.FCommodityNo ascending
                                select h;

                        foreach (CommodityInfo cm in q)
                        {
                            ProductInfo pInfo = new ProductInfo();

                            pInfo.ExchangeNo = cm.FExchangeNo;
                            pInfo.CommodityNo = cm.FCommodityNo;

                            pInfo.Recommend = cm.FRecommend;

                            decimal ContractSize = 0;
                            // A size that cannot be parsed, or is empty, becomes 0 because
                            // TryParse sets its output to 0 when it fails.
                            decimal.TryParse(cm.FSize, out ContractSize);
                            pInfo.ContractSize = ContractSize;
                            pInfo.DipositMoney = cm.FDipositMoney;
                            //维持保证金
                            pInfo.DipositMoneyKeep = cm.FDipositMoneyKeep;

                            pInfo.CommodityType = cm.FFuturesType;
                            // An empty futures type defaults to "1".
                            if (string.IsNullOrEmpty(pInfo.CommodityType))
                            {
                                pInfo.CommodityType = "1";
                            }

                            // The live values and their *Default copies start out equal.
                            // do_ReceiveCommodityFeeLst later changes only the live ones, so the
                            // defaults keep this reply's values.
                            pInfo.DotProfit = cm.FDotProfit;
                            //杠杆倍数
                            pInfo.Leverage = cm.FLeverage;
                            //配额
                            pInfo.FilledTotal = cm.FFilledTotal;

                            //默认
                            pInfo.DotProfitDefault = cm.FDotProfit;
                            //保证金
                            pInfo.DipositMoneyDefault = cm.FDipositMoney;

                            //维持保证金
                            pInfo.DipositMoneyKeepDefault = cm.FDipositMoneyKeep;

                            pInfo.LeverageDefault = cm.FLeverage;



                            // A product is added only when ContractListFutures has a matching
                            // contract. If this reply is handled before the contracts are loaded,
                            // ProductInfoLst ends up empty.
                            UseContract itemDetl = GlobalValues.ContractListFutures.Where(x => x.FExchangeNo == cm.FExchangeNo && x.FCommodityNo == cm.FCommodityNo).FirstOrDefault();
                            if (itemDetl != null)
                            {
                                pInfo.Currency = itemDetl.CommodityFCurrencyNo;
                                // The display name is the Chinese name under zh-CN and the English
                                // name otherwise. An empty name falls back to the commodity code.
                                if (GlobalValues.currentLanguage == "zh-CN")
                                {
                                    pInfo.CommodityName = itemDetl.CommodityFName;
                                }
                                else
                                {
                                    pInfo.CommodityName = itemDetl.CommodityFNameEN;
                                }
                                //不足取默认值
                                if (string.IsNullOrEmpty(pInfo.CommodityName))
                                {
                                    pInfo.CommodityName = itemDetl.FCommodityNo;
                                }
                                pInfo.UpperTick = itemDetl.FUpperTick;
                                pInfo.ProductDot = itemDetl.FProductDot;
                                GlobalValues.ProductInfoLst.Add(pInfo);
                            }
                        }
                        // After the rebuild, form 2027 is notified with code 2026.
                        main.SendInfoToFrom(2027, 2026, true);
                    }));
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #endregion

        /// <summary>
        /// 请求问题
        /// </summary>
        public void requestQuestion()
        {
            try
            {
                // The request carries only the command code, with no payload.
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetVerifyQuestionList;
                SendData(info, true, true, true);
                return;
            }
            catch (Exception exc)
            {
                // A failure while sending is logged and not reported to the caller.
                GlobalFunctions.logException(exc);
            }
        }
        #endregion


    }
}
