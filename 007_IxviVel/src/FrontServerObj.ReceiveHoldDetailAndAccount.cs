/*
 * Handles the server's hold-detail and fund replies for futures, Hong Kong and other overseas
 * stocks, mainland stocks, spot gold and US stocks. Each handler parses obj.infoT into response
 * records, clears or checks the matching global lists, and passes each record to
 * main.frontserverLogic to be stored. Clearing and list building run through main.Invoke, and the
 * shared GlobalValues and TradeDataManager lists are locked while they change. An AccountManager
 * section's isFrush flags mark a refresh: a refresh reply with a RequestNo other than the stored
 * fresh request number is dropped, and a completed refresh resets the flag and raises
 * OnDataSourceReceived. Without a refresh, a handler asks for the next data set instead, so
 * futures and HK stock loads run from funds to hold detail to a further request.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using GroupTradeLib;
using VelnoVik;
using SystemLogin.Conn;
using SystemLogin.Conn.Market;
using SystemLogin.Listener;
using System;
using System.Windows.Forms;
using BaseLib.Menu;
using System.Collections.Generic;
using BaseLib.BiddingStrategy.Entity;
using static VelnoVik.FormStrategyHandle.StrategyHandle;
using static VelnoVik.FormStrategy;
using BaseLib.TaskingEngine;
using System.Linq;
using BaseLib.Interface;
using BaseLib.DraraVio;
using static BaseLib.DraraVio.ZDEnumCls;
using SystemLogin;
using static BaseLib.TradeRule.EquVolumeManager;
using BaseLib.ShouCang;
using BaseLib.Config;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        #region 持仓明细
        /// <summary>
        /// Rebuilds futures positions from a hold-detail reply. The stored position lists are
        /// emptied on the UI thread before the request number is checked, so a reply dropped as
        /// stale still leaves them empty. A return inside the try skips the flag reset and the
        /// follow-up request at the end of the method. A caught exception still reaches them.
        /// </summary>
        private void do_ReceiveHoldDetailData(NetInfo obj)
        {
            try
            {
                List<HoldDetailResponseInfo> response = CommonFunction.CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    // Futures and FuturesCNOut holds are cleared together, and each global
                    // position list is emptied under a lock on that list.
                    TradeDataManager.Futures.ClearHolds();
                    TradeDataManager.FuturesCNOut.ClearHolds();
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Clear();
                    }
                    lock (GlobalValues.holdDetailList)
                    {
                        GlobalValues.holdDetailList.Clear();
                    }
                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Clear();
                    }
                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Clear();
                    }
                    // The mainland futures position list is cleared only when inner trading is on
                    // and the FuturesCN section is flagged for a futures refresh.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        if (AccountManager.FuturesCN.isFrushFutures)
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Clear();
                            }
                        }
                    }
                }));

                // During a refresh, a reply whose RequestNo differs from the latest fresh request
                // number is logged and dropped. A reply whose RequestNo IsNull passes this test.
                if (AccountManager.Futures.isFrushHoldDataList)
                {
                    if (!obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.Futures.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveHoldDetailData,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.Futures.SearchDataFreshRequestNo));
                        return;
                    }
                }

                // If detail entries already exist at this point, the method logs that the data was
                // loaded and returns without adding anything, so one set of positions is not
                // appended twice.
                if (GlobalValues.ChiCangDetailDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int index = 0; index < response.Count; index++)
                {
                    HoldDetailResponseInfo responseInfo = response[index];
                    // The lookup code joins the commodity and contract numbers: "AB" and "01" give
                    // "AB01". That code is then matched together with the exchange.
                    responseInfo.FCode = responseInfo.FCommodityNo + responseInfo.FContractNo;
                    UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.FCode, responseInfo.FExchangeNo);
                    // A position whose contract cannot be found is still kept through the
                    // no-contract path rather than dropped.
                    if (contract == null)
                    {
                        main.frontserverLogic.addHoldDataNoContractFuture(responseInfo);
                        continue;
                    }
                    // Two digits are added to the contract's money precision, so a precision of 2
                    // becomes 4.
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract) + 2;
                    if (GlobalFunctions.isInnerFuturesContract(contract.FExchangeNo))
                    {
                        // Mainland futures positions are added on a normal load, or on a refresh
                        // only when FuturesCN is also flagged for futures. Either way, the
                        // continue keeps them out of the overseas branch below.
                        if ((AccountManager.FuturesCN.isFrushHoldDataList && AccountManager.FuturesCN.isFrushFutures) || !AccountManager.FuturesCN.isFrushHoldDataList)
                        {
                            main.frontserverLogic.addHoldDetailDataInnerByHoldDetailResponseInfo(responseInfo, contract, moneyDotLength);
                        }
                        continue;
                    }
                    // The same rule applies to the remaining contracts, using the Futures section
                    // flags. Exchanges in the FuturesCNOut group take the Ine variant and all
                    // others take the general one.
                    if ((AccountManager.Futures.isFrushHoldDataList && AccountManager.Futures.isFrushFutures) || !AccountManager.Futures.isFrushHoldDataList)
                    {
                        if (ExchangeCode.IsFuturesCNOut(responseInfo.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataIneByHoldDetailResponseInfo(responseInfo, contract, moneyDotLength);
                        }
                        else
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfo(responseInfo, contract, moneyDotLength);
                        }
                    }
                }
                // The strategy form's hold list is reloaded only while that form exists. Listeners
                // are then told that the CodeFixed hold list has arrived.
                main.Invoke(new Action(() =>
                {
                    if (FormStrategy.StrategyForm != null)
                    {
                        LoadHoldDataList();
                    }
                    GlobalEvents.OnHoldListReceived?.Invoke(this, TradeType.CodeFixed);
                }));
                // RefreshHoldInfo for YingSunSetting and the ZD hold event come after the
                // UI-thread notice. Any return or exception earlier in the try skips both.
                main.RefreshHoldInfo(TradeType.YingSunSetting);
                ZDHoldEvents.OnHoldListReceived?.Invoke(this, new ZDOperationEventArgs() { UserType = ZDUserType.ZD });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached when the try completes or throws. A refresh resets the refresh flags of both
            // futures sections and reports the hold data. SHZD listeners are told only once no
            // logged-in SHZD account still has a hold refresh pending. Without a refresh, the load
            // continues with requestYingSunSet.
            if (AccountManager.Futures.isFrushHoldDataList)
            {
                AccountManager.Futures.isFrushFutures = false;
                AccountManager.FuturesCN.isFrushFutures = false;
                AccountManager.Futures.isFrushHoldDataList = false;
                AccountManager.FuturesCN.isFrushHoldDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.CodeFixed, DataSourceType.HoldData);
                if (ZDLoginMenu.SupportSHZD)
                {
                    if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushHoldDataList) == 0)
                    {
                        GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, DataSourceType.HoldData);
                    }
                }
            }
            else
            {
                requestYingSunSet();
            }
        }

        /// <summary>
        /// Rebuilds Hong Kong and other overseas stock positions. The parsed records are reversed,
        /// so the last one received is processed first. All hold trade data is cleared on the UI
        /// thread before the stale-request and already-loaded checks run.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockHK(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> holdResponseInfos = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                holdResponseInfos.Reverse();
                main.Invoke(new Action(() =>
                {
                    TradeDataManager.ClearTradeData(DataSourceType.HoldData);
                }));

                if (AccountManager.StockHK.isFrushHoldDataList)
                {
                    if (!obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.StockHK.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveHoldDetailDataStockHK,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.StockHK.SearchDataFreshRequestNo));
                        return;
                    }
                }

                // StockHKEX positions already present mean the data was loaded. The method then
                // returns without resetting the flag or raising events.
                if (TradeDataManager.StockHKEX.ChiCangDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int index = 0; index < holdResponseInfos.Count; index++)
                {
                    HoldResponseInfoStock responseInfo = holdResponseInfos[index];
                    // Tries the HK, AM, KRX and SGXQ contract tables in turn by commodity number,
                    // then a lookup by exchange and commodity number. The first match is used.
                    ContractStockHK contract = GlobalFunctions.getContractInfoStockHK(responseInfo.FCommodityNo);
                    if (contract == null)
                    {
                        contract = GlobalFunctions.getContractInfoStockAM(responseInfo.FCommodityNo);
                    }
                    if (contract == null)
                    {
                        contract = GlobalFunctions.getContractInfoStockKRX(responseInfo.FCommodityNo);
                    }
                    if (contract == null)
                    {
                        contract = GlobalFunctions.getContractInfoStockSGXQ(responseInfo.FCommodityNo);
                    }
                    if (contract == null)
                    {
                        contract = GlobalFunctions.GetContractInfo(responseInfo.FExchangeNo, responseInfo.FCommodityNo);
                    }
                    if (contract != null)
                    {
                        // The trade type configured for the contract's exchange is read up front
                        // and is used only by the last branch below.
                        TradeType tradeType = TradeConfigDataManager.StockInstance[contract.FExchangeNo].TradeType;
                        int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract, 0) + 2;
                        // The exchange family of the found contract chooses the add method. A
                        // contract matching no branch is not stored at all.
                        if (GlobalFunctions.isStockHKContract(contract.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockHK(responseInfo, contract, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockAMContract(contract.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(responseInfo, contract, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockKRXContract(contract.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockKRX(responseInfo, contract, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockSGQContract(contract.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockSGXQ(responseInfo, contract, moneyDotLength);
                        }
                        else if ((tradeType & (TradeType.StockHK | TradeType.StockKRX | TradeType.StockAM)) == tradeType)
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStock(responseInfo, contract, moneyDotLength);
                        }
                    }
                    else
                    {
                        // Records without any contract are kept through the stock no-contract
                        // path.
                        main.frontserverLogic.addHoldDataNoContractStock(responseInfo);
                    }
                }
                // Unlike the futures handler, this completion code runs inside the try, so an
                // exception skips it. The StockHK hold event is raised on both the refresh path
                // and the initial path.
                if (AccountManager.StockHK.isFrushHoldDataList)
                {
                    AccountManager.StockHK.isFrushHoldDataList = false;
                }
                else
                {
                    requestOrderStockHK(true);
                }
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.StockHK, DataSourceType.HoldData);
                if (ZDLoginMenu.SupportSHZD)
                {
                    if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushHoldDataList) == 0)
                    {
                        GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, DataSourceType.HoldData);
                    }
                }

                main.RefreshHoldInfo(TradeType.StockHK);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Loads mainland stock positions. Old entries are cleared only on a refresh, and there is
        /// no request-number check. On an initial load, any existing entries stop the load.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockCN(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> holdResponseInfos = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                if (AccountManager.StockCN.isFrushHoldDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Clear();
                        }
                    }));
                }

                if (GlobalValues.ChiCangDetailDataListStockCN.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int index = 0; index < holdResponseInfos.Count; index++)
                {
                    HoldResponseInfoStock responseInfo = holdResponseInfos[index];
                    ContractStockHK contract = GlobalFunctions.getContractInfoStock(responseInfo.FCommodityNo);
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract, 0) + 2;
                    // Only records from an inner stock exchange are added; other records are
                    // parsed and skipped.
                    if (GlobalFunctions.isInnerStockContract(responseInfo.FExchangeNo))
                    {
                        main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockCN(responseInfo, contract, moneyDotLength);
                    }
                }
                // Results are bound to the StockCN search view before the flag is reset or the
                // order request is sent.
                main.BingdingSearchRslt(SearchType.StockCN);

                if (AccountManager.StockCN.isFrushHoldDataList)
                {
                    AccountManager.StockCN.isFrushHoldDataList = false;
                }
                else
                {
                    requestOrderStockCN();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads spot gold positions. The spot list is always cleared first, and there is no
        /// stale-request or already-loaded check, so each reply replaces the list.
        /// </summary>
        private void do_ReceiveHoldDetailDataSpotGold(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> holdResponseInfos = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChiCangDetailDataListSpot)
                    {
                        GlobalValues.ChiCangDetailDataListSpot.Clear();
                    }
                }));
                for (int index = 0; index < holdResponseInfos.Count; index++)
                {
                    HoldResponseInfoStock responseInfo = holdResponseInfos[index];
                    ContractStockHK contract = GlobalFunctions.getContractInfoStock(responseInfo.FCommodityNo);
                    // Records without a contract are skipped here, not kept as no-contract holds.
                    // Only spot gold exchanges are added.
                    if (contract == null)
                    {
                        continue;
                    }
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract, 0) + 2;
                    if (GlobalFunctions.isSpotGoldContract(contract.FExchangeNo))
                    {
                        main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoSpotGold(responseInfo, contract, moneyDotLength);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Runs even after an exception. A refresh resets the Spot flag and raises the spot
            // gold hold event; otherwise requestOrderSpotGold continues the load.
            if (AccountManager.Spot.isFrushHoldDataList)
            {
                AccountManager.Spot.isFrushHoldDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SpotGold, DataSourceType.HoldData);
            }
            else
            {
                requestOrderSpotGold();
            }
        }

        /// <summary>
        /// Loads US stock positions into the StockNASD list. The refresh flag and fresh request
        /// number come from the StockHK section, so this handler shares that state with the Hong
        /// Kong stock handlers.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockAM(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> holdResponseInfos = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                // The NASD list is cleared only on a refresh, and before the stale check, so a
                // dropped stale reply still leaves it empty.
                if (AccountManager.StockHK.isFrushHoldDataList)
                {
                    main.Invoke(new Action(() =>
                   {
                       lock (TradeDataManager.StockNASD.ChiCangDataList)
                       {
                           TradeDataManager.StockNASD.ChiCangDataList.Clear();
                       }
                   }));
                }

                // A stale reply is dropped without logging.
                if (AccountManager.StockHK.isFrushHoldDataList)
                {
                    if (!string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != AccountManager.StockHK.SearchDataFreshRequestNo)
                    {
                        return;
                    }
                }

                if (TradeDataManager.StockNASD.ChiCangDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int index = 0; index < holdResponseInfos.Count; index++)
                {
                    // The stale test is repeated for every record. If the stored request number
                    // changes during the loop, the load stops with only some records added and the
                    // flag left set.
                    if (AccountManager.StockHK.isFrushHoldDataList)
                    {
                        if (!string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != AccountManager.StockHK.SearchDataFreshRequestNo)
                        {
                            return;
                        }
                    }
                    HoldResponseInfoStock responseInfo = holdResponseInfos[index];
                    ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(responseInfo.FCommodityNo);
                    if (contract == null)
                    {
                        contract = GlobalFunctions.getContractInfoStockAM(responseInfo.FCommodityNo);
                    }
                    // Missing contracts go to the no-contract path. Found contracts are added only
                    // when the record's exchange is an AM stock exchange.
                    if (contract == null)
                    {
                        main.frontserverLogic.addHoldDataNoContractStock(responseInfo);
                    }
                    else
                    {
                        int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract, 0) + 2;
                        if (GlobalFunctions.isStockAMContract(responseInfo.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(responseInfo, contract, moneyDotLength);
                        }
                    }
                }
                // On a refresh, the StockHK flag is cleared and the StockCN search view is
                // rebound; otherwise requestOrderStockAM continues the load.
                if (AccountManager.StockHK.isFrushHoldDataList)
                {
                    AccountManager.StockHK.isFrushHoldDataList = false;
                    main.BingdingSearchRslt(SearchType.StockCN);
                }
                else
                {
                    requestOrderStockAM();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 资金
        /// <summary>
        /// Loads futures fund records. On a refresh the fund stores are cleared first. The
        /// stale-request and already-loaded checks then run, and the fund entries are built on the
        /// UI thread.
        /// </summary>
        private void do_ReceiveAccountData(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> response = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);

                // Mainland futures funds are cleared only when inner trading is on, matching the
                // condition under which they are added below.
                if (AccountManager.Futures.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        TradeDataManager.Futures.ClearFunds();
                        TradeDataManager.FuturesCNOut.ClearFunds();
                        if (GlobalValues.InnerTradeFlag)
                        {
                            lock (GlobalValues.ZiJinDataListFuturesCN)
                            {
                                GlobalValues.ZiJinDataListFuturesCN.Clear();
                            }
                        }
                    }));
                }

                // The stale test compares against SearchAccountDataFreshRequestNo, the fund
                // request counter, not the hold one.
                if (AccountManager.Futures.isFrushAccountDataList)
                {
                    if (!obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.Futures.SearchAccountDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveAccountData,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.Futures.SearchDataFreshRequestNo));
                        return;
                    }
                }

                // Only ZiJinDataList is checked. Outside a refresh nothing is cleared, so a later
                // reply is ignored once funds exist.
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    if (response != null)
                    {
                        for (int i = 0; i < response.Count; i++)
                        {
                            AccountResponseInfo responseInfo = response[i];
                            try
                            {
                                // An account already in the main list or the INE list is skipped,
                                // so a repeated accountNo within one reply keeps only its first
                                // record. If the lookup throws, the error is logged and the record
                                // is still added.
                                if (GlobalValues.ZiJinDataList.FirstOrDefault(p => { return p.accountNo == responseInfo.accountNo; }) != null
                                    || GlobalValues.ZiJinDataINEList.FirstOrDefault(p => { return p.accountNo == responseInfo.accountNo; }) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + responseInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }

                            ZiJinInfo zjInfo = new ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(zjInfo, responseInfo);

                            // Funds in an INE currency go to the INE list; all other funds go to
                            // the main list.
                            if (BusinessFunction.IsINECurrency(zjInfo.currencyNo))
                            {
                                lock (GlobalValues.ZiJinDataINEList)
                                {
                                    GlobalValues.ZiJinDataINEList.Add(zjInfo);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.ZiJinDataList)
                                {
                                    GlobalValues.ZiJinDataList.Add(zjInfo);
                                }
                            }

                            // With inner trading on, RMB funds are also added to the mainland
                            // futures list, so the same ZiJinInfo object sits in two lists.
                            if (GlobalValues.InnerTradeFlag && zjInfo.currencyNo == "RMB")
                            {
                                lock (GlobalValues.ZiJinDataListFuturesCN)
                                {
                                    GlobalValues.ZiJinDataListFuturesCN.Add(zjInfo);
                                }
                            }
                        }
                    }
                    // After the loop, a summary entry under the base account number is generated
                    // if missing, for both the main list and the INE list. This also runs when the
                    // reply parsed to null.
                    if (GlobalValues.ZiJinDataList.FirstOrDefault(p => { return p.accountNo == GlobalConstants.baseAccountNo; }) == null)
                    {
                        main.frontserverLogic.generateAndInsertSumBaseZiJinInfo();
                    }
                    if (GlobalValues.ZiJinDataINEList.FirstOrDefault(p => { return p.accountNo == GlobalConstants.baseAccountNoINE; }) == null)
                    {
                        main.frontserverLogic.generateAndInsertSumBaseZiJinInfoINE();
                    }

                    if (GlobalValues.OnFundListReceived != null)
                    {
                        GlobalValues.OnFundListReceived(TradeType.YingSunSetting);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Runs even after an exception. A refresh clears the flag and reports the fund data,
            // notifying SHZD only when no logged-in SHZD account still awaits funds. Otherwise
            // requestHoldDetail starts the hold-detail step handled above.
            if (AccountManager.Futures.isFrushAccountDataList)
            {
                AccountManager.Futures.isFrushAccountDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.CodeFixed, DataSourceType.AccountData);
                if (ZDLoginMenu.SupportSHZD)
                {
                    if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushAccountDataList) == 0)
                    {
                        GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, DataSourceType.AccountData);
                    }
                }
            }
            else
            {
                requestHoldDetail();
            }
        }

        /// <summary>
        /// Loads Hong Kong stock fund records, following the same refresh, stale and already-loaded
        /// steps as the futures fund handler but with the StockHK section and list.
        /// </summary>
        private void do_ReceiveAccountDataStockHK(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> response = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);

                if (AccountManager.StockHK.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ZiJinDataListStockHK)
                        {
                            GlobalValues.ZiJinDataListStockHK.Clear();
                        }
                    }));
                }
                if (AccountManager.StockHK.isFrushAccountDataList)
                {
                    if (!obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.StockHK.SearchAccountDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveFilledDataStockHK,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.StockHK.SearchDataFreshRequestNo));
                        return;
                    }
                }

                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    if (response != null)
                    {
                        // The status list is emptied and gets one 0 for each account added, in the
                        // same order the accounts enter ZiJinDataListStockHK.
                        main.frontserverLogic.listCurrStatusStockHK.Clear();
                        for (int i = 0; i < response.Count; i++)
                        {
                            AccountResponseInfo responseInfo = response[i];
                            try
                            {
                                // Duplicates are skipped by accountNo except for the base account
                                // number, so an incoming record with that number is added even if
                                // one already exists.
                                if (GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => { return p.accountNo == responseInfo.accountNo && p.accountNo != GlobalConstants.baseAccountNo; }) != null)
                                {
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + responseInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }

                            ZiJinInfo zjInfo = new ZiJinInfo();
                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(zjInfo, responseInfo);

                            main.frontserverLogic.listCurrStatusStockHK.Add(0);
                            lock (GlobalValues.ZiJinDataListStockHK)
                            {
                                GlobalValues.ZiJinDataListStockHK.Add(zjInfo);
                            }
                        }
                        // The summary entry is generated only when no base account entry exists
                        // and the reply parsed to a list.
                        if (GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => { return p.accountNo == GlobalConstants.baseAccountNo; }) == null)
                        {
                            main.frontserverLogic.generateAndInsertSumBaseZiJinInfoStockHK();
                        }
                    }

                    if (GlobalValues.OnFundListReceived != null)
                    {
                        GlobalValues.OnFundListReceived(TradeType.StockHK);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Runs even after an exception. A refresh clears the flag and raises the StockHK and,
            // when none are pending, SHZD fund events. Otherwise requestHoldDetailStockHK leads on
            // to do_ReceiveHoldDetailDataStockHK.
            if (AccountManager.StockHK.isFrushAccountDataList)
            {
                AccountManager.StockHK.isFrushAccountDataList = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.StockHK, DataSourceType.AccountData);
                if (ZDLoginMenu.SupportSHZD)
                {
                    if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushAccountDataList) == 0)
                    {
                        GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, DataSourceType.AccountData);
                    }
                }
            }
            else
            {
                requestHoldDetailStockHK();
            }
        }

        #endregion
    }
}
