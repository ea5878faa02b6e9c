/*
 * Handles the front server's responses during login and refresh: funds accounts for CN stock, spot
 * and HK/US stock, currency tables, futures and stock contracts, strategies, stock tick tables and
 * plate (sector) data. Each handler parses obj.infoT into typed rows, merges them into shared
 * GlobalValues collections or this class's plate lists, and then sends the next request, so the
 * responses arrive in a fixed order. Futures loading runs from contract pages to strategies,
 * strategy details, plate pages and currencies. Stock loading runs from contract pages to tick
 * tables, plate pages and stock currencies. Paging is carried in obj.systemCode. Work that touches
 * shared lists or dictionaries is largely done through main.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;
using BaseLib;
using CommonFunction;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.ZDFrontServer
    {
        #region 股票正常交易时间行情接收
        // 响应资金账户查询-股票
        private void do_ReceiveAccountDataStockCN(NetInfo obj)
        {
            // Parses the funds rows and, when a refresh is flagged, empties ZiJinDataListStockCN.
            // It then adds the rows that qualify. A refresh ends by rebinding the funds result,
            // and a first load goes on to request CN stock hold details. If the list is already
            // filled and no refresh is flagged, the method returns before either follow-up.
            try
            {
                // The row layout comes from AccountResponseInfo.MyPropToString. The result may be
                // null, and that case is checked inside the Invoke below.
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                // The list is emptied before the count guard below, because otherwise that guard
                // would reject the reload.
                if (AccountManager.StockCN.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockCN)
                            GlobalValues.ZiJinDataListStockCN.Clear();
                    }));
                }
                // Stops a second response from being appended on top of loaded data. Returning
                // here also skips the flag reset and the hold-detail request at the end.
                if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            AccountResponseInfo responseInfo = list[i];
                            try
                            {
                                // The lookup also sees rows added earlier in this same loop, so a
                                // repeated accountNo within one payload is kept only once, and the
                                // first occurrence wins. If the lookup throws, the error is logged
                                // and the row is still processed.
                                if (GlobalValues.ZiJinDataListStockCN.FirstOrDefault(p => p.accountNo == responseInfo.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + responseInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            BaseLib.Bean.ZiJinInfo zijinInfo = new BaseLib.Bean.ZiJinInfo();
                            // riskRate and currencyNo, which are tested below, come from this
                            // mapping of the response row onto the new funds record.
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(zijinInfo, responseInfo);
                            // Selection rule: a row without riskRate is kept only when its
                            // currency is RMB, and a row with riskRate is kept only when
                            // obj.clientNo is "2". For example, an empty riskRate with currency
                            // USD is dropped, while riskRate "0.5" with clientNo "2" is kept
                            // whatever its currency.
                            if (string.IsNullOrEmpty(zijinInfo.riskRate))
                            {
                                //风控率没有数据，说明该条记录不是风控账号。
                                if (zijinInfo.currencyNo == "RMB")
                                {
                                    // Each kept row adds one 0 entry to listCurrStatusStockCN, in
                                    // both branches, alongside the row added to the funds list.
                                    main.frontserverLogic.listCurrStatusStockCN.Add(0);
                                    lock (BaseLib.GlobalValues.ZiJinDataListStockCN)
                                    {
                                        BaseLib.GlobalValues.ZiJinDataListStockCN.Add(zijinInfo);
                                    }
                                }
                            }
                            else
                            {
                                if (obj.clientNo == "2")
                                {
                                    main.frontserverLogic.listCurrStatusStockCN.Add(0);
                                    lock (BaseLib.GlobalValues.ZiJinDataListStockCN)
                                    {
                                        BaseLib.GlobalValues.ZiJinDataListStockCN.Add(zijinInfo);
                                    }
                                }
                            }
                        }
                    }
                }));

                // The flag is cleared only after the rows are in place, so the refresh behaviour
                // applies to a single response.
                if (AccountManager.StockCN.isFrushAccountDataList)
                {
                    AccountManager.StockCN.isFrushAccountDataList = false;
                    main.BingdingSearchRslt(ZDEnum.ZDEnumCls.SearchType.ZiJinData);
                }
                else
                {
                    requestHoldDetailStockCN();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside an Invoke, is logged here, and then
                // neither follow-up at the end is sent.
                GlobalFunctions.logException(ex);
            }
        }

        // 响应资金账户查询-现货
        private void do_ReceiveAccountDataSpotGold(NetInfo obj)
        {
            // Follows the same clear, guard, dedupe and select steps as the CN stock handler, but
            // fills ZiJinDataListSpot and accepts risk rows for clientNo "5". Here the final flag
            // test and follow-up sit after the try/catch, so they still run when parsing or the
            // Invoke throws.
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (AccountManager.Spot.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListSpot)
                            GlobalValues.ZiJinDataListSpot.Clear();
                    }));
                }
                // This return leaves the whole method, so the flag reset and
                // requestHoldDetailSpotGold after the catch are skipped as well.
                if (GlobalValues.ZiJinDataListSpot.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            AccountResponseInfo responseInfo = list[i];
                            try
                            {
                                if (GlobalValues.ZiJinDataListSpot.FirstOrDefault(p => p.accountNo == responseInfo.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + responseInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            BaseLib.Bean.ZiJinInfo zijinInfo = new BaseLib.Bean.ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(zijinInfo, responseInfo);
                            // Rows without riskRate still need currency RMB, and rows with
                            // riskRate need clientNo "5".
                            if (string.IsNullOrEmpty(zijinInfo.riskRate))
                            {
                                //风控率没有数据，说明该条记录不是风控账号。
                                if (zijinInfo.currencyNo == "RMB")
                                {
                                    // Adds one 0 entry to listCurrStatusSpotGold for each kept
                                    // spot row.
                                    main.frontserverLogic.listCurrStatusSpotGold.Add(0);
                                    lock (BaseLib.GlobalValues.ZiJinDataListSpot)
                                    {
                                        BaseLib.GlobalValues.ZiJinDataListSpot.Add(zijinInfo);
                                    }
                                }
                            }
                            else
                            {
                                if (obj.clientNo == "5")
                                {
                                    main.frontserverLogic.listCurrStatusSpotGold.Add(0);
                                    lock (BaseLib.GlobalValues.ZiJinDataListSpot)
                                    {
                                        BaseLib.GlobalValues.ZiJinDataListSpot.Add(zijinInfo);
                                    }
                                }
                            }
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // A finished spot refresh is announced through GlobalEvents.OnDataSourceReceived with
            // Spot and ZiJin rather than by rebinding. The ?. operator skips the call when no
            // handler is attached.
            if (AccountManager.Spot.isFrushAccountDataList)
            {
                AccountManager.Spot.isFrushAccountDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Spot, ZDEnum.DataSourceType.ZiJin);
            }
            else
            {
                requestHoldDetailSpotGold();
            }
        }
        //响应资金账户查询-港美
        private void do_ReceiveAccountDataStockAM(NetInfo obj)
        {
            // Fills ZiJinDataListStockAM but reads and clears AccountManager.StockHK's refresh
            // flag. It follows the same clear, count guard, per-account dedupe and follow-up shape
            // as the CN stock handler.
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (AccountManager.StockHK.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockAM)
                            GlobalValues.ZiJinDataListStockAM.Clear();
                    }));
                }
                // An already filled list without a refresh flag ends the method here, so no hold
                // details are requested.
                if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            AccountResponseInfo responseInfo = list[i];
                            try
                            {
                                // A repeated accountNo, whether already loaded or seen earlier in
                                // this payload, is logged and skipped.
                                if (GlobalValues.ZiJinDataListStockAM.FirstOrDefault(p => p.accountNo == responseInfo.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + responseInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            BaseLib.Bean.ZiJinInfo zijinInfo = new BaseLib.Bean.ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(zijinInfo, responseInfo);
                            // Rows without a risk rate are kept only for USD. Rows with one are
                            // kept only when clientNo is "3".
                            if (string.IsNullOrEmpty(zijinInfo.riskRate))
                            {
                                //风控率没有数据，说明该条记录不是风控账号。
                                if (zijinInfo.currencyNo == "USD")
                                {
                                    main.frontserverLogic.listCurrStatusStockAM.Add(0);
                                    lock (GlobalValues.ZiJinDataListStockAM)
                                    {
                                        GlobalValues.ZiJinDataListStockAM.Add(zijinInfo);
                                    }
                                }
                            }
                            else
                            {
                                if (obj.clientNo == "3")
                                {
                                    main.frontserverLogic.listCurrStatusStockAM.Add(0);
                                    lock (GlobalValues.ZiJinDataListStockAM)
                                    {
                                        GlobalValues.ZiJinDataListStockAM.Add(zijinInfo);
                                    }
                                }
                            }
                        }
                    }
                }));

                // A refresh rebinds the funds search result. Otherwise the StockAM hold details
                // are requested next.
                if (AccountManager.StockHK.isFrushAccountDataList)
                {
                    AccountManager.StockHK.isFrushAccountDataList = false;
                    main.BingdingSearchRslt(ZDEnum.ZDEnumCls.SearchType.ZiJinData);
                }
                else
                {
                    requestHoldDetailStockAM();//此处要请求持仓明细数据了！；
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void do_ReceiveCurrencyData(NetInfo obj)
        {
            // Loads the currency table once and then picks the next login step. With an old front
            // server it reloads trade data. When HK/US stock is not usable, it either reports
            // LoadDataEnd to loginDirect on direct entry or reloads trade data. When HK/US stock
            // is usable, it continues with requestExchangeStockHK.
            try
            {
                // Once currencies are loaded, later responses return here and trigger no next
                // step.
                if (GlobalValues.CurrencyList.Count > 0) return;
                List<CurrencyInfo> list = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    // A null or empty payload adds nothing, but the branching below still runs.
                    GlobalValues.CurrencyList.AddRange(list);
                }
                if (GlobalValues.isOldFrontServer)
                {
                    reloadTradeData(GlobalValues.CurrentUserType);
                }
                else
                {
                    if (!BaseLib.GlobalValues.CanUseStockHKAMFlag)
                    {
                        if (GlobalValues.IsEnterSystemDirectFlag)
                        {
                            // In direct-entry mode with loginDirect null, nothing further is sent
                            // from this handler.
                            if (main.loginDirect != null)
                            {
                                InfoData infoData = new InfoData();
                                infoData.InfoType = InfoType.LoadDataEnd;
                                main.loginDirect.SendInfoToFrom(infoData);
                            }
                        }
                        else
                        {
                            reloadTradeData(GlobalValues.CurrentUserType);
                        }
                    }
                    else if (BaseLib.GlobalValues.CanUseStockHKAMFlag)
                    {
                        this.requestExchangeStockHK();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void do_ReceiveCurrencyDataStock(NetInfo obj)
        {
            // Reached after the stock plates through requestCurrencyStockHK, this handler ends
            // stock loading. It fills CurrencyListStockHK once, then sends LoadDataEnd to
            // loginDirect on direct entry or reloads trade data otherwise.
            try
            {
                // An already filled list returns before any completion signal or reload.
                if (BaseLib.GlobalValues.CurrencyListStockHK.Count > 0) return;
                List<CurrencyInfo> list = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    BaseLib.GlobalValues.CurrencyListStockHK.AddRange(list);
                }
                if (GlobalValues.IsEnterSystemDirectFlag)
                {
                    if (main.loginDirect != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadDataEnd;
                        main.loginDirect.SendInfoToFrom(infoData);
                    }
                }
                else
                {
                    reloadTradeData(GlobalValues.CurrentUserType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 所有通用数据的接收

        private void do_ReceiveStrategyDetailData(NetInfo obj)
        {
            // Stores strategy detail rows once and then starts the futures plate request at page
            // 0.
            try
            {
                // Parsing happens before the guard, so a payload arriving after the first load is
                // parsed and then discarded.
                List<StartegyDetailInfo> list = CommonFunction.CommonFunction.ObjectListFromString<StartegyDetailInfo>(StartegyDetailInfo.MyPropToString(), obj.infoT);
                // The early return also skips requestPlateInfoListFutures(0), so the plate step
                // follows only the first load.
                if (GlobalValues.StartegyDetailList.Count > 0) return;
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        StartegyDetailInfo item = list[i];
                        // Null entries in the parsed list are skipped.
                        if (item != null)
                        {
                            // ContractNo is rewritten as CommodityNo followed by the old
                            // ContractNo. For example, "AB" and "01" become "AB01".
                            item.ContractNo = item.CommodityNo + item.ContractNo;
                            GlobalValues.StartegyDetailList.Add(item);
                        }
                    }
                }

                requestPlateInfoListFutures(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //接收策略数据
        private void do_ReceiveStrategyData(NetInfo obj)
        {
            // Merges strategy contracts into the shared contract data, then requests strategy
            // details and sets strategyServerObj.autoEventStart.
            try
            {
                List<UseContract> list = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    foreach (UseContract useContract in list)
                    {
                        // Codes ending in MAIN_CONTRACT_END are not merged. The false argument is
                        // passed the same way as in the contract handlers.
                        if (!useContract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END))
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(useContract, false);
                        }
                    }
                }
                // Both steps run only when parsing and merging did not throw. The event is set
                // after the merge loop, so a wait on it ends only once these contracts are in
                // place.
                requestStrategyDetail();
                main.strategyServerObj.autoEventStart.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void do_ReceiveContractData(NetInfo obj)
        {
            // Handles one page of futures contracts per response. obj.systemCode carries the next
            // page number, and paging ends when it is "0" or when a page is empty. At the end,
            // self-defined data is loaded if isStrategyOnLocalFlag is set, and requestStrategy
            // moves the chain on.
            try
            {
                GlobalFunctions.logOperation("开始处理收到的合约数据！");
                // The result can be null. Null is handled like an empty page and leads to the
                // final steps in the else branch.
                List<UseContract> listLocalUseContract = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (listLocalUseContract != null && listLocalUseContract.Count > 0)
                {
                    GlobalFunctions.logOperation("收到期货合约数据" + listLocalUseContract.Count + "条");
                    int count = 0;
                    foreach (UseContract useContract in listLocalUseContract)
                    {
                        // Only merged rows are counted. For example, 10 rows of which 2 end in
                        // MAIN_CONTRACT_END log 10 received and 8 loaded.
                        if (!useContract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END))
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(useContract, false);
                            count++;
                        }
                    }
                    GlobalFunctions.logOperation("加载期货合约数据" + count + "条");
                    // loginDirect is sent LoadContractMiddle after every non-empty page, with an
                    // empty Info.
                    if (main.loginDirect != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadContractMiddle;
                        infoData.Info = "";
                        main.loginDirect.SendInfoToFrom(infoData);
                    }
                    if (obj.systemCode != "0")
                    {
                        // PaseInt turns systemCode into the page number passed back to
                        // requestContract. The loop repeats until the server answers with "0".
                        requestContract(GlobalFunctions.PaseInt(obj.systemCode));//为0的时候表示数据已经取完了
                    }
                    else
                    {
                        GlobalFunctions.logOperation("总共加载期货合约数据" + GlobalValues.ContractListFutures.Count + "条");
                        if (GlobalValues.isStrategyOnLocalFlag)
                        {
                            GlobalFunctions.loadSelfDefineDataList();
                        }
                        requestStrategy();
                    }
                }
                else
                {
                    // An empty or unparsed page also finishes loading, running the same final
                    // steps as the "0" case, so paging stops on either signal.
                    GlobalFunctions.logOperation("总共加载期货合约数据" + GlobalValues.ContractListFutures.Count + "条");
                    if (GlobalValues.isStrategyOnLocalFlag)
                    {
                        GlobalFunctions.loadSelfDefineDataList();
                    }
                    requestStrategy();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // This runs for every response, including pages that threw.
                GlobalFunctions.logOperation("一次处理收到的合约数据结束！");
            }
        }
        //接收股票合约列表
        private void do_ReceiveContractDataStock(NetInfo obj)
        {
            // Handles one page of stock contracts per response. The rows are merged through
            // main.Invoke, and the next page is requested only while systemCode is not "0" and
            // clientNo is "1". When loading finishes, it requests the stock tick tables.
            try
            {
                List<ContractStockHK> listLocalUseContract = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), obj.infoT);
                if (listLocalUseContract != null && listLocalUseContract.Count > 0)
                {
                    main.Invoke(new Action(() =>
                    {                        
                        GlobalFunctions.logOperation("收到股票合约数据" + listLocalUseContract.Count + "条");
                        int count = 0;
                        foreach (ContractStockHK useContract in listLocalUseContract)
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(useContract, false);
                            count++;
                        }
                        GlobalFunctions.logOperation("加载股票合约数据" + count + "条");
                    }));
                    if (obj.systemCode != "0")//为0的时候表示数据已经取完了
                    {
                        // When systemCode is not "0" but clientNo is not "1", neither the next
                        // page nor the tick tables are requested for this response.
                        if (obj.clientNo == "1")
                        {
                            requestContractStockHK(GlobalFunctions.PaseInt(obj.systemCode));
                        }
                    }
                    else
                    {
                        // The final count is read from allMarketInfoDicStockHK, which the merge
                        // above fills.
                        GlobalFunctions.logOperation("共加载股票合约数：" + GlobalValues.allMarketInfoDicStockHK.Count);
                        requestUpperTickStockHK();
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("共加载股票合约数：" + GlobalValues.allMarketInfoDicStockHK.Count);
                    requestUpperTickStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 接收最小变动价位请求返回
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveUpperTickDataStock(NetInfo obj)
        {
            // Appends the tick rows to UpperTickListStockHK, groups them by FUpperTickCode into
            // UpperTickListStockHKDic and attaches each group to the matching stocks. It then
            // requests stock plates from page 0.
            try
            {
                List<UpperTick> listUT = CommonFunction.CommonFunction.ObjectListFromString<UpperTick>(UpperTick.MyPropToString(), obj.infoT);
                if (listUT != null && listUT.Count > 0)
                {
                    BaseLib.GlobalValues.UpperTickListStockHK.AddRange(listUT);
                    // Rows with an empty FUpperTickCode stay out of the dictionary. For example,
                    // three rows with code "T1" end up as one list of three under the key "T1".
                    foreach (UpperTick ut in BaseLib.GlobalValues.UpperTickListStockHK)
                    {
                        if (!string.IsNullOrEmpty(ut.FUpperTickCode))
                        {
                            if (BaseLib.GlobalValues.UpperTickListStockHKDic.ContainsKey(ut.FUpperTickCode))
                            {
                                BaseLib.GlobalValues.UpperTickListStockHKDic[ut.FUpperTickCode].Add(ut);
                            }
                            else
                            {
                                List<UpperTick> templist = new List<UpperTick>();
                                templist.Add(ut);
                                BaseLib.GlobalValues.UpperTickListStockHKDic.TryAdd(ut.FUpperTickCode, templist);
                            }
                        }
                    }
                    // A stock whose FUpperTickCode is empty or absent from the dictionary keeps
                    // its current upperTickList.
                    foreach (StockInfo si in GlobalValues.AllMarketInfoListStockHK)
                    {
                        if (!string.IsNullOrEmpty(si.FUpperTickCode))
                        {
                            if (BaseLib.GlobalValues.UpperTickListStockHKDic.ContainsKey(si.FUpperTickCode))
                            {
                                // The stock gets a reference to the list held in the dictionary,
                                // so rows later added to that list are also visible through
                                // si.upperTickList.
                                si.upperTickList = BaseLib.GlobalValues.UpperTickListStockHKDic[si.FUpperTickCode];
                            }
                        }
                    }
                }
                // The plate request goes out even when the payload was empty or null.
                requestPlateInfoListStock(0);//请求板块信息
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 接收板块数据请求返回
        /// </summary>
        /// <param name="obj"></param>
        private void do_receivePlateDataFutures(NetInfo obj)
        {
            // Plate pages accumulate in plateDataListFutures. While systemCode is above 0 and the
            // page is non-empty, the method requests the next page (only when clientNo is "0") and
            // returns. The last response localizes names for en-US, builds plateDataDicFutures as
            // group, then sub-plate, then items, logs the count and requests currencies.
            try
            {
                List<PlateCommodityInfo> list = null;
               
                try
                {
                    list = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    // Every page is added before the paging test, including the last one. If
                    // parsing returns null, AddRange throws, and the inner catch logs it and lets
                    // the build below use whatever has accumulated.
                    plateDataListFutures.AddRange(list);
                    // A page number of 0 or below, or an empty page, means this is the last
                    // response.
                    int currpage = GlobalFunctions.PaseInt(obj.systemCode);
                    if (currpage > 0 && list != null && list.Count > 0)
                    {
                        if (obj.clientNo == "0")
                        {
                            requestPlateInfoListFutures(currpage);
                        }
                        // This returns for any clientNo, so with a clientNo other than "0" paging
                        // neither continues nor reaches the build below.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                if (plateDataListFutures != null && plateDataListFutures.Count > 0)
                {
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        foreach (PlateCommodityInfo p in plateDataListFutures)
                        {
                            // In en-US the group name becomes the English name. If that is blank,
                            // it becomes FPlateGroupId when the original group name is non-blank,
                            // or "" otherwise. For example, group "X", id "G1" and an empty
                            // English name give "G1", while a blank group stays blank and takes
                            // the no-group branch below.
                            p.FPlateGroupName = string.IsNullOrEmpty(p.FPlateGroupNameEN.nvl().Trim()) == true ?
                               (string.IsNullOrEmpty(p.FPlateGroupName.nvl().Trim()) == true ? "" : p.FPlateGroupId) : p.FPlateGroupNameEN;
                            // The plate name falls back to FPlateId when the English plate name is
                            // blank.
                            p.FPlateName = string.IsNullOrEmpty(p.FPlateNameEN.nvl().Trim()) == true ? p.FPlateId : p.FPlateNameEN;
                        }
                    }
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < plateDataListFutures.Count; i++)
                        {
                            PlateCommodityInfo p = plateDataListFutures[i];
                            // A plate with no group uses its own name as the top key, holding one
                            // sub-list under "NOSUB".
                            if (GlobalFunctions.isNull(p.FPlateGroupName))
                            {
                                string fPlateGroupName = p.FPlateName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(fPlateGroupName))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> mp = new Dictionary<string, List<PlateCommodityInfo>>();//存每个板块名称下所有的品名
                                    List<PlateCommodityInfo> listPCI = new List<PlateCommodityInfo>();
                                    listPCI.Add(p);
                                    mp.Add("NOSUB", listPCI);//没有下级板块，只有“NOSUB”
                                    GlobalValues.plateDataDicFutures.Add(fPlateGroupName, mp);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> mp = GlobalValues.plateDataDicFutures[fPlateGroupName];
                                    string fPlateGroupN = "NOSUB";
                                    List<PlateCommodityInfo> listPCIN = null;
                                    // If that key already exists but has no "NOSUB" sub-list, for
                                    // example because the grouped branch created it with named
                                    // sub-plates, the item is not added.
                                    if (mp.ContainsKey(fPlateGroupN))
                                    {
                                        listPCIN = mp[fPlateGroupN];
                                        // Only this path skips an item that is already present,
                                        // and Contains uses the item type's equality.
                                        if (!listPCIN.Contains(p))//只添加不存在的品名
                                        {
                                            listPCIN.Add(p);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string fPlateGroupName = p.FPlateGroupName;
                                if (!GlobalValues.plateDataDicFutures.ContainsKey(fPlateGroupName))
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> mp = new Dictionary<string, List<PlateCommodityInfo>>();//存每个板块名称下所有的品名
                                    // Grouped items use the trimmed plate name as the sub-key, or
                                    // "NOSUB" when it is blank.
                                    string fPlateNameN = p.FPlateName.nvl().Trim();
                                    if (string.IsNullOrEmpty(fPlateNameN))
                                    {
                                        fPlateNameN = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> list1 = new List<PlateCommodityInfo>();
                                    list1.Add(p);
                                    mp.Add(fPlateNameN, list1);
                                    GlobalValues.plateDataDicFutures.Add(fPlateGroupName, mp);
                                }
                                else
                                {
                                    Dictionary<string, List<PlateCommodityInfo>> mp = GlobalValues.plateDataDicFutures[fPlateGroupName];
                                    string fPlateNameN = p.FPlateName.nvl().Trim();
                                    if (string.IsNullOrEmpty(fPlateNameN))
                                    {
                                        fPlateNameN = "NOSUB";
                                    }
                                    List<PlateCommodityInfo> list1 = null;
                                    if (mp.ContainsKey(fPlateNameN))
                                    {
                                        list1 = mp[fPlateNameN];
                                        list1.Add(p);
                                    }
                                    else
                                    {
                                        list1 = new List<PlateCommodityInfo>();
                                        list1.Add(p);
                                        mp.Add(fPlateNameN, list1);
                                    }
                                }
                            }
                        }
                    }));
                }
                // The count is logged, and requestCurrency continues the futures chain even when
                // no plates arrived.
                if (plateDataListFutures != null)
                {
                    BaseLib.GlobalFunctions.logOperation("共加载期货板块数：" + plateDataListFutures.Count);
                }
                requestCurrency();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 接收返回的板块数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_receivePlateDataStock(NetInfo obj)
        {
            // Pages accumulate in plateDataListStock in the same way as the futures plate handler,
            // but here the next page is requested only for clientNo "1". Each item is routed by
            // FExchangeNo into the HK, AM, KRX or SGXQ plate dictionary through addPlateDataToDic.
            // Unknown exchanges are logged and skipped, and the handler ends by requesting stock
            // currencies.
            try
            {
                List<PlateCommodityInfo> list = null;
                
                try
                {
                    list = CommonFunction.CommonFunction.ObjectListFromString<PlateCommodityInfo>(PlateCommodityInfo.MyPropToString(), obj.infoT);
                    plateDataListStock.AddRange(list);
                    int currpage = GlobalFunctions.PaseInt(obj.systemCode);
                    if (currpage > 0 && list != null && list.Count > 0)
                    {
                        if (obj.clientNo == "1")
                        {
                            requestPlateInfoListStock(currpage);
                        }
                        // This returns for any clientNo, so a paging response with a clientNo
                        // other than "1" stops here without building or requesting currencies.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                if (plateDataListStock != null && plateDataListStock.Count > 0)
                {
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        foreach (PlateCommodityInfo p in plateDataListStock)
                        {
                            // The same en-US fallbacks as the futures handler apply: the English
                            // name, then FPlateGroupId, then "" for the group, and the English
                            // name, then FPlateId for the plate.
                            p.FPlateGroupName = string.IsNullOrEmpty(p.FPlateGroupNameEN.nvl().Trim()) == true ?
                                (string.IsNullOrEmpty(p.FPlateGroupName.nvl().Trim()) == true ? "" : p.FPlateGroupId) : p.FPlateGroupNameEN;
                            p.FPlateName = string.IsNullOrEmpty(p.FPlateNameEN.nvl().Trim()) == true ? p.FPlateId : p.FPlateNameEN;
                        }
                    }
                    main.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < plateDataListStock.Count; i++)
                        {
                            Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> dicPlate = null;
                            PlateCommodityInfo p = plateDataListStock[i];
                            // The exchange tests run in this order and the first match wins. An
                            // exchange that matches none of them is logged and left out.
                            if (GlobalFunctions.isStockHKContract(p.FExchangeNo))
                            {
                                dicPlate = BaseLib.GlobalValues.plateDataDicStockHK;
                            }
                            else if (GlobalFunctions.isStockAMContract(p.FExchangeNo))
                            {
                                dicPlate = BaseLib.GlobalValues.plateDataDicStockAM;
                            }
                            else if (GlobalFunctions.isStockKRXContract(p.FExchangeNo))
                            {
                                dicPlate = BaseLib.GlobalValues.plateDataDicStockKRX;
                            }
                            else if (GlobalFunctions.isStockSGQContract(p.FExchangeNo))
                            {
                                dicPlate = BaseLib.GlobalValues.plateDataDicStockSGXQ;
                            }
                            else
                            {
                                GlobalFunctions.logOperation("不存在的交易所：" + p.FExchangeNo);
                                continue;
                            }
                            BaseLib.BusinessFunction.addPlateDataToDic(p, dicPlate);
                        }
                    }));
                }
                // This tests list, the last parsed page, not the accumulated one. When that parse
                // failed, the log line is skipped but the currency request still goes out.
                if (list != null)
                {
                    BaseLib.GlobalFunctions.logOperation("共加载股票板块数：" + plateDataListStock.Count);
                }
                requestCurrencyStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
