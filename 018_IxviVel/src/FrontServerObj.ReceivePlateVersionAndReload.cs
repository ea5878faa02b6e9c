/*
 * Handles server replies during client start-up and the resetting of trade data for futures and
 * stock markets. Plate replies arrive in packets that pile up in plateDataListFutures or
 * plateDataListStock until a closing packet arrives. The pile is then grouped, through
 * main.Invoke, into two-level dictionaries keyed by group name and plate name, and currency data
 * is requested. Start-up runs as a chain: the version reply asks for exchanges, and the exchange
 * reply asks for contracts, with GlobalValues.TradeType choosing the futures or stock variant at
 * each step. The clear and reload methods wipe the shared GlobalValues trade collections for one
 * market or for all of them, then request account data again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using System.Xml.Serialization;
using System.IO;
using CommonFunction;



namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {

        //接收板块数据
        private void do_receivePlateDataFutures(NetInfo obj)
        {
            // Receives one packet of futures plate data. Every packet is appended to
            // plateDataListFutures, but the grouping below runs only when a packet ends the
            // series, so GlobalValues never sees a partial set.
            try
            {
                List<PlateCommodityInfo> dataList = null;
                try
                {
                    // Parses obj.infoT with the PlateCommodityInfo property layout. If the result
                    // is null, AddRange throws ArgumentNullException. The inner catch logs it and
                    // the method goes on to group whatever has been gathered so far.
                    dataList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    // plateDataListFutures is an instance field that lives across calls, and
                    // nothing in this handler clears it, so it holds every packet of the series.
                    this.plateDataListFutures.AddRange(dataList);
                    // systemCode carries maxPackNo, parsed with PaseInt. A positive value with a
                    // non-empty packet means more packets follow: the method returns here and
                    // waits for the next call. A zero or negative value, an empty packet or a
                    // parse failure falls through to the grouping step.
                    int maxPackNo = GlobalFunctions.PaseInt(obj.systemCode);
                    if (maxPackNo > 0 && dataList != null && dataList.Count > 0)
                    {
                        // requestPlateInfoListFutures is called with maxPackNo only when clientNo
                        // is "0". For any other clientNo the method still returns early, but
                        // issues no request.
                        if (obj.clientNo == "0")
                        {
                            requestPlateInfoListFutures(maxPackNo);
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    GlobalFunctions.logException(e);
                }
                // Reached once per series. The whole gathered list is first copied into
                // GlobalValues.plateListFutures, so that list holds the flat view and
                // plateDataDicFutures the grouped view.
                if (this.plateDataListFutures != null && this.plateDataListFutures.Count > 0)
                {
                    GlobalValues.plateListFutures.AddRange(this.plateDataListFutures);
                    // Grouping runs through main.Invoke, so the shared futures dictionary is
                    // written on main's thread rather than on the thread that received the packet.
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < this.plateDataListFutures.Count; i++)
                        {
                            PlateCommodityInfo info = this.plateDataListFutures[i];
                            string keyF;
                            // A plate without a group name, as judged by isNull, becomes its own
                            // top-level entry keyed by FPlateName, holding a single "NOSUB" list.
                            // Example: empty group and plate name "P" give
                            // plateDataDicFutures["P"]["NOSUB"] = [info].
                            if (GlobalFunctions.isNull(info.FPlateGroupName))
                            {
                                keyF = info.FPlateName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(keyF))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSubF = new Dictionary<string, List<PlateCommodityInfo>>();
                                    List<PlateCommodityInfo> listF = new List<PlateCommodityInfo>();
                                    listF.Add(info);
                                    dicSubF.Add("NOSUB", listF);
                                    GlobalValues.plateDataDicFutures.Add(keyF, dicSubF);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSubF = GlobalValues.plateDataDicFutures[keyF];
                                    string keySubF = "NOSUB";
                                    List<PlateCommodityInfo> listF = null;
                                    if (dicSubF.ContainsKey(keySubF))
                                    {
                                        listF = dicSubF[keySubF];
                                        // Contains stops the same item from being listed twice
                                        // under NOSUB when a plate name repeats. List.Contains
                                        // uses Equals, so this is reference equality unless
                                        // PlateCommodityInfo overrides it.
                                        if (!listF.Contains(info))
                                        {
                                            listF.Add(info);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Grouped plates nest under FPlateGroupName, with the plate name
                                // (passed through nvl and trimmed) as the sub key, falling back to
                                // "NOSUB" when that is empty. Example: group "G" with name " A "
                                // gives plateDataDicFutures["G"]["A"]; group "G" with a blank name
                                // gives ["G"]["NOSUB"].
                                keyF = info.FPlateGroupName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(keyF))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSubF = new Dictionary<string, List<PlateCommodityInfo>>();
                                    string keySubF = GlobalFunctions.nvl(info.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(keySubF))
                                    {
                                        keySubF = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> listF = new List<PlateCommodityInfo>();
                                    listF.Add(info);
                                    dicSubF.Add(keySubF, listF);
                                    GlobalValues.plateDataDicFutures.Add(keyF, dicSubF);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSubF = GlobalValues.plateDataDicFutures[keyF];
                                    string keySubF = GlobalFunctions.nvl(info.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(keySubF))
                                    {
                                        keySubF = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> listF = null;
                                    // Unlike the NOSUB branch, an existing sub list takes the item
                                    // without a Contains check, and a missing sub key gets a new
                                    // one-item list.
                                    if (dicSubF.ContainsKey(keySubF))
                                    {
                                        listF = dicSubF[keySubF];
                                        listF.Add(info);
                                    }
                                    else
                                    {
                                        listF = new List<PlateCommodityInfo>();
                                        listF.Add(info);
                                        dicSubF.Add(keySubF, listF);
                                    }
                                }
                            }

                        }
                    }));
                }

                // The logged count is the total gathered over all packets of the series, not the
                // size of the last packet.
                if (this.plateDataListFutures != null)
                {
                    GlobalFunctions.logOperation("共加载期货板块数：" + plateDataListFutures.Count);
                }
                //请求币种数据
                requestCurrency();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //接收股票板块数据
        private void do_receivePlateDataStock(NetInfo obj)
        {
            // Stock version of the futures plate handler. Packets pile up in plateDataListStock,
            // the follow-up request depends on clientNo "1", and grouping splits items by exchange
            // into separate HK, AM and CN lists and dictionaries.
            try
            {
                List<PlateCommodityInfo> dataList = null;
                try
                {
                    dataList = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    // As with futures, this field keeps every packet of the series across calls,
                    // and a null parse result throws here and falls through to grouping.
                    this.plateDataListStock.AddRange(dataList);
                    // Same packet rule as for futures: a positive maxPackNo with a non-empty
                    // packet returns early, and only a closing packet or a parse failure reaches
                    // the grouping below.
                    int maxPackNo = GlobalFunctions.PaseInt(obj.systemCode);
                    if (maxPackNo > 0 && dataList != null && dataList.Count > 0)
                    {
                        if (obj.clientNo == "1")
                        {
                            requestPlateInfoListStock(maxPackNo);
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    GlobalFunctions.logException(e);
                }
                if (this.plateDataListStock != null && this.plateDataListStock.Count > 0)
                {
                    // There is no bulk copy into a flat global list beforehand. Each item is added
                    // to its own market's list inside the loop, once its exchange has been
                    // classified.
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < this.plateDataListStock.Count; i++)
                        {
                            List<PlateCommodityInfo> listAll = null;
                            Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> dicAll = null;
                            PlateCommodityInfo info = this.plateDataListStock[i];
                            // The exchange tests run in the order HK, AM, then inner (CN), so an
                            // exchange number that passes more than one test goes to the first
                            // match.
                            if (GlobalFunctions.isStockHKContract(info.FExchangeNo))
                            {
                                // listAll and dicAll point at the GlobalValues collections
                                // themselves, so the additions below change the shared data
                                // directly.
                                listAll = GlobalValues.plateListStockHK;
                                dicAll = GlobalValues.plateDataDicStockHK;
                            }
                            else if (GlobalFunctions.isStockAMContract(info.FExchangeNo))
                            {
                                listAll = GlobalValues.plateListStockAM;
                                dicAll = GlobalValues.plateDataDicStockAM;
                            }
                            else if (GlobalFunctions.isInnerStockContract(info.FExchangeNo))
                            {
                                listAll = GlobalValues.plateListStockCN;
                                dicAll = GlobalValues.plateDataDicStockCN;
                            }
                            else
                            {
                                // Items from an exchange that none of the three tests accepts are
                                // logged and skipped, so they appear in neither the flat lists nor
                                // the dictionaries.
                                GlobalFunctions.logOperation("不存在的交易所：" + info.FExchangeNo);
                                continue;
                            }
                            listAll.Add(info);
                            string key;
                            // The key rules match the futures grouping. With no group name the
                            // item goes to dicAll[FPlateName]["NOSUB"]; otherwise to
                            // dicAll[FPlateGroupName][trimmed FPlateName, or "NOSUB" if blank].
                            if (GlobalFunctions.isNull(info.FPlateGroupName))
                            {
                                key = info.FPlateName;
                                if (!dicAll.ContainsKey(key))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSub = new Dictionary<string, List<PlateCommodityInfo>>();
                                    List<PlateCommodityInfo> list = new List<PlateCommodityInfo>();
                                    list.Add(info);
                                    dicSub.Add("NOSUB", list);
                                    dicAll.Add(key, dicSub);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSub = dicAll[key];
                                    string keySub = "NOSUB";
                                    List<PlateCommodityInfo> list = null;
                                    if (dicSub.ContainsKey(keySub))
                                    {
                                        list = dicSub[keySub];
                                        if (!list.Contains(info))
                                        {
                                            list.Add(info);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                key = info.FPlateGroupName;
                                if (!dicAll.ContainsKey(key))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSub = new Dictionary<string, List<PlateCommodityInfo>>();
                                    string keySub = GlobalFunctions.nvl(info.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(keySub))
                                    {
                                        keySub = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> list = new List<PlateCommodityInfo>();
                                    list.Add(info);
                                    dicSub.Add(keySub, list);
                                    dicAll.Add(key, dicSub);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> dicSub = dicAll[key];
                                    string keySub = GlobalFunctions.nvl(info.FPlateName).Trim();
                                    if (string.IsNullOrEmpty(keySub))
                                    {
                                        keySub = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> list = null;
                                    if (dicSub.ContainsKey(keySub))
                                    {
                                        list = dicSub[keySub];
                                        list.Add(info);
                                    }
                                    else
                                    {
                                        list = new List<PlateCommodityInfo>();
                                        list.Add(info);
                                        dicSub.Add(keySub, list);
                                    }
                                }
                            }
                        }
                    }));
                }
                // The total is logged only when the last packet parsed to a list. After a failed
                // parse dataList is still null and nothing is logged, even though the gathered
                // list may hold items.
                if (dataList != null)
                {
                    GlobalFunctions.logOperation("共加载股票板块数：" + this.plateDataListStock.Count);
                }
                //请求币种数据
                requestCurrencyStockHK();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        // 保存交易所列表
        private void do_ReceiveExchangeData(NetInfo obj)
        {
            // Handles the futures exchange list, and only the first reply counts. While
            // ExchangeList has entries, later replies return here, so the list and the contract
            // request that follows are built only once.
            try
            {
                if (GlobalValues.ExchangeList.Count > 0)
                {
                    return;
                }

                // Parses obj.infoT with the Exchange property layout; a null result throws on
                // Count and is logged by the outer catch, so no contract request is sent.
                List<Exchange> ExchangeDataList = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);

                for (int i = 0; i < ExchangeDataList.Count; i++)
                {
                    Exchange info = ExchangeDataList[i];
                    // Each server Exchange becomes a JiaoYiSuoInfo that carries only its exchange
                    // number and name.
                    GlobalValues.ExchangeList.Add(new JiaoYiSuoInfo() { code = info.FExchangeNo, name = info.FName });
                }
                // An extra entry, with KUAQI_NAME as both code and name, is appended after the
                // server exchanges, so it always sits last in ExchangeList.
                GlobalValues.ExchangeList.Add(new JiaoYiSuoInfo() { code = GlobalConstants.KUAQI_NAME, name = GlobalConstants.KUAQI_NAME });
                //优先加载本地保存的合约数据，收到服务器数据后再更新  可提高加载速度
                FrontServerLogic.loadLocalContractDataFutures(GlobalValues.ContractListFileFutures);

                // The futures contract file is loaded for every TradeType before this branch.
                // TradeType then chooses which contract list to request, starting at index 0: "0",
                // "4", "5", "7" and "8" use requestContract, "1" and "6" use
                // requestContractStockHK, "2" the CN variant and "3" the AM variant. Any other
                // value sends no contract request.
                if (GlobalValues.TradeType == "0")
                {
                    requestContract(0);
                }
                else if(GlobalValues.TradeType == "1")
                {
                    requestContractStockHK(0);
                }
                else if (GlobalValues.TradeType == "2")
                {
                    requestContractStockCN(0);
                }
                else if (GlobalValues.TradeType == "3")
                {
                    requestContractStockAM(0);
                }
                else if (GlobalValues.TradeType == "4")
                {
                    requestContract(0);
                }
                else if (GlobalValues.TradeType == "5")
                {
                    requestContract(0);
                }
                else if (GlobalValues.TradeType == "6")
                {
                    requestContractStockHK(0);
                }
                else if (GlobalValues.TradeType == "7")
                {
                    requestContract(0);
                }
                else if (GlobalValues.TradeType == "8")
                {
                    requestContract(0);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void do_ReceiveExchangeDataStock(NetInfo obj)
        {
            try
            {
                // Stock exchange replies are merged rather than replaced. An exchange is added
                // only if no entry with the same code exists, so repeated replies create no
                // duplicates, and FSettleType is kept, unlike in the futures mapping.
                List<Exchange> ExchangeDataList = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);

                for (int i = 0; i < ExchangeDataList.Count; i++)
                {
                    Exchange info = ExchangeDataList[i];
                    JiaoYiSuoInfo info2 = new JiaoYiSuoInfo() { code = info.FExchangeNo, name = info.FName, FSettleType = info.FSettleType };
                    if (GlobalValues.ExchangeStockList.FirstOrDefault(a => a.code == info2.code) == null)
                    {
                        GlobalValues.ExchangeStockList.Add(info2);
                    }
                }
                // Local HK contract data is loaded before contracts are requested from index 0.
                // This runs on every reply, not only the first, because there is no early return
                // here.
                FrontServerLogic.loadLocalContractDataStockHK(GlobalValues.ContractListFileStockHK);
                requestContractStockHK(0);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //更新成功后下载update程序
        private bool downloadUpdateProgram()
        {
            // Downloads update2.exe over FTP into the config folder and moves it into the working
            // directory. It returns true only when the file exists in config and the download
            // reported no error text. Any exception, including one from Delete or Move, is logged
            // and yields false.
            try
            {
                // Every path is built from the process's current directory, not the executable's
                // folder, so the result depends on where the process was started.
                string selfDir = System.IO.Directory.GetCurrentDirectory();
                string iniPath = selfDir + "\\config\\serverset.ini";
                // Server address, user name and password come from the FTPServer section of the
                // SystemSetConfig dictionary.
                String serverIP = GlobalFunctions.getIniValueFromDic("FTPServer", "IP", GlobalValues.SystemSetConfig);
                String userName = GlobalFunctions.getIniValueFromDic("FTPServer", "User", GlobalValues.SystemSetConfig);
                String userPwd = GlobalFunctions.getIniValueFromDic("FTPServer", "PassWrd", GlobalValues.SystemSetConfig);
                FTPClass ftpClass = new FTPClass(serverIP, userName, userPwd);
                string serverFilePath = "UpdateClientV2/update2.exe";
                string strErr = "";
                // strErr starts empty, so a download that writes no error text counts as success,
                // together with the check that the file exists.
                ftpClass.Download(selfDir + "\\config\\", serverFilePath, out strErr);//下载到config文件夹
                //如果下载成功则覆盖老版本
                if (File.Exists(selfDir + "\\config\\update2.exe") && strErr == "")
                {
                    // File.Delete does nothing when the file is absent. The old copy must go first
                    // because File.Move throws when the destination already exists.
                    File.Delete(selfDir + "\\update2.exe");
                    File.Move(selfDir + "\\config\\update2.exe", selfDir + "\\update2.exe");
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        //网关请求版本后获取的版本信息
        private void do_ReceiveVersionData(NetInfo obj)
        {
            try
            {
                // Handles the gateway's version reply, which gates the rest of start-up. On any
                // mismatch the client shows a notice and exits; otherwise it requests the exchange
                // list.
                VersionInfo VersionInfo = new VersionInfo();
                VersionInfo.MyReadString(obj.infoT);
                string selfDir = System.IO.Directory.GetCurrentDirectory();
                // The local version is read from the Version/No entry of SystemSetConfig and
                // stored in GlobalValues.VersionNo before the comparison, so it is set even when
                // the client then exits.
                string versionLocal = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                GlobalValues.VersionNo = versionLocal;
                bool needLoadData = true;
                main.Invoke(new Action(() =>
                    {
                        // The comparison is plain string inequality, so any difference, including
                        // a local version newer than the server's, brings up the upgrade notice.
                        if (VersionInfo != null && VersionInfo.VersionNo != versionLocal)
                        {
                                MessageBox.Show("当前软件版本不是最新的，点击确定升级最新版本！");
                                needLoadData = false;
                        }       
                    }));
                // needLoadData is set inside the delegate and read here, which relies on
                // main.Invoke running the delegate before it returns. The message box is therefore
                // dismissed before doExit is called.
                if (needLoadData == false)
                {
                    main.doExit();
                    return ;
                }
                //发送请求交易所信息的命令
                if (GlobalValues.TradeType == "0")
                {
                    // The TradeType mapping matches the contract request in
                    // do_ReceiveExchangeData. "0", "4", "5", "7" and "8" request the futures
                    // exchanges, "1" and "6" the HK ones, "2" CN and "3" AM; any other value sends
                    // no request.
                    requestExchange();
                }
                else if (GlobalValues.TradeType == "1")
                {
                    requestExchangeStockHK();
                }
                else if (GlobalValues.TradeType == "2")
                {
                    requestExchangeStockCN();
                }
                else if (GlobalValues.TradeType == "3")
                {
                    requestExchangeStockAM();
                }
                else if (GlobalValues.TradeType == "4")
                {
                    requestExchange();
                }
                else if (GlobalValues.TradeType == "5")
                {
                    requestExchange();
                }
                else if (GlobalValues.TradeType == "6")
                {
                    requestExchangeStockHK();
                }
                else if (GlobalValues.TradeType == "7")
                {
                    requestExchange();
                }
                else if (GlobalValues.TradeType == "8")
                {
                    requestExchange();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //清除某用户的所有交易数据
        public void clearTradeData()
        {
            // Clears the ZiJin, ChiCang, ChengJiao, TiaoqiDetail, WeiTuo and GuaDan collections of
            // every market, the three weituo dictionaries, yingsunsetDataList and
            // conditionDataList. The calls are independent, so an exception partway leaves the
            // later collections untouched.
            try
            {
                GlobalValues.ZiJinDataList.Clear();
                GlobalValues.ZiJinDataListFuturesCN.Clear();
                GlobalValues.ZiJinDataListStockCN.Clear();
                GlobalValues.ZiJinDataListStockHK.Clear();
                GlobalValues.ZiJinDataListStockAM.Clear();
                GlobalValues.ChiCangDataList.Clear();
                GlobalValues.ChiCangDetailDataList.Clear();
                GlobalValues.ChiCangDataCNList.Clear();
                GlobalValues.ChiCangDetailDataListStockCN.Clear();
                GlobalValues.ChiCangDetailDataListStockHK.Clear();
                GlobalValues.ChiCangDetailDataListStockAM.Clear();
                GlobalValues.ChengJiaoDetailDataList.Clear();
                GlobalValues.TiaoqiDetailDataList.Clear();
                GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                GlobalValues.ChengJiaoDetailDataListStockHK.Clear();
                GlobalValues.ChengJiaoDetailDataListStockAM.Clear();
                GlobalValues.WeiTuoDataList.Clear();
                GlobalValues.WeiTuoDataListFuturesCN.Clear();
                GlobalValues.WeiTuoDataListStockCN.Clear();
                GlobalValues.WeiTuoDataListStockHK.Clear();
                GlobalValues.WeiTuoDataListStockAM.Clear();
                GlobalValues.weituoDataDicLocal.Clear();
                GlobalValues.weituoDataDicOrderNo.Clear();
                GlobalValues.weituoDataDicSystemNo.Clear();

                GlobalValues.GuaDanDataList.Clear();
                GlobalValues.GuaDanDataListFuturesCN.Clear();
                GlobalValues.GuaDanDataListStockCN.Clear();
                GlobalValues.GuaDanDataListStockHK.Clear();
                GlobalValues.GuaDanDataListStockAM.Clear();
                GlobalValues.yingsunsetDataList.Clear();
                GlobalValues.conditionDataList.Clear();

                //清除后通知界面刷新
                InfoData data = new InfoData();
                // The refresh is sent as an InfoData of type ConnectFail with Info "1". It goes
                // only to forms in NeedMarketFormList whose key equals Message_RefreshZijin; other
                // forms get no notice.
                data.InfoType = InfoType.ConnectFail;
                data.Info = "1";
                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form.GetFromKey() == (long)MessageType.Message_RefreshZijin)
                    {
                        form.SendInfoToFrom(data);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Clears only the CN stock collections. The weituo dictionaries hold orders from every
        /// market, so CN orders are picked out by the STOCKCN_ORDER_LOCALNO_START prefix on
        /// localNo.
        /// </summary>
        public void clearTradeDataStockCN()
        {
            try
            {
                GlobalValues.ZiJinDataListStockCN.Clear();
                GlobalValues.ChiCangDetailDataListStockCN.Clear();
                GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                GlobalValues.WeiTuoDataListStockCN.Clear();

                // TryRemove is called during the foreach over the same dictionary. That depends on
                // its enumerator tolerating removal, which holds for ConcurrentDictionary.
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicLocal)
                {
                    // A null localNo throws here. The catch logs it and skips the remaining steps,
                    // including clearing GuaDanDataListStockCN.
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kvp.Key, out value);
                    }
                }

                GlobalValues.GuaDanDataListStockCN.Clear();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// AM version of clearTradeDataStockCN, using STOCKAM_ORDER_LOCALNO_START as the order
        /// prefix. The same rules for removal during enumeration and for a null localNo apply.
        /// </summary>
        public void clearTradeDataStockAM()
        {
            try
            {
                GlobalValues.ZiJinDataListStockAM.Clear();
                GlobalValues.ChiCangDetailDataListStockAM.Clear();
                GlobalValues.ChengJiaoDetailDataListStockAM.Clear();
                GlobalValues.WeiTuoDataListStockAM.Clear();

                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicLocal)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kvp.Key, out value);
                    }
                }

                GlobalValues.GuaDanDataListStockAM.Clear();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// HK version, using STOCKHK_ORDER_LOCALNO_START. It leaves AM data alone, so
        /// reloadTradeDataStockHK clears AM separately.
        /// </summary>
        public void clearTradeDataStockHK()
        {
            try
            {
                GlobalValues.ZiJinDataListStockHK.Clear();
                GlobalValues.ChiCangDetailDataListStockHK.Clear();
                GlobalValues.ChengJiaoDetailDataListStockHK.Clear();
                GlobalValues.WeiTuoDataListStockHK.Clear();

                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicLocal)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kvp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kvp.Key, out value);
                    }
                }

                GlobalValues.GuaDanDataListStockHK.Clear();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Clears the futures collections, including chicangTotalList and ChengJiaoDataList, which
        /// clearTradeData leaves untouched. Futures orders in the shared dictionaries are found by
        /// looking up their code with getStockInfoFutures, not by a localNo prefix. An order is
        /// removed whenever that lookup returns non-null.
        /// </summary>
        public void clearTradeDataFutures()
        {
            try
            {
                GlobalValues.ZiJinDataList.Clear();
                GlobalValues.ZiJinDataListFuturesCN.Clear();
                GlobalValues.ChiCangDataList.Clear();
                GlobalValues.chicangTotalList.Clear();
                GlobalValues.ChiCangDetailDataList.Clear();
                GlobalValues.ChiCangDataCNList.Clear();
                GlobalValues.ChengJiaoDetailDataList.Clear();
                GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                GlobalValues.TiaoqiDetailDataList.Clear();
                GlobalValues.ChengJiaoDataList.Clear();
                GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                GlobalValues.WeiTuoDataList.Clear();
                GlobalValues.WeiTuoDataListFuturesCN.Clear();

                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicLocal)
                {
                    if (GlobalFunctions.getStockInfoFutures(kvp.Value.code) != null)
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (GlobalFunctions.getStockInfoFutures(kvp.Value.code) != null)
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kvp.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kvp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (GlobalFunctions.getStockInfoFutures(kvp.Value.code) != null)
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kvp.Key, out value);
                    }
                }

                GlobalValues.GuaDanDataList.Clear();
                GlobalValues.GuaDanDataListFuturesCN.Clear();
                // yingsunsetDataList and conditionDataList are cleared only here and in
                // clearTradeData; none of the stock clear methods touch them.
                GlobalValues.yingsunsetDataList.Clear();
                GlobalValues.conditionDataList.Clear();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Clears futures data on main's thread, then requests account data from the calling
        /// thread. main.Invoke waits for the delegate, so the clear finishes before requestAccount
        /// runs.
        /// </summary>
        public void reloadTradeDataFutures()
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    clearTradeDataFutures();
                }));
                requestAccount();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Clears both HK and AM stock data but re-requests only the HK account, through
        /// requestAccountStockHK.
        /// </summary>
        public void reloadTradeDataStockHK()
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    clearTradeDataStockHK();
                    clearTradeDataStockAM();
                }));
                requestAccountStockHK();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Clears AM stock data on main's thread, then re-requests only the AM account.
        /// </summary>
        public void reloadTradeDataStockAM()
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    clearTradeDataStockAM();
                }));
                requestAccountStockAM();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Clears CN stock data on main's thread, then re-requests only the CN account.
        /// </summary>
        public void reloadTradeDataStockCN()
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    clearTradeDataStockCN();
                }));
                requestAccountStockCN();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// userType "0" or empty selects futures, and "2" selects CN. Every other value, including
        /// null, falls to the HK reload, which also clears AM data.
        /// </summary>
        public void reloadTradeData(string userType)
        {
            try
            {
                if (userType == "0" || userType == "")
                {
                    reloadTradeDataFutures();
                }
                else if (userType == "2")
                {
                    reloadTradeDataStockCN();
                }
                else
                {
                    reloadTradeDataStockHK();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// When CurrentUserFutures is non-empty, only futures reload. Otherwise all three stock
        /// markets reload in turn, and AM data is cleared twice: once inside reloadTradeDataStockHK
        /// and again in reloadTradeDataStockAM before requestAccountStockAM runs.
        /// </summary>
        public void reloadTradeDataAll()
        {
            try
            {
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    reloadTradeDataFutures();
                }
                else//行情初始化时会同时重新获取三个股票账户的数据
                {
                    reloadTradeDataStockHK();
                    reloadTradeDataStockCN();
                    reloadTradeDataStockAM();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

       /// <summary>
       /// Opens a bank transfer form when the reply carries a non-empty systemCode, which is passed
       /// to BankTransferFormTemplate; an empty or null code does nothing. The form is created
       /// inside main.Invoke, so it belongs to main's thread.
       /// </summary>
       public void do_ReceiveTransferMoney(NetInfo obj)
        {
            try
            {
                main.Invoke(new Action(() =>
                    {
                        if (!string.IsNullOrEmpty(obj.systemCode))
                        {
                            //弹出银行要求的转账界面
                            BankTransferFormTemplate form = new BankTransferFormTemplate(obj.systemCode);
                            // The form is docked in the BelowTab panel, keyed by the string form
                            // of its GetFromKey value.
                            BelowTab.getInstance(GlobalValues.belowTabDockPanel).AddDockContent(form.GetFromKey().ToString(), form);
                        }
                    }
                    ));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



    }
}
