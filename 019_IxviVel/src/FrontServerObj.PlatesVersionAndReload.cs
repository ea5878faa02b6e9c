/*
 * Handles server replies during login and afterwards, and chains each reply into the next request.
 * Trade date and times lead to a version check, and the version check leads to the exchange list.
 * The exchange list loads cached contracts and then asks for contracts, while paged plate replies
 * build up before being grouped and followed by currency requests. Shared state lives in
 * GlobalValues and in this object's plate lists, and changes to UI-bound structures go through
 * main.Invoke. The version check can stop the chain, start an external updater and exit, and the
 * remaining methods clear and reload trade data or route replies to open forms.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using FenneLio;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ValneNia;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {

        #region 板块数据

        /// <summary>
        /// 板块数据期货
        /// </summary>
        /// <param name="obj"></param>
        void do_receivePlateDataFutures(NetInfo obj)
        {
            try
            {
                List<PlateCommodityInfo> tempList = null;
                try
                {
                    // Each reply carries one page of plates, and the page is appended to
                    // plateDataListFutures, so later pages add to the list rather than replace it.
                    tempList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    plateDataListFutures.AddRange(tempList);
                    int count = GlobalFunctions.PaseInt(obj.systemCode);
                    // A positive count from systemCode together with a non-empty page means more
                    // pages follow. The method then returns before grouping, so grouping runs only
                    // on the reply that ends the sequence, meaning a zero count or an empty page.
                    if (count > 0 && tempList != null && tempList.Count > 0)
                    {
                        // Only a reply whose clientNo is "0" asks for the next page with the
                        // received count. A paged reply with any other clientNo still returns
                        // early, having appended its page without grouping or requesting.
                        if (obj.clientNo == "0")
                        {
                            requestPlateInfoListFutures(count);
                        }
                        return;
                    }
                }
                catch (Exception exx)
                {
                    // A parse or append failure is logged, and execution falls through to grouping
                    // whatever has been collected so far, which also ends the paging chain.
                    GlobalFunctions.logException(exx);
                }



                if (plateDataListFutures != null && plateDataListFutures.Count > 0)
                {
                    // In English mode the display names are rewritten in place before grouping, so
                    // the grouping below keys on the English text.
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        foreach (var item in plateDataListFutures)
                        {
                            // The English group name is used when present; otherwise the group id
                            // is used, but only if the original group name was non-empty. For
                            // example, name "X" with empty English name and id "G1" gives "G1",
                            // while empty name and empty English name gives "", which counts as no
                            // group below.
                            item.FPlateGroupName = string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateGroupNameEN).Trim()) ?
                                (string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateGroupName).Trim()) ? "" : item.FPlateGroupId) :
                                item.FPlateGroupNameEN;

                            // The plate name falls back to the plate id when there is no English
                            // plate name.
                            item.FPlateName = string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateNameEN).Trim()) ?
                                item.FPlateId : item.FPlateNameEN;
                        }
                    }
                    // main.Invoke runs the grouping on the UI thread and waits for it, so the log
                    // line and requestCurrency below run only after the dictionary is filled.
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < plateDataListFutures.Count; i++)
                        {
                            PlateCommodityInfo item = plateDataListFutures[i];
                            // A plate with no group becomes a top-level entry keyed by its plate
                            // name, holding one sub-list under "NOSUB".
                            if (GlobalFunctions.isNull(item.FPlateGroupName))
                            {
                                string key = item.FPlateName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(key))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> itemSub = new Dictionary<string, List<PlateCommodityInfo>>();
                                    List<PlateCommodityInfo> list = new List<PlateCommodityInfo>();
                                    list.Add(item);
                                    itemSub.Add("NOSUB", list);
                                    GlobalValues.plateDataDicFutures.Add(key, itemSub);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> itemSub = GlobalValues.plateDataDicFutures[key];
                                    string keyTmp = "NOSUB";
                                    List<PlateCommodityInfo> listCom = null;
                                    // If the existing entry has no "NOSUB" sub-list, for instance
                                    // because a group of the same name was added earlier, the
                                    // plate is not stored anywhere.
                                    if (itemSub.ContainsKey(keyTmp))
                                    {
                                        listCom = itemSub[keyTmp];
                                        // Contains keeps an equal plate from being listed twice
                                        // under "NOSUB".
                                        if (!listCom.Contains(item))
                                        {
                                            listCom.Add(item);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Grouped plates are stored two levels deep: group name, then
                                // plate name, then a list. Several commodities of one plate
                                // therefore share one list.
                                string key = item.FPlateGroupName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(key))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> itemSub = new Dictionary<string, List<PlateCommodityInfo>>();
                                    // A plate name that is blank after trimming is stored under
                                    // "NOSUB" inside its group.
                                    string plateName = GlobalFunctions.nvl(item.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(plateName))
                                    {
                                        plateName = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> list = new List<PlateCommodityInfo>();
                                    list.Add(item);
                                    itemSub.Add(plateName, list);
                                    GlobalValues.plateDataDicFutures.Add(key, itemSub);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> itemSub = GlobalValues.plateDataDicFutures[key];
                                    string plateName = GlobalFunctions.nvl(item.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(plateName))
                                    {
                                        plateName = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> subList = null;
                                    // An existing group either appends to the sub-list for this
                                    // plate name or gains a new sub-list for a name it has not
                                    // seen yet.
                                    if (itemSub.ContainsKey(plateName))
                                    {
                                        subList = itemSub[plateName];
                                        subList.Add(item);
                                    }
                                    else
                                    {
                                        subList = new List<PlateCommodityInfo>();
                                        subList.Add(item);
                                        itemSub.Add(plateName, subList);
                                    }
                                }
                            }
                        }
                    }));
                }



                if (plateDataListFutures != null)
                {
                    // The logged total is the size of the accumulated list, so it counts every
                    // page received.
                    GlobalFunctions.logOperation("共加载期货板块数：" + plateDataListFutures.Count);
                }
                // The startup chain continues with the futures currency request whenever paging
                // has ended, even if the last page failed to parse.
                requestCurrency();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 板块数据股票
        /// </summary>
        /// <param name="obj"></param>
        void do_receivePlateDataStock(NetInfo obj)
        {
            try
            {
                List<PlateCommodityInfo> tempList = null;
                try
                {
                    // This uses the same paging scheme as the futures handler, but fills
                    // plateDataListStock, and a clientNo of "1" triggers the next page request.
                    tempList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    plateDataListStock.AddRange(tempList);
                    int count = GlobalFunctions.PaseInt(obj.systemCode);
                    if (count > 0 && tempList != null && tempList.Count > 0)
                    {
                        if (obj.clientNo == "1")
                        {
                            // The received count is passed back as the argument for the next page.
                            requestPlateInfoListStock(count);
                        }
                        return;
                    }
                }
                catch (Exception exx)
                {
                    // A failure is logged and grouping proceeds with the pages already collected.
                    GlobalFunctions.logException(exx);
                }

                if (plateDataListStock != null && plateDataListStock.Count > 0)
                {
                    // English names are substituted with the same fallbacks used for futures:
                    // group id only when a group name existed, and plate id for the plate name.
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        foreach (var item in plateDataListStock)
                        {
                            item.FPlateGroupName = string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateGroupNameEN).Trim()) ?
                                (string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateGroupName).Trim()) ? "" : item.FPlateGroupId) :
                                item.FPlateGroupNameEN;

                            item.FPlateName = string.IsNullOrEmpty(GlobalFunctions.nvl(item.FPlateNameEN).Trim()) ?
                                item.FPlateId : item.FPlateNameEN;
                        }
                    }
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < plateDataListStock.Count; i++)
                        {
                            // A target dictionary is chosen per plate, so one reply can fill
                            // several markets.
                            Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> DataDic = null;
                            PlateCommodityInfo item = plateDataListStock[i];
                            // The exchange number is checked in the order HK, AM, KRX, SGQ, and
                            // the first match wins. The shared BusinessFunction.addPlateDataToDic
                            // then does the grouping into the chosen dictionary.
                            if (GlobalFunctions.isStockHKContract(item.FExchangeNo))
                            {
                                DataDic = GlobalValues.plateDataDicStockHK;
                            }
                            else if (GlobalFunctions.isStockAMContract(item.FExchangeNo))
                            {
                                DataDic = GlobalValues.plateDataDicStockAM;
                            }
                            else if (GlobalFunctions.isStockKRXContract(item.FExchangeNo))
                            {
                                DataDic = GlobalValues.plateDataDicStockKRX;
                            }
                            else if (GlobalFunctions.isStockSGQContract(item.FExchangeNo))
                            {
                                DataDic = GlobalValues.plateDataDicStockSGXQ;
                            }
                            else
                            {
                                // Plates from any other exchange are logged and skipped, so they
                                // reach no dictionary.
                                GlobalFunctions.logOperation("不存在的交易所：" + item.FExchangeNo);
                                continue;
                            }
                            BusinessFunction.addPlateDataToDic(item, DataDic);
                        }
                    }));
                }



                // Unlike the futures handler, the count is logged only when the last page parsed;
                // after a parse failure tempList is null and nothing is logged.
                if (tempList != null)
                {
                    GlobalFunctions.logOperation("共加载股票板块数：" + plateDataListStock.Count);
                }

                // The chain continues with the HK stock currency request whether or not grouping
                // ran.
                requestCurrencyStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        /// <summary>
        /// 获取期货交易所列表
        /// </summary>
        /// <param name="obj"></param>
        void do_ReceiveExchangeData(NetInfo obj)
        {
            try
            {
                // The list is filled only once. A later reply is ignored entirely, including the
                // contract-file loading and the requestContract call below.
                if (GlobalValues.ExchangeList.Count > 0) return;
                List<Exchange> datalist = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);
                for (int i = 0; i < datalist.Count; i++)
                {
                    Exchange exchange = datalist[i];
                    // Each server exchange becomes a JiaoYiSuoInfo with code and name copied, and
                    // the reply's order is kept.
                    JiaoYiSuoInfo jys = new JiaoYiSuoInfo();
                    jys.code = exchange.FExchangeNo;
                    jys.name = exchange.FName;
                    GlobalValues.ExchangeList.Add(jys);
                }
                // Two extra entries are appended after the real exchanges. Each uses the same
                // constant for both code and name, so they sit at the end of ExchangeList.
                JiaoYiSuoInfo jys_kuaqi = new JiaoYiSuoInfo();
                jys_kuaqi.code = GlobalConstants.KUAQI_NAME;
                jys_kuaqi.name = GlobalConstants.KUAQI_NAME;
                GlobalValues.ExchangeList.Add(jys_kuaqi);

                JiaoYiSuoInfo jys_qiquan = new JiaoYiSuoInfo();
                jys_qiquan.code = GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
                jys_qiquan.name = GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
                GlobalValues.ExchangeList.Add(jys_qiquan);

                // Locally cached contract files are loaded before contracts are requested, and
                // permission flags choose which ones.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    GlobalFunctions.loadLocalContractDataFutures(GlobalValues.ContractListFileFutures);
                }

                // For inner futures one of two files is loaded, chosen by InnerTradeFlag: the CTP
                // file when it is false, the inner futures file when it is true.
                if (GlobalValues.CanUseFuturesInnerFlag && GlobalValues.InnerTradeFlag == false)
                {
                    GlobalFunctions.loadInnerContractData(GlobalValues.ContractListFileCTPFuturesCN);
                }
                else if (GlobalValues.CanUseFuturesInnerFlag && GlobalValues.InnerTradeFlag == true)
                {
                    GlobalFunctions.loadLocalContractDataFuturesInner(GlobalValues.ContractListFileFuturesInner);
                }

                // Contract requests start from 0.
                requestContract(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取股票交易所列表
        /// </summary>
        /// <param name="obj"></param>
        void do_ReceiveExchangeDataStock(NetInfo obj)
        {
            try
            {
                // Unlike the futures handler, this one has no early return and may run repeatedly.
                // Entries are de-duplicated by exchange code, the first one seen is kept, and the
                // settle type is copied as well.
                List<Exchange> datalist = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);

                for (int i = 0; i < datalist.Count; i++)
                {
                    Exchange exchange = datalist[i];
                    JiaoYiSuoInfo jys = new JiaoYiSuoInfo();
                    jys.code = exchange.FExchangeNo;
                    jys.name = exchange.FName;
                    jys.FSettleType = exchange.FSettleType;
                    var tmpObj = BaseLib.GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == jys.code);
                    if (tmpObj == null)
                    {
                        GlobalValues.ExchangeStockList.Add(jys);
                    }
                }

                //加载本地股票合约数据
                GlobalFunctions.loadLocalContractDataStockHK(GlobalValues.ContractListFileStockHK);
                // HK stock contracts are requested from 0 only after the local HK contract file
                // has been loaded.
                requestContractStockHK(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 版本升级

        /// <summary>
        /// 用于下载升级程序
        /// </summary>
        /// <returns></returns>
        bool downloadUpdateProgram()
        {
            try
            {
                // Every path is built from the current working directory rather than the
                // executable's folder, so the result depends on where the process was started.
                string selfDir = System.IO.Directory.GetCurrentDirectory();

                string filePath = selfDir + "\\config\\serverset.ini";
                // FTP host, user and password are read from the already loaded SystemSetConfig
                // dictionary under the FTPServer section.
                string ftpUrl = GlobalFunctions.getIniValueFromDic("FTPServer", "IP", GlobalValues.SystemSetConfig);
                string ftpUser = GlobalFunctions.getIniValueFromDic("FTPServer", "User", GlobalValues.SystemSetConfig);
                string ftpPwd = GlobalFunctions.getIniValueFromDic("FTPServer", "PassWrd", GlobalValues.SystemSetConfig);
                FTPClass ftpClass = new FTPClass(ftpUrl, ftpUser, ftpPwd);
                string remotePath = "UpdateClientV2/update2.exe";
                string errInfo = "";
                // The file is downloaded into the config subfolder first, so a failed transfer
                // leaves the copy in the working directory untouched.
                ftpClass.Download(selfDir + "\\config\\", remotePath, out errInfo);

                // Success needs both the downloaded file and an empty error string. The old copy
                // is then deleted first, because File.Move throws when the destination exists, and
                // File.Delete does nothing when the file is absent.
                if (System.IO.File.Exists(selfDir + "\\config\\update2.exe") && errInfo == "")
                {
                    System.IO.File.Delete(selfDir + "\\update2.exe");
                    System.IO.File.Move(selfDir + "\\config\\update2.exe", selfDir + "\\update2.exe");
                    return true;
                }
                // A missing download or a reported error returns false, and an exception is logged
                // and also yields false.
                return false;
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
                return false;
            }
        }

        /// <summary>
        /// 获取服务器版本信息
        /// </summary>
        /// <param name="obj"></param>
        void do_ReceiveVersionData(NetInfo obj)
        {
            try
            {
                // The reply is parsed into the server version and a minimum required version. The
                // local version comes from SystemSetConfig and is published to
                // GlobalValues.VersionNo before any comparison.
                VersionInfo info = new VersionInfo();
                info.MyReadString(obj.infoT);
                string selfDir = System.IO.Directory.GetCurrentDirectory();
                string versionLocal = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                GlobalValues.VersionNo = versionLocal;
                // needLoadData is written inside the UI delegate and read after it. main.Invoke
                // blocks until the delegate finishes, so the read sees the final value.
                bool needLoadData = true;
                main.Invoke(new Action(() =>
                {
                    // hasNewVerFlag is 1 for the same version, 2 for an optional update and 3 for
                    // a mandatory update, and every branch below assigns one of these.
                    int hasNewVerFlag = 0;
                    string msg = "";
                    bool exist_new = System.IO.File.Exists(selfDir + "\\Update.exe");
                    // A missing local version is treated as a mandatory update.
                    if (GlobalFunctions.isNull(versionLocal))
                    {
                        hasNewVerFlag = 3;
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                    }
                    else if (versionLocal == info.version)
                    {
                        // Versions are compared here as whole strings, so "1.2" and "1.2.0" count
                        // as different and fall through to the numeric check.
                        hasNewVerFlag = 1;
                    }
                    else
                    {
                        // 否则需要提升更新
                        bool isMustUpdate = false;
                        //判断是否为强制更新
                        if (!GlobalFunctions.isNull(info.MustVersion))
                        {
                            // Dot-separated parts are compared left to right as integers, stopping
                            // at the first difference or when the required version runs out of
                            // parts. Local 1.2.3 against required 1.3.0 gives 1=1, then 2<3, so
                            // the update is mandatory. Local 1.4 against 1.3.9 stops at 4>3, so it
                            // is optional. Local 1.2 against 1.2.1 ends after two equal parts, so
                            // it is optional.
                            string[] temp_tmp = versionLocal.Split('.');
                            string[] temp_tmp_2 = GlobalFunctions.nvl(info.MustVersion).Split('.');
                            for (int i = 0; i < temp_tmp.Length; i++)
                            {
                                if (temp_tmp_2.Length <= i) break;
                                if (GlobalFunctions.PaseInt(temp_tmp[i]) < GlobalFunctions.PaseInt(temp_tmp_2[i]))
                                {
                                    isMustUpdate = true;
                                    break;
                                }

                                if (GlobalFunctions.PaseInt(temp_tmp[i]) > GlobalFunctions.PaseInt(temp_tmp_2[i]))
                                {
                                    break;
                                }
                            }
                        }
                        if (isMustUpdate)
                        {
                            hasNewVerFlag = 3;
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100394");
                        }
                        else
                        {
                            hasNewVerFlag = 2;
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100393");
                        }
                    }
                    // With CanUpdateVersionFlag off there is no notice and no exit, and loading
                    // continues even for a mandatory update.
                    if (GlobalValues.CanUpdateVersionFlag)
                    {
                        // An optional update only records the message and new version in
                        // GlobalValues; startup goes on.
                        if (hasNewVerFlag == 2)
                        {
                            GlobalValues.hasNewVersion = true;
                            GlobalValues.updateMsg = msg;
                            GlobalValues.lastVersion = info.version;
                        }
                        else if (hasNewVerFlag == 3)
                        {
                            // Both login forms may be asked. If both exist, the direct login
                            // form's answer is the one kept.
                            bool updateFlag = false;
                            if (main.login != null)
                            {
                                updateFlag = main.login.updateNotice(msg);
                            }
                            if (main.loginDirect != null)
                            {
                                updateFlag = main.loginDirect.updateNotice(msg);
                            }

                            //强制升级
                            if (updateFlag == true)
                            {
                                // When isMultRunCheck reports true, a message is shown instead of
                                // starting the updater.
                                if (main.mainLogicObj.isMultRunCheck())
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100071"));
                                }
                                else
                                {
                                    // The target version and an update marker are written to
                                    // tmpversion.ini, and the current language is saved to the
                                    // self settings file, before Update.exe is started.
                                    main.IniWriteValue("Version", "No", info.version, selfDir + "\\config\\tmpversion.ini");
                                    main.IniWriteValue("Version", "IsUpdate", "1", selfDir + "\\config\\tmpversion.ini");

                                    GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", GlobalValues.currentLanguage, GlobalValues.SelfSystemSetConfig, true);
                                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                                    System.Diagnostics.Process.Start(selfDir + "\\Update.exe");
                                }
                            }
                            // Whatever the user chose, a mandatory update ends this session: no
                            // exit notice, no data loading, and hasLogin is set before the exit
                            // below.
                            GlobalValues.exitNoNoticeFlag = true;
                            needLoadData = false;
                            GlobalValues.hasLogin = true;
                        }
                    }
                }));
                if (needLoadData == false)
                {
                    // doExit runs outside the UI delegate, after Invoke has returned.
                    main.doExit();
                    return;
                }

                // Otherwise the chain continues with the futures exchange list if external futures
                // are allowed, or else with the stock exchange list if HK/AM stock is allowed.
                // With neither flag set, nothing more is requested.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    requestExchange();
                }
                else if (GlobalValues.CanUseStockHKAMFlag)
                {
                    requestExchangeStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parses a list of apply-status records and forwards it on the UI thread to form 1063 with
        /// message code 2014. There is no try/catch here, so a parse failure reaches the caller.
        /// </summary>
        void do_ReceiveProcessInfo(NetInfo obj)
        {
            List<ApplyStatusInfo> requestProcessInfoList = CommonFunction.CommonFunction.ObjectListFromString<ApplyStatusInfo>(ApplyStatusInfo.MyPropToString(), obj.infoT);

            main.Invoke(new Action(() =>
            {
                main.SendInfoToFrom(1063, 2014, requestProcessInfoList);
            }));
        }

        /// <summary>
        /// Handles the market-access reply for futures and stocks. Only a successful reply with a
        /// body applies rights and initialises market data for the matching kind.
        /// </summary>
        void do_ReceiveAskMarketRslt(NetInfo obj)
        {
            if (obj.errorCode == ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.infoT))
            {
                LoginResponseInfo info = new LoginResponseInfo();
                info.MyReadString(obj.infoT);
                main.Invoke(new Action(() =>
                {
                    // The command code decides which account kind receives the rights, and the
                    // stock branch also shows the important notice.
                    if (obj.code == CommandCode.AskMarketFuture)
                    {
                        SetUserRightFutures(info);
                        main.initMarketDataFutures();
                        main.SendInfoToFrom(2000, 2030, null);
                    }
                    else if (obj.code == CommandCode.AskMarketStock)
                    {
                        SetUserRightStockHK(info);
                        main.initMarketDataStockHK();
                        main.SendInfoToFrom(2022, 2030, null);
                        main.ShowImportantNotice();
                    }
                    // The all-market form is notified for any successful reply, even one whose
                    // code matches neither branch.
                    GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(2030, null);
                }));
            }

            // Form 1063 always receives the raw reply with code 1244, whether it succeeded or not.
            main.Invoke(new Action(() =>
            {
                main.SendInfoToFrom(1063, 1244, obj);
            }));
        }

        #endregion


        #region "清除交易数据"

        /// <summary>
        /// Clears external futures, inner futures when InnerTradeFlag is set, and stock trade data,
        /// then tells matching market forms of a connection failure. These calls run on the
        /// caller's thread, not through main.Invoke.
        /// </summary>
        public void clearTradeData()
        {
            try
            {
                main.mainLogicObj.clearTradeDataFuturesOut();
                if (GlobalValues.InnerTradeFlag)
                {
                    main.mainLogicObj.clearTradeDataFuturesIn();
                }
                main.mainLogicObj.clearTradeDataStock();
                InfoData infoMsgTmp = new InfoData();
                infoMsgTmp.InfoType = InfoType.ConnectFail;
                infoMsgTmp.Info = "1";
                // Every form in NeedMarketFormList whose key is 1009 receives the same InfoData
                // instance, with type ConnectFail and Info "1".
                foreach (FormInterface item in GlobalValues.NeedMarketFormList.Values)
                {
                    if (item.GetFromKey() == 1009)
                    {
                        item.SendInfoToFrom(infoMsgTmp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 获取资金

        /// <summary>
        /// 获取期货数据
        /// </summary>
        public void reloadTradeDataFutures()
        {
            try
            {
                // Clearing is marshalled to the UI thread and completes before the account is
                // marked LoadingData and the account request is sent.
                main.Invoke(new Action(() =>
                {
                    main.mainLogicObj.clearTradeDataFuturesOut();
                    if (GlobalValues.InnerTradeFlag)
                    {
                        main.mainLogicObj.clearTradeDataFuturesIn();
                    }
                }));
                AccountManager.Futures.LoginState = AccountState.LoadingData;

                requestAccount();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取股票数据
        /// </summary>
        public void reloadTradeDataStockHK()
        {
            try
            {
                // The HK reload also clears AM and KRX trade data, but only the HK login state is
                // set to LoadingData.
                main.Invoke(new Action(() =>
                {
                    main.mainLogicObj.clearTradeDataStockHK();
                    main.mainLogicObj.clearTradeDataStockAM();
                    main.mainLogicObj.clearTradeDataStockKRX();
                }));
                AccountManager.StockHK.LoginState = AccountState.LoadingData;

                requestAccountStockHK();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取股票数据美股
        /// </summary>
        public void reloadTradeDataStockAM()
        {
            try
            {
                // Only AM data is cleared here, and no login state changes before the request.
                main.Invoke(new Action(() =>
                {
                    main.mainLogicObj.clearTradeDataStockAM();
                }));

                requestAccountStockAM();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 获取股票数据中国
        /// </summary>
        public void reloadTradeDataStockCN()
        {
            try
            {
                // The CN reload clears only CN data and changes no login state before requesting
                // the account.
                main.Invoke(new Action(() =>
                {
                    main.mainLogicObj.clearTradeDataStockCN();
                }));

                requestAccountStockCN();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取现货数据
        /// </summary>
        public void reloadTradeDataSpotGold()
        {
            try
            {
                // The spot reload clears spot data and changes no login state before requesting
                // the account.
                main.Invoke(new Action(() =>
                {
                    main.mainLogicObj.clearTradeDataSpot();
                }));

                requestAccountSpotGold();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取交易数据
        /// </summary>
        /// <param name="userType"></param>
        public void reloadTradeData(string userType)
        {
            try
            {
                // User type "0" or empty reloads futures, "2" CN stock and "5" spot. Any other
                // value, including null, reloads HK stock.
                if (userType == "0" || userType == "")
                {
                    reloadTradeDataFutures();
                }
                else if (userType == "2")
                {
                    reloadTradeDataStockCN();
                }
                else if(userType=="5")
                {
                    //现货
                    reloadTradeDataSpotGold();
                }
                else
                {
                    reloadTradeDataStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void reloadTradeDataAll()
        {
            try
            {
                // With a futures user logged in, only futures are reloaded. Otherwise HK, CN and
                // AM stock are reloaded in turn, and AM data is cleared twice because the HK
                // reload already clears it.
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    reloadTradeDataFutures();
                }
                else
                {
                    reloadTradeDataStockHK();
                    reloadTradeDataStockCN();
                    reloadTradeDataStockAM();
                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion



        #region 资金调拔返回
        /// <summary>
        /// Reports a fund transfer result, on the UI thread, to every transfer-related form that is
        /// open. Failure shows the shared failure text and success the shared success text, and
        /// most forms then re-request their money lists so balances reflect the outcome.
        /// </summary>
        public void do_ReceiveTransferMoney(NetInfo obj)
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    // The newer transfer window is found by its FORM_KEY, and the other forms by
                    // the fixed keys 1017, 1036, 1037 and 1068.
                    FormMoneyTransfer tmpWin = GlobalFunctions.getFormByFormKey(FormMoneyTransfer.FORM_KEY) as FormMoneyTransfer;
                    if (obj.errorCode != ErrorCode.SUCCESS)
                    {
                        //如果资金调拔的弹出界面存在，进行提示信息显示
                        if (GlobalFunctions.FormIsExist(1017))
                        {
                            (GlobalFunctions.getFormByFormKey(1017) as FormTransferAccount).showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                        }
                        // Form 1036 refreshes both its money list and its HK stock money list
                        // after the message.
                        if (GlobalFunctions.FormIsExist(1036))
                        {
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));

                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataList();
                            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).requestMoneyDataListStockHK();
                        }

                        // Form 1037 refreshes only its main money list, not an HK stock list.
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            (GlobalFunctions.getFormByFormKey(1037) as VelnoVik.FormAccessMoney).showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));
                            
                            (GlobalFunctions.getFormByFormKey(1037) as VelnoVik.FormAccessMoney).requestMoneyDataList();
                        }
                        //新的转账界面
                        if (tmpWin != null)
                        {
                            tmpWin.showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));

                            tmpWin.requestMoneyDataList();
                            tmpWin.requestMoneyDataListStockHK();
                        }
                        // Form 1068 is checked by a null test on the cast result instead of
                        // FormIsExist.
                        FormStockMoney tmpWinStockMoney = GlobalFunctions.getFormByFormKey(1068) as FormStockMoney;
                        if (tmpWinStockMoney != null)
                        {
                            tmpWinStockMoney.showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100392"));

                            tmpWinStockMoney.requestMoneyDataList();
                            tmpWinStockMoney.requestMoneyDataListStockHK();
                        }
                    }
                    else
                    {
                        //如果资金调拔的弹出界面存在，进行提示信息显示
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
                        // On success, form 1037 is cleared before re-requesting its list and shows
                        // no message.
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            (GlobalFunctions.getFormByFormKey(1037) as VelnoVik.FormAccessMoney).clearAllData();
                            (GlobalFunctions.getFormByFormKey(1037) as VelnoVik.FormAccessMoney).requestMoneyDataList();
                        }
                        //新的转账界面
                        if (tmpWin != null)
                        {
                            tmpWin.showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));

                            tmpWin.requestMoneyDataList();
                            tmpWin.requestMoneyDataListStockHK();
                        }
                        FormStockMoney tmpWinStockMoney = GlobalFunctions.getFormByFormKey(1068) as FormStockMoney;
                        if (tmpWinStockMoney != null)
                        {
                            tmpWinStockMoney.showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100391"));
                            tmpWinStockMoney.requestMoneyDataList();
                            tmpWinStockMoney.requestMoneyDataListStockHK();
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        /// <summary>
        /// Applies a password-change reply. todayCanUse carries the user type here and is matched
        /// together with the user code.
        /// </summary>
        void do_ReceiveModifyPwd(NetInfo obj)
        {
            try
            {
                ModifyClientPWS pwsInfo = new ModifyClientPWS();
                pwsInfo.MyReadString(obj.infoT);
                
                // The branches are else-if, so only the first matching account kind stores the new
                // password.
                if (obj.todayCanUse == FormTradeFutures.userType && pwsInfo.userCode == GlobalValues.CurrentUserFutures)
                {
                    GlobalValues.CurrentUserPwdFutures = pwsInfo.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockHK.userType && pwsInfo.userCode == GlobalValues.CurrentUserStockHK)
                {
                    GlobalValues.CurrentUserPwdStockHK = pwsInfo.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockCN.userType && pwsInfo.userCode == GlobalValues.CurrentUserStockCN)
                {
                    GlobalValues.CurrentUserPwdStockCN = pwsInfo.newPws;
                }
                else if (obj.todayCanUse == FormTradeStockAM.userType && pwsInfo.userCode == GlobalValues.CurrentUserStockAM)
                {
                    GlobalValues.CurrentUserPwdStockAM = pwsInfo.newPws;
                }

                //当前使用该程序的用户修改密码响应
                if (obj.todayCanUse == GlobalValues.CurrentUserType && pwsInfo.userCode == GlobalValues.CurrentUser)
                {
                    // The current user's password is stored separately as well, and the
                    // change-password reminder is switched off.
                    GlobalValues.CurrentUserPwd = pwsInfo.newPws;

                    //去掉修改密码提示
                    if (GlobalValues.noticeModifyPasswordFlag == true)
                    {
                        GlobalValues.noticeModifyPasswordFlag = false;
                    }

                    //修改登录密码
                    for (int j = 0; j < GlobalValues.loginInfoList.Count; j++)
                    {
                        // Every saved login entry gets the new password, not only the entry for
                        // this user code.
                        GlobalValues.loginInfoList[j].loginPwd = pwsInfo.newPws;
                    }
                }
                // updateUserPwd is called for every reply, whether or not any branch above
                // matched.
                updateUserPwd(obj.todayCanUse, pwsInfo.userCode, pwsInfo.newPws);
                
                // The success message is shown and focused only if the password window is still
                // open.
                if (main.pwdWin != null)
                {
                    main.Invoke(new Action(() =>
                    {
                        string msgTip = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess");
                        main.pwdWin.showOkMsg(msgTip);
                        main.pwdWin.Focus();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取交易日期和交易时间信息
        /// </summary>
        /// <param name="obj"></param>
        void do_ReceiveTradeTimeData(NetInfo obj)
        {
            try
            {
                // Only non-empty fields overwrite TradeDateTime, so a partial reply keeps the
                // earlier trade date, open time or close time.
                TradeTimeInfo tempInfo = new TradeTimeInfo();
                tempInfo.MyReadString(obj.infoT);
                if (tempInfo != null)
                {
                    if (!string.IsNullOrEmpty(tempInfo.tradeDate))
                    {
                        GlobalValues.TradeDateTime.tradeDate = tempInfo.tradeDate;
                    }
                    if (!string.IsNullOrEmpty(tempInfo.openTime))
                    {
                        GlobalValues.TradeDateTime.openTime = tempInfo.openTime;
                    }
                    if (!string.IsNullOrEmpty(tempInfo.closeTime))
                    {
                        GlobalValues.TradeDateTime.closeTime = tempInfo.closeTime;
                    }

                }
                // The version request comes next, so the version check always runs after trade
                // times have been stored.
                requestVersion();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
