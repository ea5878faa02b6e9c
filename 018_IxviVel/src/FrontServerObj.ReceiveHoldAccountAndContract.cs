/*
 * Handles the server's replies that load trading data (contracts, currencies, strategies,
 * accounts, holdings, take-profit/stop-loss settings and condition orders) into the shared lists
 * in GlobalValues. Each handler parses obj.infoT into typed records with ObjectListFromString and
 * stores them, changing the bound lists on main's thread through Invoke. On the first load each
 * handler sends the next request, forming a chain such as account → hold detail → YingSun settings
 * → condition orders → orders. When an isFrush flag is set, the handler instead clears its list,
 * reloads it, clears the flag and rebinds the open search form, and sends no further request.
 * Contract lists arrive in pages: a non-"0" systemCode asks for the next page before the chain
 * moves on.
 */
using BaseLib;
using BaseLib.App;
using BaseLib.Bean;
using CommonClassLib;
using CommonClassLib.TradeBean;
using CommonFunction;
using VelnoVik.hold;
using VelnoVik.search;
using VelnoVik.trade;
using StockCNLib.Trade;
using System;
using System.Collections.Generic;
using System.Linq;
namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Form whose Invoke runs list changes and form rebinds on its own thread; the contract
        /// handler also uses its login form to report loading progress.
        /// </summary>
        public FormMain main;
        /// <summary>
        /// Builds and inserts the hold-detail rows for each market from the parsed response records
        /// and their contract info.
        /// </summary>
        public FrontServerLogic logic;
        #region 数据接收处理
        /// <summary>
        /// Stores the condition-order list and, on the first load, requests the orders, which is
        /// the last futures step shown here; any exception is logged and stops the chain at this
        /// step.
        /// </summary>
        private void do_ReceiveConditionSetData(NetInfo obj)
        {
            try
            {
                List<ConditionReqInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<ConditionReqInfo>(ConditionReqInfo.MyPropToString(), obj.infoT);
                // On a refresh the old list is cleared first, and Invoke waits for the clear to
                // finish, so the count check below sees an empty list and the reload goes ahead.
                if (GlobalValues.isFrushConditionDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.conditionDataList.Clear();
                    }));
                }
                // A non-empty list means the data is already present, so a repeated reply is
                // logged and dropped, which also keeps the chain from being started twice.
                if (GlobalValues.conditionDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("条件单数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setConditionDataList(responseInfoList);
                }));
                // With the refresh flag set, the flag is cleared and only the open form keyed 1004
                // (cast to FormSearchOrder) is rebound; otherwise the initial chain moves on to
                // the orders.
                if (GlobalValues.isFrushConditionDataList)
                {
                    GlobalValues.isFrushConditionDataList = false;
                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder).bindData();
                        }));
                    }
                }
                else
                {
                    requestOrder();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stores the YingSun settings list and, on the first load, continues the chain to the
        /// condition orders.
        /// </summary>
        private void do_ReceiveYingSunSetData(NetInfo obj)
        {
            try
            {
                // Nothing here clears this list, even on a refresh, so the reply is kept only if
                // the list is empty when it arrives; unlike the condition handler, the guard runs
                // before parsing.
                if (GlobalValues.yingsunsetDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("止盈损数据已经加载过了！");
                    return;
                }
                List<YingSunListResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<YingSunListResponseInfo>(YingSunListResponseInfo.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setYingsunDataList(responseInfoList);
                }));
                // The refresh path clears isFrushFutures along with its own flag and rebinds the
                // form keyed 1007 (FormSearchHold).
                if (GlobalValues.isFrushYingSunSet)
                {
                    GlobalValues.isFrushYingSunSet = false;
                    GlobalValues.isFrushFutures = false;
                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                        }));
                    }
                }
                else
                {
                    requestConditionSet();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Loads futures hold details, sending each record to the inner or the other builder by its
        /// contract's exchange; on the first load it then requests the YingSun settings.
        /// </summary>
        private void do_ReceiveHoldDetailData(NetInfo obj)
        {
            try
            {
                List<HoldDetailResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), obj.infoT);
                // The detail and total lists are always cleared on a refresh, but each summary
                // list is cleared only if its own market flag is set, so the market that is not
                // being refreshed keeps its rows.
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChiCangDetailDataList.Clear();
                        GlobalValues.chicangTotalList.Clear();
                        if (GlobalValues.isFrushFutures == true)
                        {
                            GlobalValues.ChiCangDataList.Clear();
                        }
                        if (GlobalValues.isFrushFuturesCN == true)
                        {
                            GlobalValues.ChiCangDataCNList.Clear();
                        }
                    }));
                }
                if (GlobalValues.ChiCangDetailDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    var holdDetailResponseInfo = responseInfoList[i];
                    // FCode joins the commodity and contract numbers, for example "CL" and "2412"
                    // give "CL2412", and that code is the key for the contract lookup.
                    holdDetailResponseInfo.FCode = holdDetailResponseInfo.FCommodityNo + holdDetailResponseInfo.FContractNo;
                    var contractInfoFutures = GlobalFunctions.getContractInfoFutures(holdDetailResponseInfo.FCode);
                    // Records whose contract is unknown are skipped, since the row builders need
                    // the contract to format amounts.
                    if (contractInfoFutures == null) continue;
                    // The width is the contract's money decimal length plus two, for example 2
                    // decimals give 4.
                    int len = GlobalFunctions.getMoneyDotLength(contractInfoFutures) + 2;
                    if (GlobalFunctions.isInnerFuturesContract(contractInfoFutures.FExchangeNo))
                    {
                        // On the first load (refresh flag false) every inner record is added; on a
                        // refresh they are added only when isFrushFuturesCN is set, which matches
                        // the clear above.
                        if (GlobalValues.isFrushHoldDataList == true && GlobalValues.isFrushFuturesCN == true
                            || GlobalValues.isFrushHoldDataList == false)
                        {
                            logic.addHoldDetailDataInnerByHoldDetailResponseInfo(holdDetailResponseInfo, contractInfoFutures, len);
                        }
                    }
                    else
                    {
                        // The same rule for the other contracts, but keyed on isFrushFutures; for
                        // example a refresh with only isFrushFutures set rebuilds these rows and
                        // skips the inner ones.
                        if (GlobalValues.isFrushHoldDataList == true && GlobalValues.isFrushFutures == true
                            || GlobalValues.isFrushHoldDataList == false)
                        {
                            logic.addHoldDetailDataByHoldDetailResponseInfo(holdDetailResponseInfo, contractInfoFutures, len);
                        }
                    }
                }
                // The three flags are cleared only after the loop because the loop reads them on
                // every record.
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushHoldDataList = false;
                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                        }));
                    }
                }
                else
                {
                    requestYingSunSet();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Loads HK and AM stock hold details from one reply, adds a summary row when the package
        /// type asks for it, always rebinds the hold form, and on the first load continues to the
        /// HK orders.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockHK(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    // A refresh clears both the HK and the AM detail lists, since rows for both
                    // markets come from this reply.
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChiCangDetailDataListStockHK.Clear();
                        GlobalValues.ChiCangDetailDataListStockAM.Clear();
                    }));
                }
                // The guard checks only the HK list, so AM rows already present do not stop the
                // load.
                if (GlobalValues.ChiCangDetailDataListStockHK.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    var holdDetailResponseInfoStock = responseInfoList[i];

                    // The commodity is looked up among HK contracts first, then among AM
                    // contracts; a record found in neither is skipped.
                    var contractInfo = GlobalFunctions.getContractInfoStockHK(holdDetailResponseInfoStock.FCommodityNo);
                    if (contractInfo == null)
                    {
                        contractInfo = GlobalFunctions.getContractInfoStockAM(holdDetailResponseInfoStock.FCommodityNo);
                    }
                    if (contractInfo == null) continue;
                    // Stock widths use getMoneyDotLength with a second argument of 0, plus two, as
                    // for futures.
                    int len = GlobalFunctions.getMoneyDotLength(contractInfo, 0) + 2;
                    // Routing uses the exchange of the contract found, not the exchange on the
                    // record, so an AM contract reached through the fallback goes to the AM
                    // builder.
                    if (GlobalFunctions.isStockHKContract(contractInfo.FExchangeNo))
                    {
                        logic.addHoldDetailDataByHoldDetailResponseInfoStockHK(holdDetailResponseInfoStock, contractInfo, len);
                    }
                    else if (GlobalFunctions.isStockAMContract(contractInfo.FExchangeNo))
                    {
                        logic.addHoldDetailDataByHoldDetailResponseInfoStockAM(holdDetailResponseInfoStock, contractInfo, len);
                    }
                }
                // With package type "1", a summary row keyed by GlobalConstants.baseChiCangTotal
                // is generated and inserted, but only when rows exist and no such row is already
                // in the list, so a repeated pass adds no second one.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    if (GlobalValues.ChiCangDetailDataListStockHK.Count > 0)
                    {
                        var baseHoldDetailInfoDisp = GlobalValues.ChiCangDetailDataListStockHK.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                        if (baseHoldDetailInfoDisp == null)
                        {
                            logic.generateAndInsertSumBaseChiCangDetailDataListStockHK();
                        }
                    }
                }
                // Unlike the futures handler, the hold form is rebound on the first load as well
                // as on a refresh.
                if (GlobalFunctions.FormIsExist(1007))
                {
                    main.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                    }));
                }
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    GlobalValues.isFrushHoldDataList = false;
                }
                else
                {
                    requestOrderStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Loads CN stock hold details, rebinds the hold form on every reply, and on the first load
        /// continues to the CN orders.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockCN(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChiCangDetailDataListStockCN.Clear();
                    }));
                }
                if (GlobalValues.ChiCangDetailDataListStockCN.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    var holdDetailResponseInfoStock = responseInfoList[i];
                    var contractInfo = GlobalFunctions.getContractInfoStock(holdDetailResponseInfoStock.FCommodityNo);
                    int len = GlobalFunctions.getMoneyDotLength(contractInfo, 0) + 2;
                    // The filter checks the exchange on the record itself, and only records that
                    // pass it reach the CN builder.
                    if (GlobalFunctions.isInnerStockContract(holdDetailResponseInfoStock.FExchangeNo))
                    {
                        logic.addHoldDetailDataByHoldDetailResponseInfoStockCN(holdDetailResponseInfoStock, contractInfo, len);
                    }
                }
                if (GlobalFunctions.FormIsExist(1007))
                {
                    main.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                    }));
                }
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    GlobalValues.isFrushHoldDataList = false;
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
        /// Loads AM stock hold details; the hold form is rebound only on a refresh, and the first
        /// load continues to the AM orders.
        /// </summary>
        private void do_ReceiveHoldDetailDataStockAM(NetInfo obj)
        {
            try
            {
                List<HoldResponseInfoStock> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChiCangDetailDataListStockAM.Clear();
                    }));
                }
                if (GlobalValues.ChiCangDetailDataListStockAM.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }
                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    var holdDetailResponseInfoStock = responseInfoList[i];
                    var contractInfo = GlobalFunctions.getContractInfoStockAM(holdDetailResponseInfoStock.FCommodityNo);
                    if (contractInfo == null)
                    {
                        contractInfo = GlobalFunctions.getContractInfoStockAM(holdDetailResponseInfoStock.FCommodityNo);
                    }
                    int len = GlobalFunctions.getMoneyDotLength(contractInfo, 0) + 2;
                    // As in the CN handler, the record's own exchange decides whether the row is
                    // added.
                    if (GlobalFunctions.isStockAMContract(holdDetailResponseInfoStock.FExchangeNo))
                    {
                        logic.addHoldDetailDataByHoldDetailResponseInfoStockAM(holdDetailResponseInfoStock, contractInfo, len);
                    }
                }
                if (GlobalValues.isFrushHoldDataList == true)
                {
                    GlobalValues.isFrushHoldDataList = false;
                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                        }));
                    }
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
        /// <summary>
        /// Loads the futures account data and, on the first load, starts the futures hold chain by
        /// requesting the hold details.
        /// </summary>
        private void do_ReceiveAccountData(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushAccountDataList == true)
                {
                    // A refresh clears the futures-CN account list too, since setZiJinDataList
                    // receives the whole reply; the guard below checks only ZiJinDataList.
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ZiJinDataList.Clear();
                        GlobalValues.ZiJinDataListFuturesCN.Clear();
                    }));
                }
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setZiJinDataList(list);
                }));
                // On a refresh only the form keyed 1008 (FormSearchAccount) is rebound and the
                // hold chain is not restarted.
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).bindData();
                        }));
                    }
                }
                else
                {
                    requestHoldDetail();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// HK stock form of the account handler: same clear, guard and rebind steps on
        /// ZiJinDataListStockHK, then the first load goes on to the HK hold details.
        /// </summary>
        private void do_ReceiveAccountDataStockHK(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushAccountDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ZiJinDataListStockHK.Clear();
                    }));
                }
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setZiJinDataListStockHK(list);
                }));
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).bindData();
                        }));
                    }
                }
                else
                {
                    requestHoldDetailStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// CN stock form of the account handler, continuing to the CN hold details on the first
        /// load.
        /// </summary>
        private void do_ReceiveAccountDataStockCN(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushAccountDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ZiJinDataListStockCN.Clear();
                    }));
                }
                if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setZiJinDataListStockCN(list);
                }));
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).bindData();
                        }));
                    }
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
        /// AM stock form of the account handler, continuing to the AM hold details on the first
        /// load.
        /// </summary>
        private void do_ReceiveAccountDataStockAM(NetInfo obj)
        {
            try
            {
                List<AccountResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushAccountDataList == true)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ZiJinDataListStockAM.Clear();
                    }));
                }
                if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }
                main.Invoke(new Action(() =>
                {
                    GlobalFunctions.setZiJinDataListStockAM(list);
                }));
                if (GlobalValues.isFrushAccountDataList)
                {
                    GlobalValues.isFrushAccountDataList = false;
                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).bindData();
                        }));
                    }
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
        /// Stores the currency list, then picks the next step by server kind and TradeType.
        /// </summary>
        private void do_ReceiveCurrencyData(NetInfo obj)
        {
            try
            {
                // Once currencies are loaded, a repeated reply returns at once and the next step
                // is not taken again.
                if (GlobalValues.CurrencyList.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencies = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                // An empty or null reply adds nothing but still takes the next step.
                if (currencies != null && currencies.Count > 0)
                {
                    GlobalValues.CurrencyList.AddRange(currencies);
                }
                // With isOldFrontServer set, or with TradeType "0", trade data is reloaded at
                // once; types "4" to "8" first request the HK stock exchanges; any other type
                // takes no step here.
                if (GlobalValues.isOldFrontServer == true)
                {
                    reloadTradeData(GlobalValues.CurrentUserType);
                }
                else
                {
                    if (GlobalValues.TradeType == "0")
                    {
                        reloadTradeData(GlobalValues.CurrentUserType);
                    }
                    else
                    {
                        if (GlobalValues.TradeType == "4" || GlobalValues.TradeType == "5" || GlobalValues.TradeType == "6" || GlobalValues.TradeType == "7" || GlobalValues.TradeType == "8")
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
        /// Stores the stock currency list in CurrencyListStockHK and then reloads trade data; a
        /// repeated reply returns before the reload.
        /// </summary>
        private void do_ReceiveCurrencyDataStock(NetInfo obj)
        {
            try
            {
                if (GlobalValues.CurrencyListStockHK.Count > 0)
                {
                    return;
                }
                List<CurrencyInfo> currencies = CommonFunction.CommonFunction.ObjectListFromString<CurrencyInfo>(CurrencyInfo.MyPropToString(), obj.infoT);
                if (currencies != null && currencies.Count > 0)
                {
                    GlobalValues.CurrencyListStockHK.AddRange(currencies);
                }
                reloadTradeData(GlobalValues.CurrentUserType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stores the strategy detail records and then requests the futures plate list starting at
        /// 0.
        /// </summary>
        private void do_ReceiveStrategyDetailData(NetInfo obj)
        {
            try
            {
                List<StartegyDetailInfo> StartegyDetailInfos = CommonFunction.CommonFunction.ObjectListFromString<StartegyDetailInfo>(StartegyDetailInfo.MyPropToString(), obj.infoT);
                // The guard runs after parsing, so a repeated reply is parsed and then dropped,
                // and the plate request is not sent again.
                if (GlobalValues.StartegyDetailList.Count > 0)
                {
                    return;
                }
                if (StartegyDetailInfos != null && StartegyDetailInfos.Count > 0)
                {
                    for (int i = 0; i < StartegyDetailInfos.Count; i++)
                    {
                        var fStrategyDetailInfo = StartegyDetailInfos[i];
                        if (fStrategyDetailInfo == null) continue;
                        // ContractNo is rewritten as commodity number plus contract number, the
                        // same joined form the hold handler builds for FCode, for example "CL" and
                        // "2412" give "CL2412".
                        fStrategyDetailInfo.ContractNo = fStrategyDetailInfo.CommodityNo + fStrategyDetailInfo.ContractNo;
                        GlobalValues.StartegyDetailList.Add(fStrategyDetailInfo);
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
        /// Adds or updates contract and stock info from the strategy contracts, then requests the
        /// strategy details.
        /// </summary>
        private void do_ReceiveStrategyData(NetInfo obj)
        {
            try
            {
                List<UseContract> useContractList = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (useContractList != null && useContractList.Count > 0)
                {
                    foreach (var useContract in useContractList)
                    {
                        // Codes ending in GlobalConstants.MAIN_CONTRACT_END are skipped here and
                        // in the contract handler.
                        if (useContract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)) continue;
                        GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(useContract, false);
                    }
                }
                requestStrategyDetail();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Takes one page of futures contracts; while pages remain it asks for the next one, and
        /// after the last page it loads the self-defined lists and picks the next request by
        /// TradeType.
        /// </summary>
        private void do_ReceiveContractData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的合约数据！");
                List<UseContract> useContractList = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(UseContract.MyPropToString(), obj.infoT);
                if (useContractList != null && useContractList.Count > 0)
                {
                    foreach (var useContract in useContractList)
                    {
                        if (useContract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)) continue;
                        // Inner futures contracts are dropped unless InnerTradeFlag is set.
                        if (GlobalFunctions.isInnerFuturesContract(useContract.FExchangeNo) && !GlobalValues.InnerTradeFlag)
                        {
                            continue;
                        }
                        GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(useContract, false);
                    }
                    // After each non-empty page, the login form, when present, is sent a
                    // LoadContractMiddle notice with empty text.
                    if (main.login != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadContractMiddle;
                        infoData.Info = "";
                        main.login.SendInfoToFrom(infoData);
                    }
                    // A systemCode other than "0" is parsed and sent as the next page's argument,
                    // and the return skips the steps that must wait for the last page; an empty
                    // page always falls through to those steps.
                    if (obj.systemCode != "0")
                    {
                        requestContract(GlobalFunctions.PaseInt(obj.systemCode));
                        return;
                    }
                }
                GlobalFunctions.loadSelfDefineDataList();
                // Types "0", "4", "5", "7" and "8" go on to the strategies; "1" and "6" to HK
                // stock currencies; "2" to CN and "3" to AM stock currencies; any other type takes
                // no step.
                if (GlobalValues.TradeType == "0")
                {
                    requestStrategy();
                }
                else if (GlobalValues.TradeType == "1")
                {
                    requestCurrencyStockHK();
                }
                else if (GlobalValues.TradeType == "2")
                {
                    requestCurrencyStockCN();
                }
                else if (GlobalValues.TradeType == "3")
                {
                    requestCurrencyStockAM();
                }
                else if (GlobalValues.TradeType == "4")
                {
                    requestStrategy();
                }
                else if (GlobalValues.TradeType == "5")
                {
                    requestStrategy();
                }
                else if (GlobalValues.TradeType == "6")
                {
                    requestCurrencyStockHK();
                }
                else if (GlobalValues.TradeType == "7" || GlobalValues.TradeType == "8")
                {
                    requestStrategy();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The finally block writes this end line after every page, including one that
                // returned early or failed.
                GlobalFunctions.logOperation("一次处理收到的合约数据结束！");
            }
        }
        /// <summary>
        /// Adds one page of HK stock contracts on main's thread and, after the last page, logs the
        /// loaded count and requests the upper tick data.
        /// </summary>
        private void do_ReceiveContractDataStock(NetInfo obj)
        {
            try
            {
                List<ContractStockHK> localUseContract = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), obj.infoT);
                if (localUseContract != null && localUseContract.Count > 0)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(localUseContract);
                    }));
                    // When a page reports more to come, the next page is requested only if
                    // clientNo is "1"; either way the method returns without going on to the tick
                    // request.
                    if (obj.systemCode != "0")
                    {
                        if (obj.clientNo == "1")
                        {
                            requestContractStockHK(GlobalFunctions.PaseInt(obj.systemCode));
                        }
                        return;
                    }
                }
                GlobalFunctions.logOperation(string.Format("共加载股票合约数：{0}", GlobalValues.allMarketInfoDicStockHK.Count));
                requestUpperTickStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Appends the received upper tick records, groups the whole list by FUpperTickCode, gives
        /// each HK stock its group, then requests the stock plate list starting at 0.
        /// </summary>
        private void do_ReceiveUpperTickDataStock(NetInfo obj)
        {
            try
            {
                List<UpperTick> UpperTicklist = CommonFunction.CommonFunction.ObjectListFromString<UpperTick>(UpperTick.MyPropToString(), obj.infoT);
                if (UpperTicklist != null && UpperTicklist.Count > 0)
                {
                    GlobalValues.UpperTickListStockHK.AddRange(UpperTicklist);
                    // The grouping loop runs over the full accumulated list, not just the new
                    // records; records with an empty code are left out of the groups.
                    foreach (var upperTick in GlobalValues.UpperTickListStockHK)
                    {
                        if (string.IsNullOrEmpty(upperTick.FUpperTickCode) == false)
                        {
                            if (GlobalValues.UpperTickListStockHKDic.ContainsKey(upperTick.FUpperTickCode))
                            {
                                GlobalValues.UpperTickListStockHKDic[upperTick.FUpperTickCode].Add(upperTick);
                            }
                            else
                            {
                                var listDataTemp = new List<UpperTick>();
                                listDataTemp.Add(upperTick);
                                // A code seen for the first time gets a new list holding this
                                // record, and later records with that code are added to the same
                                // list.
                                GlobalValues.UpperTickListStockHKDic.TryAdd(upperTick.FUpperTickCode, listDataTemp);
                            }
                        }
                    }
                    foreach (var stockInfo in GlobalValues.AllMarketInfoListStockHK)
                    {
                        if (!string.IsNullOrEmpty(stockInfo.FUpperTickCode))
                        {
                            if (GlobalValues.UpperTickListStockHKDic.ContainsKey(stockInfo.FUpperTickCode))
                            {
                                // Each stock is given the dictionary's list instance, so records
                                // added to that group later also show up on the stock.
                                stockInfo.upperTickList = GlobalValues.UpperTickListStockHKDic[stockInfo.FUpperTickCode];
                            }
                        }
                    }
                }
                // The plate request is sent even when the reply held no tick records.
                requestPlateInfoListStock(0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }

}
