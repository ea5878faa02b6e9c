/*
 * Turns server replies into shared GlobalValues lists and sends the next request, so start-up
 * loading runs as a chain of reply handlers. Each handler parses obj.infoT with
 * ObjectListFromString or MyReadString, skips work already done, and adds the rows. Most list
 * changes are made inside main.Invoke, which blocks until the UI thread has run them. The account
 * handlers depend on GlobalValues.isFrushAccountDataList. When it is set, they clear their list
 * first, then reset the flag and announce the refresh. When it is not set, they request the
 * matching hold details. The paged contract handlers keep requesting pages while obj.systemCode is
 * not "0".
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using CommonFunction;
using DevExpress.XtraEditors;
using GroupTradeLib;
using StockCNLib;
using BaseLib.DraraVio;
using System.Collections.Generic;
using System.Linq;
using WPFFiveTen;
using SystemLogin;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {

        /// <summary>
        /// Parses the reply into AccountResponseInfo rows and stores them as ZiJinInfo entries in
        /// ZiJinDataListStockHK. This handler also checks the reply's RequestNo, which the other
        /// account handlers do not. Both early returns inside the try leave the method completely,
        /// so the follow-up at the end is skipped. An exception is logged and still reaches that
        /// follow-up.
        /// </summary>
        private void do_ReceiveAccountDataStockHK(NetInfo obj)
        {
            try
            {
                // Parsing happens before any check, and a null result is only handled later inside
                // the UI-thread block. A null result means no rows are added, but
                // OnFundListReceived still fires.
                List<AccountResponseInfo> list = CommonFunction.CommonFunction
                                        .ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(),
                                        obj.infoT);

                if (GlobalValues.isFrushAccountDataList)
                {
                    // Control.Invoke is synchronous, so the list is already empty when the Count
                    // check below runs on the refresh path.
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockHK)
                        {
                            GlobalValues.ZiJinDataListStockHK.Clear();
                        }
                    }));
                }

                // Drops a stale refresh reply: RequestNo is non-empty and parses to a number other
                // than SearchAccountDataFreshRequestNo. Returning here leaves
                // isFrushAccountDataList set and raises no OnDataSourceReceived. A reply with an
                // empty RequestNo is always accepted.
                if (GlobalValues.isFrushAccountDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchAccountDataFreshRequestNo)
                {
                    return;
                }
                // On a normal load, a list that already has rows means this reply is ignored. The
                // return also skips requestHoldDetailStockHK.
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                // Adding rows, inserting the base row and the OnFundListReceived callback all run
                // on the UI thread.
                main.Invoke(new Action(() =>
                {
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            // The same stale-reply test runs again for each row. Returning here
                            // ends only the lambda: the base row and OnFundListReceived are
                            // skipped, but the method still runs its follow-up at the end.
                            if (GlobalValues.isFrushAccountDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchAccountDataFreshRequestNo)
                            {
                                return;
                            }
                            AccountResponseInfo a = list[i];
                            try
                            {
                                // Rows whose accountNo equals GlobalConstants.baseAccountNo are
                                // never treated as duplicates, so they are always added. If the
                                // lookup throws, the error is logged and the row is still added
                                // below.
                                if (GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == a.accountNo && p.accountNo != GlobalConstants.baseAccountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + a.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            ZiJinInfo info = new ZiJinInfo();
                            // Fills the new ZiJinInfo from the response row. A 0 is appended to
                            // listCurrStatusStockHK for each row actually added, including the
                            // base row.
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(info, a);
                            main.frontserverLogic.listCurrStatusStockHK.Add(0);
                            lock (GlobalValues.ZiJinDataListStockHK)
                            {
                                GlobalValues.ZiJinDataListStockHK.Add(info);
                            }
                        }

                        // After the loop, a base-account row is generated and inserted if none
                        // arrived. This also happens when the parsed list is empty but not null.
                        if (GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo) == null)
                        {
                            main.frontserverLogic.generateAndInsertSumBaseZiJinInfoStockHK();
                        }
                    }

                    if (GlobalValues.OnFundListReceived != null)
                    {
                        GlobalValues.OnFundListReceived(TradeType.Stock);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // Sits outside the try, so it also runs after a caught exception. A refresh resets the
            // flag and raises OnDataSourceReceived(Stock, Account); otherwise the chain moves on
            // to the hold details.
            if (GlobalValues.isFrushAccountDataList)
            {
                GlobalValues.isFrushAccountDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Stock, DataSourceType.Account);
            }
            else
            {
                requestHoldDetailStockHK();
            }
        }
        
        /// <summary>
        /// Same flow as the StockHK handler for ZiJinDataListStockCN, with three differences. There
        /// is no RequestNo check and no base-row insertion. Rows are filtered by riskRate, currency
        /// and clientNo. The follow-up sits inside the try, so an exception skips it and leaves
        /// isFrushAccountDataList unchanged.
        /// </summary>
        private void do_ReceiveAccountDataStockCN(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction
                                     .ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(),
                                     obj.infoT);

                if (GlobalValues.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockCN)
                        {
                            GlobalValues.ZiJinDataListStockCN.Clear();
                        }
                    }));
                }

                // On a refresh the list was emptied just above, so this only stops a normal load
                // that already has data, and no hold-detail request follows.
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
                            AccountResponseInfo a = list[i];
                            try
                            {
                                // The duplicate test covers every accountNo, the base account
                                // included.
                                if (GlobalValues.ZiJinDataListStockCN.FirstOrDefault(p => p.accountNo == a.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + a.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            ZiJinInfo info = new ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(info, a);
                            // A row with an empty riskRate is kept only when its currencyNo is
                            // "RMB". For example, an empty riskRate with "USD" is dropped.
                            if (string.IsNullOrEmpty(info.riskRate))
                            {
                                if (info.currencyNo == "RMB")
                                {
                                    main.frontserverLogic.listCurrStatusStockCN.Add(0);
                                    lock (GlobalValues.ZiJinDataListStockCN)
                                    {
                                        GlobalValues.ZiJinDataListStockCN.Add(info);
                                    }
                                }
                            }
                            else
                            {

                                // clientNo belongs to the whole reply, so for rows with a riskRate
                                // it keeps all of them (clientNo "2") or none, whatever their
                                // currency.
                                if (obj.clientNo == "2")
                                {
                                    main.frontserverLogic.listCurrStatusStockCN.Add(0);
                                    lock (GlobalValues.ZiJinDataListStockCN)
                                    {
                                        GlobalValues.ZiJinDataListStockCN.Add(info);
                                    }
                                }
                            }
                        }
                    }
                }));

                // A refresh ends by rebinding the Account search results instead of raising
                // OnDataSourceReceived; a normal load requests the hold details.
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Account);
                }
                else
                {
                    requestHoldDetailStockCN();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills ZiJinDataListSpot with the same riskRate/currency filter as the StockCN handler,
        /// keeping rows with a riskRate only when clientNo is "5". As in the StockHK handler, the
        /// follow-up sits after the try, so it also runs after a caught exception.
        /// </summary>
        private void do_ReceiveAccountDataSpotGold(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction
                                     .ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(),
                                     obj.infoT);

                if (GlobalValues.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListSpot)
                        {
                            GlobalValues.ZiJinDataListSpot.Clear();
                        }
                    }));
                }

                // This return leaves the method, so requestHoldDetailSpotGold is not sent when
                // spot funds are already loaded.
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
                            AccountResponseInfo a = list[i];
                            try
                            {
                                if (GlobalValues.ZiJinDataListSpot.FirstOrDefault(p => p.accountNo == a.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + a.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            ZiJinInfo info = new ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(info, a);
                            // Rows with an empty riskRate survive only when currencyNo is "RMB";
                            // all others depend on clientNo alone.
                            if (string.IsNullOrEmpty(info.riskRate))
                            {
                                if (info.currencyNo == "RMB")
                                {
                                    main.frontserverLogic.listCurrStatusSpotGold.Add(0);
                                    lock (GlobalValues.ZiJinDataListSpot)
                                    {
                                        GlobalValues.ZiJinDataListSpot.Add(info);
                                    }
                                }
                            }
                            else
                            {

                                if (obj.clientNo == "5")
                                {
                                    main.frontserverLogic.listCurrStatusSpotGold.Add(0);
                                    lock (GlobalValues.ZiJinDataListSpot)
                                    {
                                        GlobalValues.ZiJinDataListSpot.Add(info);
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

            // A refresh resets the flag and raises OnDataSourceReceived with TradeType.Spot;
            // otherwise the spot hold details are requested.
            if (GlobalValues.isFrushAccountDataList)
            {
                GlobalValues.isFrushAccountDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Spot, DataSourceType.Account);
            }
            else
            {
                requestHoldDetailSpotGold();
            }
        }

        /// <summary>
        /// US accounts with no riskRate are kept only when they are in USD. The rest are kept only
        /// when the reply's clientNo is "3". The refresh path binds the mainland-stock search type, the same as
        /// the mainland handler.
        /// </summary>
        private void do_ReceiveAccountDataStockAM(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction
                                     .ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(),
                                     obj.infoT);

                // A refresh empties ZiJinDataListStockAM on the UI thread before the
                // already-loaded check, so that check only stops a normal load.
                if (GlobalValues.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockAM)
                        {
                            GlobalValues.ZiJinDataListStockAM.Clear();
                        }
                    }));
                }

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
                            AccountResponseInfo a = list[i];
                            try
                            {
                                // Duplicates are matched on accountNo alone; a duplicate row is
                                // logged and skipped.
                                if (GlobalValues.ZiJinDataListStockAM.FirstOrDefault(p => p.accountNo == a.accountNo) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + a.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                            ZiJinInfo info = new ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(info, a);
                            if (string.IsNullOrEmpty(info.riskRate))
                            {
                                if (info.currencyNo == "USD")
                                {
                                    main.frontserverLogic.listCurrStatusStockAM.Add(0);
                                    lock (GlobalValues.ZiJinDataListStockAM)
                                    {
                                        GlobalValues.ZiJinDataListStockAM.Add(info);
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
                                        GlobalValues.ZiJinDataListStockAM.Add(info);
                                    }
                                }
                            }
                        }
                    }
                }));

                // Inside the try: an exception above skips this block, leaving
                // isFrushAccountDataList set and not sending requestHoldDetailStockAM.
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Account);
                }
                else
                {
                    requestHoldDetailStockAM();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stores the currency list once, then picks the next step of the start-up chain. Once
        /// CurrencyList holds items, any later reply returns at once with no follow-up. A reply
        /// that parses to nothing leaves it empty, so the next reply is handled in full.
        /// </summary>
        private void do_ReceiveCurrencyData(NetInfo obj)
        {
            try
            {
                if (GlobalValues.CurrencyList.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencyList = CommonFunction.CommonFunction
                                        .ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (currencyList != null && currencyList.Count > 0)
                {
                    GlobalValues.CurrencyList.AddRange(currencyList);
                }

                // isOldFrontServer reloads trade data. Otherwise, when the StockHK/AM flag is off,
                // direct entry reports LoadDataEnd and other entry reloads trade data. When the
                // flag is on, the StockHK exchanges are requested.
                if (GlobalValues.isOldFrontServer)
                {
                    reloadTradeData(GlobalValues.CurrentUserType);
                }
                else
                {
                    if (!GlobalValues.CanUseStockHKAMFlag)
                    {
                        // On direct entry with a null loginDirect, nothing is sent and no reload
                        // happens.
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
                    else
                    {
                        // This check repeats the negation of the outer test, so in this branch it
                        // is always true.
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            requestExchangeStockHK();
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
        /// Same guard-then-store pattern for CurrencyListStockHK; the return when it is already
        /// filled also skips the notification and the reload. After storing, direct entry sends
        /// LoadDataEnd to loginDirect when it exists; otherwise trade data is reloaded.
        /// </summary>
        private void do_ReceiveCurrencyDataStock(NetInfo obj)
        {
            try
            {
                if (GlobalValues.CurrencyListStockHK.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencyList = CommonFunction.CommonFunction
                                        .ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (currencyList != null && currencyList.Count > 0)
                {
                    GlobalValues.CurrencyListStockHK.AddRange(currencyList);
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

        /// <summary>
        /// Unlike the currency handlers, this parses first and checks afterwards. An already-filled
        /// StartegyDetailList returns before requestPlateInfoListFutures(0), which ends the chain
        /// at this step.
        /// </summary>
        private void do_ReceiveStrategyDetailData(NetInfo obj)
        {
            try
            {
                List<StartegyDetailInfo> list = CommonFunction.CommonFunction
                                        .ObjectListFromString<StartegyDetailInfo>(StartegyDetailInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.StartegyDetailList.Count > 0)
                {
                    return;
                }
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        StartegyDetailInfo info = list[i];
                        if (info != null)
                        {
                            // Prefixes the commodity to the contract, e.g. CommodityNo "X" and
                            // ContractNo "12" become "X12". Null entries are skipped.
                            info.ContractNo = info.CommodityNo + info.ContractNo;
                            GlobalValues.StartegyDetailList.Add(info);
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

        /// <summary>
        /// Adds or updates every strategy contract whose code does not end with MAIN_CONTRACT_END,
        /// then requests the strategy details.
        /// </summary>
        private void do_ReceiveStrategyData(NetInfo obj)
        {
            try
            {
                List<UseContract> list = CommonFunction.CommonFunction
                                      .ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    foreach (UseContract info in list)
                    {
                        // If any code is null, this throws. The catch then skips
                        // requestStrategyDetail and the autoEventStart signal.
                        if (!info.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END))
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(info, false);
                        }
                    }
                }

                requestStrategyDetail();
                // Signals strategyServerObj's event only after the detail request has been sent.
                main.strategyServerObj.autoEventStart.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a single contract update; it ends the call with no follow-up request.
        /// </summary>
        private void do_ReceiveUseContractData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的指定合约数据！");
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    // An empty payload is only logged, with obj.accountNo written as the code.
                    GlobalFunctions.logOperation("更新指定合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }
                UseContract info = new UseContract();
                info.MyReadString(obj.infoT);
                // A code that is null or reported by IsNull() is dropped without a log entry.
                if (info.code == null || info.code.IsNull())
                {
                    return;
                }
                GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(info, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads futures contracts one page per reply. Each non-empty page is stored and the open
        /// login forms get LoadContractMiddle. A non-"0" systemCode then requests the next page. An
        /// empty page, or a page with systemCode "0", ends the paging and moves on to the
        /// strategies.
        /// </summary>
        private void do_ReceiveContractData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的合约数据！");
                List<UseContract> list = CommonFunction.CommonFunction
                                      .ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    GlobalFunctions.logOperation("收到期货合约数据" + list.Count + "条");

                    int count = 0;
                    foreach (UseContract info in list)
                    {
                        // Codes ending with MAIN_CONTRACT_END are not stored and not counted, so
                        // the logged count can be lower than the received count.
                        if (!info.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END))
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(info, false);
                            count++;
                        }
                    }

                    GlobalFunctions.logOperation("加载期货合约数据" + count + "条");

                    if (main.login != null)
                    {

                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadContractMiddle;
                        infoData.Info = "";
                        main.login.SendInfoToFrom(infoData);
                    }
                    if (main.loginDirect != null)
                    {

                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadContractMiddle;
                        infoData.Info = "";
                        main.loginDirect.SendInfoToFrom(infoData);
                    }

                    // For example, systemCode "2" sends requestContract(2) and returns, so
                    // requestStrategy runs only after the last page. If systemCode does not parse,
                    // the value passed depends on PaseInt.
                    if (obj.systemCode != "0")
                    {

                        requestContract(GlobalFunctions.PaseInt(obj.systemCode));
                        return;
                    }
                }
                // ContractListFutures holds the rows stored from all pages together.
                GlobalFunctions.logOperation("总共加载期货合约数据" + GlobalValues.ContractListFutures.Count + "条");
                // With isStrategyOnLocalFlag set, the local self-defined data is loaded before the
                // strategies are requested.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    GlobalFunctions.loadSelfDefineDataList();
                }

                requestStrategy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The finally block also runs on the early page return, so this message is logged
                // once per reply.
                GlobalFunctions.logOperation("一次处理收到的合约数据结束！");
            }

        }

        /// <summary>
        /// Single stock-contract update: unlike the UseContract version, there is no code check
        /// after parsing before the add or update.
        /// </summary>
        private void do_ReceiveContractStockHKData(NetInfo obj)
        {
            try
            {
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    GlobalFunctions.logOperation("更新指定股票合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }
                ContractStockHK info = new ContractStockHK();
                info.MyReadString(obj.infoT);
                GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(info, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads stock contracts page by page on the UI thread; the blocking Invoke makes sure a
        /// page is stored before the next one is requested.
        /// </summary>
        private void do_ReceiveContractDataStock(NetInfo obj)
        {
            try
            {
                List<ContractStockHK> localUseContract = CommonFunction.CommonFunction
                                     .ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), obj.infoT);
                if (localUseContract != null && localUseContract.Count > 0)
                {

                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.logOperation("收到股票合约数据" + localUseContract.Count + "条");
                        int count = 0;
                        foreach (ContractStockHK info in localUseContract)
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(info, false);
                            count++;
                        }
                        GlobalFunctions.logOperation("加载股票合约数据" + count + "条");
                    }));

                    // A non-"0" systemCode asks for another page only when clientNo is "1". With
                    // any other clientNo this returns without requesting anything, so
                    // requestUpperTickStockHK is not reached.
                    if (obj.systemCode != "0")
                    {
                        if (obj.clientNo == "1")
                        {
                            requestContractStockHK(GlobalFunctions.PaseInt(obj.systemCode));
                        }
                        return;
                    }
                }
                // Reached on the last page ("0") or an empty page; the count comes from
                // allMarketInfoDicStockHK, not from this reply.
                GlobalFunctions.logOperation("共加载股票合约数：" + GlobalValues.allMarketInfoDicStockHK.Count);
                requestUpperTickStockHK();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Appends the received upper-tick rows, then groups the entries of UpperTickListStockHK by
        /// FUpperTickCode into UpperTickListStockHKDic and attaches each group to the StockHK
        /// stocks.
        /// </summary>
        private void do_ReceiveUpperTickDataStock(NetInfo obj)
        {
            try
            {
                List<UpperTick> list = CommonFunction.CommonFunction.ObjectListFromString<UpperTick>(UpperTick.MyPropToString(), obj.infoT);
                if (list != null && list.Count > 0)
                {
                    GlobalValues.UpperTickListStockHK.AddRange(list);
                    foreach (var info in GlobalValues.UpperTickListStockHK)
                    {
                        // Rows with an empty FUpperTickCode stay in the flat list but are not
                        // grouped.
                        if (!string.IsNullOrEmpty(info.FUpperTickCode))
                        {
                            if (GlobalValues.UpperTickListStockHKDic.ContainsKey(info.FUpperTickCode))
                                GlobalValues.UpperTickListStockHKDic[info.FUpperTickCode].Add(info);
                            else
                            {
                                List<UpperTick> itemTickList = new List<UpperTick>();
                                itemTickList.Add(info);
                                // A code seen for the first time starts a new one-item group.
                                GlobalValues.UpperTickListStockHKDic.TryAdd(info.FUpperTickCode, itemTickList);
                            }
                        }
                    }
                    foreach (var stockInfo in GlobalValues.AllMarketInfoListStockHK)
                    {
                        // Stocks with an empty code or no matching group keep their current
                        // upperTickList.
                        if (!string.IsNullOrEmpty(stockInfo.FUpperTickCode) && GlobalValues.UpperTickListStockHKDic.ContainsKey(stockInfo.FUpperTickCode))
                        {
                            stockInfo.upperTickList = GlobalValues.UpperTickListStockHKDic[stockInfo.FUpperTickCode];
                        }
                    }

                }
                
                // Requested even when the reply has no rows; only an exception above stops it.
                requestPlateInfoListStock(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
