/*
 * Handles server responses for take-profit/stop-loss settings, hold details (futures, Hong Kong
 * and other overseas stocks, domestic stocks, spot metals) and account funds. Each handler
 * deserializes obj.infoT into a response list and clears or fills the shared GlobalValues and
 * TradeDataManager collections, largely inside main.Invoke so the lists change on main's thread.
 * When the matching isFrush flag marks a refresh, a response whose RequestNo differs from the
 * current refresh number is dropped. A finished refresh clears its flags and raises
 * OnDataSourceReceived. Otherwise the handler asks for the next dataset, so funds lead to futures
 * holds, then take-profit/stop-loss settings, then condition orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BaseLib;
using CommonClassLib;
using CommonFunction;
using System.Windows.Forms;

using BaseLib.bean;
using BaseLib.Bean;
using DevExpress.XtraEditors;

using ValneNia;
using System.Collections.Concurrent;
using BaseLib.DraraVio;

using System.Net.Sockets;
using GroupTradeLib;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace IxviVel
{
    /// <summary>
    /// 前置服务对象
    /// </summary>
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// 接收止盈损数据
        /// 思路：如果是请求数据，则收到完数据后再请求条件单数据。否则只刷新止盈损数据匹配关系
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveYingSunSetData(NetInfo obj)
        {
            // The flag handling after this try/catch still runs when an exception was only logged,
            // so the request chain goes on after a parse failure.
            try
            {
                // A non-empty list makes the handler ignore the whole response, and because the
                // return is inside the try it also skips the refresh-completion event and the
                // condition-order request at the end.
                if (GlobalValues.yingsunsetDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("止盈损数据已经加载过了！");
                    return;
                }

                //从字符串中反序列化得到List<T>对象
                List<YingSunListResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<YingSunListResponseInfo>(YingSunListResponseInfo.MyPropToString(), obj.infoT);

                // Building the records inside main.Invoke puts every list change and listener call
                // on main's thread, and it finishes before the flag handling below reads
                // isFrushYingSunSet.
                main.Invoke(new Action(() =>
                {
                    // Each response row becomes one YingSunSetInfo unless a record with the same
                    // yingsunNo is already in the shared list.
                    for(int i = 0;i<responseInfoList.Count; i++)
                    {
                        YingSunListResponseInfo tmpInfo = responseInfoList[i];

                        // The inner try covers only the duplicate lookup, so a lookup exception is
                        // logged and the row is still added.
                        try
                        {
                            // Duplicates are matched on yingsunNo alone, e.g. two rows both
                            // numbered 7 leave only the first in the list.
                            YingSunSetInfo tmpYingSunSetInfo0 = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == tmpInfo.yingsunNo);
                            if (tmpYingSunSetInfo0 != null)
                            {
                                //已经存在了止盈损数据
                                GlobalFunctions.logOperation("止盈损数据已经存在了！");
                                // A skipped duplicate keeps its existing record unchanged; the new
                                // row's fields are not merged into it.
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            GlobalFunctions.logException(ex);
                        }

                        // A fresh object is filled from the response row by frontserverLogic, so
                        // no response object is stored directly.
                        YingSunSetInfo tmpYingSunSetInfo = new YingSunSetInfo();

                        main.frontserverLogic.updateYingSunSetInfoByYingSunListResponseInfo(tmpYingSunSetInfo, tmpInfo);

                        // Adds lock on the list object itself, the same object the other handlers
                        // lock on.
                        lock (GlobalValues.yingsunsetDataList)
                        {
                            GlobalValues.yingsunsetDataList.Add(tmpYingSunSetInfo);
                        }

                        // Only during a refresh is each record linked to its order, found by the
                        // local number formed from YINGSUN_ORDER_LOCALNO_START and the record's
                        // yingsunNo; a missing order leaves the record unlinked.
                        if (GlobalValues.isFrushYingSunSet)
                        {
                            //刷新止盈损数据匹配关系
                            WeiTuoInfo tmpWeituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(GlobalConstants.YINGSUN_ORDER_LOCALNO_START + tmpYingSunSetInfo.yingsunNo);
                            if (tmpWeituoInfo != null)
                            {
                                main.frontserverLogic.updateYingsunSetInfoByWeituoInf(tmpWeituoInfo);
                            }
                        }
                    }

                    // Listeners are notified once per response, after every row is processed, with
                    // TradeType.Futures.
                    if (GlobalEvents.OnProfitLossListReceived != null)
                    {
                        GlobalEvents.OnProfitLossListReceived.Invoke(this, TradeType.Futures);
                    }

                    //创建状态止盈止损列表
                    GlobalFunctions.LoadStopLossProfitDataList();
                }));
            }
            catch (Exception ex)
            {
                // An exception here can leave some rows added and others missing, because rows are
                // added one at a time.
                GlobalFunctions.logException(ex);
            }

            // A refresh ends here by clearing both the take-profit/stop-loss flag and the futures
            // flag before raising FUTURE_STOPLOSS; the initial load instead goes on to condition
            // orders.
            if (GlobalValues.isFrushYingSunSet)
            {
                GlobalValues.isFrushYingSunSet = false;
                GlobalValues.isFrushFutures = false;

                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived.Invoke(TradeType.Futures, DataSourceType.FUTURE_STOPLOSS);
                }
            }
            else
            {
                //请求条件单数据
                requestConditionSet();
            }
        }

        /// <summary>
        /// 接收持仓明细数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveHoldDetailData(NetInfo obj)
        {
            // Any exception skips the rest of the try but still reaches the flag handling at the
            // end.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<HoldDetailResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), obj.infoT);

                // Every futures hold collection is emptied on main's thread before the
                // request-number check below, so this happens for every response that reaches this
                // point.
                main.Invoke(new Action(() =>
                {
                    TradeDataManager.Futures.ClearHolds();
                    //清除
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Clear();
                    }

                    //初始化持仓明细和持仓数据
                    lock (GlobalValues.holdDetailList)
                    {
                        GlobalValues.holdDetailList.Clear();
                    }

                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Clear();
                    }

                    lock (GlobalValues.ChiCangDataListIne)
                    {
                        GlobalValues.ChiCangDataListIne.Clear();
                    }

                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Clear();
                    }

                    // The domestic futures list is cleared only when inner trading is on and a
                    // domestic futures refresh is flagged, so it is kept during other refreshes.
                    if (GlobalValues.InnerTradeFlag && GlobalValues.isFrushFuturesCN)
                    {
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Clear();
                        }
                    }
                }));

                // During a refresh, a response whose RequestNo parses to another number is
                // dropped, e.g. RequestNo "11" while SearchDataFreshRequestNo is 12; an empty
                // RequestNo always passes. Returning here leaves the refresh flags set.
                if ((GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo))
                {
                    GlobalFunctions.logOperation("持仓明细不是当前请求编号返回的数据不处理！");
                    return;
                }

                // A second load is refused while the detail list still holds entries.
                if (GlobalValues.ChiCangDetailDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }

                //生成总持仓数据
                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    // The same check runs again for every row, so if a newer refresh number is
                    // issued while rows are processed, the rest of this response is abandoned.
                    if ((GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo))
                    {
                        return;
                    }

                    //持仓数据
                    HoldDetailResponseInfo holdInfo = responseInfoList[i];
                    // The code key joins commodity and contract numbers, e.g. commodity "AB" and
                    // contract "01" give "AB01", and with the exchange number it picks the
                    // contract.
                    holdInfo.FCode = holdInfo.FCommodityNo + holdInfo.FContractNo;

                    //交易品种信息
                    UseContract contractInfoInner = GlobalFunctions.getContractInfoByCodeAndExchange(holdInfo.FCode, holdInfo.FExchangeNo);
                    // Rows whose contract is not loaded go to a separate no-contract store and
                    // skip the price-precision step.
                    if (contractInfoInner == null)
                    {
                        main.frontserverLogic.addHoldDataNoContractFuture(holdInfo);
                        continue;
                    }

                    // Two decimal places are added to the contract's money precision before it is
                    // passed to each add method.
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoInner) + 2;

                    if (GlobalFunctions.isInnerFuturesContract(contractInfoInner.FExchangeNo))
                    {
                        // The condition reduces to "not refreshing, or refreshing domestic
                        // futures", so the initial load always adds domestic rows and a refresh
                        // adds them only when isFrushFuturesCN is set.
                        if ((GlobalValues.isFrushHoldDataList && GlobalValues.isFrushFuturesCN) || !GlobalValues.isFrushHoldDataList)
                        {
                            main.frontserverLogic.addHoldDetailDataInnerByHoldDetailResponseInfo(holdInfo, contractInfoInner, moneyDotLength);
                        }
                    }
                    else
                    {
                        // Foreign rows follow the same rule with isFrushFutures.
                        if ((GlobalValues.isFrushHoldDataList && GlobalValues.isFrushFutures) || !GlobalValues.isFrushHoldDataList)
                        {
                            // Foreign-exchange rows priced in renminbi go to the Ine store; all
                            // other foreign rows go to the main futures store.
                            if (ExchangeCode.IsFuturesCNOut(holdInfo.FExchangeNo))//（外盘人民币）
                            {
                                main.frontserverLogic.addHoldDetailDataIneByHoldDetailResponseInfo(holdInfo, contractInfoInner, moneyDotLength);
                            }
                            else
                            {
                                main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfo(holdInfo, contractInfoInner, moneyDotLength);
                            }
                        }
                    }
                }

                // The strategy hold list is reloaded only when the strategy form exists, and
                // OnHoldListReceived covers both futures trade types at once.
                main.Invoke(new Action(() =>
                {
                    if (VelnoVik.FormStrategy.StrategyForm != null)
                    {
                        StrategyHandle.LoadHoldDataList();
                    }

                    if (GlobalEvents.OnHoldListReceived != null)
                    {
                        GlobalEvents.OnHoldListReceived(this, TradeType.Futures | TradeType.FuturesCNOut);
                    }
                }));

                // Called outside main.Invoke, after the lists are built.
                main.RefreshHoldInfo(TradeType.Futures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // A refresh ends by clearing the futures, domestic futures and hold-list flags
            // together; the initial load goes on to request take-profit/stop-loss settings.
            if (GlobalValues.isFrushHoldDataList)
            {
                GlobalValues.isFrushFutures = false;
                GlobalValues.isFrushFuturesCN = false;
                GlobalValues.isFrushHoldDataList = false;
                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived.Invoke(TradeType.Futures | TradeType.FuturesCNOut, DataSourceType.Hold);
                }
            }
            else
            {
                //请求止盈损数据
                requestYingSunSet();
            }
        }

        /// <summary>
        /// 接收港股持仓明细数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveHoldDetailDataStockHK(NetInfo obj)
        {
            // Exceptions are logged and the request chain below still continues.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<HoldResponseInfoStock> responseInfoStockList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);

                // The hold list of every trade type in StockTradeTypeList is cleared for every
                // response, before any request-number check.
                main.Invoke(new Action(() =>
                {
                    //清除
                    foreach (TradeType tmpTradeType in TradeDataManager.StockTradeTypeList)
                    {
                        TradeDataManager.Instance[tmpTradeType].ChiCangDataList.Clear();
                    }
                }));

                // Same stale-response rule as for futures holds, measured against
                // SearchDataFreshRequestNo.
                if ((GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo))
                {
                    GlobalFunctions.logOperation("股票持仓明细数据不是当前请求编号返回的数据不处理！");
                    return;
                }

                // Only the StockHKEX list is checked for an earlier load, though rows of all four
                // stock markets are added below.
                if (TradeDataManager.StockHKEX.ChiCangDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }

                //生成总持仓数据
                for (int i = 0; i < responseInfoStockList.Count; i++)
                {
                    //持仓数据
                    HoldResponseInfoStock holdInfo = responseInfoStockList[i];

                    //交易品种信息
                    ContractStockHK contractInfoInner = GlobalFunctions.getContractInfoStockHK(holdInfo.FCommodityNo);
                    // Contract lookup falls back in a fixed order: Hong Kong, then AM, KRX, SGXQ,
                    // and last the generic exchange-and-commodity lookup; the first non-null
                    // result is used.
                    if (contractInfoInner == null)
                    {
                        contractInfoInner = GlobalFunctions.getContractInfoStockAM(holdInfo.FCommodityNo);
                    }
                    if (contractInfoInner == null)
                    {
                        contractInfoInner = GlobalFunctions.getContractInfoStockKRX(holdInfo.FCommodityNo);
                    }
                    if (contractInfoInner == null)
                    {
                        contractInfoInner = GlobalFunctions.getContractInfoStockSGXQ(holdInfo.FCommodityNo);
                    }
                    if (contractInfoInner == null)
                    {
                        contractInfoInner = GlobalFunctions.GetContractInfo(holdInfo.FExchangeNo, holdInfo.FCommodityNo);
                    }

                    // Only rows with a contract are checked against the refresh number; rows
                    // without one are stored as no-contract holds.
                    if (contractInfoInner != null)
                    {
                        if ((GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo))
                        {
                            return;
                        }

                        // The trade type comes from the stock configuration keyed by the
                        // contract's exchange, and is used only by the final fallback branch.
                        TradeType tradeType = TradeConfigDataManager.StockInstance[contractInfoInner.FExchangeNo].TradeType;

                        int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoInner) + 2;

                        // Market checks run in order on the contract's exchange and the first
                        // match picks the add method.
                        if (GlobalFunctions.isStockHKContract(contractInfoInner.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockHK(holdInfo, contractInfoInner, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockAMContract(contractInfoInner.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(holdInfo, contractInfoInner, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockKRXContract(contractInfoInner.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockKRX(holdInfo, contractInfoInner, moneyDotLength);
                        }
                        else if (GlobalFunctions.isStockSGQContract(contractInfoInner.FExchangeNo))
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockSGXQ(holdInfo, contractInfoInner, moneyDotLength);
                        }
                        else if (((TradeType.StockHK | TradeType.StockAM | TradeType.StockKR | TradeType.StockSGQ) & tradeType) == tradeType)
                        {
                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStock(holdInfo, contractInfoInner, moneyDotLength);
                        }
                    }
                    else
                    {
                        main.frontserverLogic.addHoldDataNoContractStock(holdInfo);
                    }
                }

                // This event is raised after every processed response, including the initial load,
                // not only after a refresh.
                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived.Invoke(TradeType.StockHK | TradeType.StockAM | TradeType.StockKR | TradeType.StockSGQ, DataSourceType.Hold);
                }

                // One refresh call covers all four stock trade types.
                main.RefreshHoldInfo(TradeType.StockHK | TradeType.StockAM | TradeType.StockKR | TradeType.StockSGQ);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // A refresh only clears the hold-list flag here; the initial load continues with Hong
            // Kong stock orders.
            if (GlobalValues.isFrushHoldDataList)
            {
                GlobalValues.isFrushHoldDataList = false;
            }
            else
            {
                //请求委托数据
                requestOrderStockHK(true);
            }
        }

        /// <summary>
        /// 接收持仓明细数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveHoldDetailDataStockCN(NetInfo obj)
        {
            // Unlike most handlers here, the flag handling is inside this try, so an exception
            // skips both clearing the flag and requesting orders.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<HoldResponseInfoStock> responseInfoStockList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);

                // The domestic stock list is cleared only during a refresh; there is no
                // request-number check in this handler.
                if (GlobalValues.isFrushHoldDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        //清除
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Clear();
                        }
                    }));
                }

                // On the initial load the list is not cleared, so a second response is ignored
                // once the first has filled it.
                if (GlobalValues.ChiCangDetailDataListStockCN.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }

                //生成总持仓数据
                for (int i = 0; i < responseInfoStockList.Count; i++)
                {
                    //持仓数据
                    HoldResponseInfoStock holdInfo = responseInfoStockList[i];

                    //交易品种信息
                    ContractStockHK contractInfoInner = GlobalFunctions.getContractInfoStock(holdInfo.FCommodityNo);

                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoInner) + 2;

                    // Rows are filtered by the row's own exchange number, not the contract's.
                    if (GlobalFunctions.isInnerStockContract(holdInfo.FExchangeNo))
                    {
                        main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockCN(holdInfo, contractInfoInner, moneyDotLength);
                    }
                }

                // Search results are rebound before the flag is cleared or orders are requested.
                main.BingdingSearchRslt(ZDEnumCls.SearchType.Hold);

                // A refresh ends by clearing the flag; the initial load requests domestic stock
                // orders next.
                if (GlobalValues.isFrushHoldDataList)
                {
                    GlobalValues.isFrushHoldDataList = false;
                }
                else
                {
                    //请求委托数据
                    requestOrderStockCN();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接收现货白银、铂金、钯金持仓明细数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveHoldDetailDataSpotGold(NetInfo obj)
        {
            // Exceptions are logged and the flag handling below still runs.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<HoldResponseInfoStock> responseInfoStockList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);

                // The spot list is cleared for every response; this handler has no stale-response
                // or already-loaded check.
                main.Invoke(new Action(() =>
                {
                    //清除
                    lock (GlobalValues.ChiCangDetailDataListSpot)
                    {
                        GlobalValues.ChiCangDetailDataListSpot.Clear();
                    }
                }));

                //生成总持仓数据
                for (int i = 0; i < responseInfoStockList.Count; i++)
                {
                    //持仓数据
                    HoldResponseInfoStock holdInfo = responseInfoStockList[i];

                    //交易品种信息
                    ContractStockHK contractInfoInner = GlobalFunctions.getContractInfoStock(holdInfo.FCommodityNo);
                    if (contractInfoInner == null)
                    {
                        continue;
                    }

                    // Same precision rule as the other handlers: contract money precision plus
                    // two.
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoInner) + 2;

                    // Unlike the CN stock handler, this reads the exchange from the contract, so a
                    // row without a loaded contract is skipped.
                    if (GlobalFunctions.isSpotGoldContract(contractInfoInner.FExchangeNo))
                    {
                        main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoSpotGold(holdInfo, contractInfoInner, moneyDotLength);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // A refresh raises the hold event for TradeType.Spot; the initial load requests spot
            // orders next.
            if (GlobalValues.isFrushHoldDataList)
            {
                GlobalValues.isFrushHoldDataList = false;
                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived.Invoke(TradeType.Spot, DataSourceType.Hold);
                }
            }
            else
            {
                //请求委托数据
                requestOrderSpotGold();
            }
        }

        /// <summary>
        /// 接收海外股票持仓明细数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveHoldDetailDataStockAM(NetInfo obj)
        {
            // As in the domestic stock handler, the flag handling is inside the try, so an
            // exception skips it.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<HoldResponseInfoStock> responseInfoStockList = CommonFunction.CommonFunction.ObjectListFromString<HoldResponseInfoStock>(HoldResponseInfoStock.MyPropToString(), obj.infoT);

                // Only the NASD list is cleared, and only during a refresh.
                if (GlobalValues.isFrushHoldDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            //清除
                            TradeDataManager.StockNASD.ChiCangDataList.Clear();
                        }
                    }));
                }

                // Stale refresh responses are dropped without a log entry, and the hold-list flag
                // stays set.
                if (GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                {
                    return;
                }

                // A second load is refused while the NASD list has entries.
                if (TradeDataManager.StockNASD.ChiCangDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("持仓明细数据已经加载过了！");
                    return;
                }

                //生成总持仓数据
                for (int i = 0; i < responseInfoStockList.Count; i++)
                {
                    // Rechecked for each row so a newer refresh abandons this response partway.
                    if (GlobalValues.isFrushHoldDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                    {
                        return;
                    }

                    //持仓数据
                    HoldResponseInfoStock holdInfo = responseInfoStockList[i];

                    //交易品种信息
                    ContractStockHK contractInfoInner = GlobalFunctions.getContractInfoStockAM(holdInfo.FCommodityNo);
                    if (contractInfoInner == null)
                    {
                        contractInfoInner = GlobalFunctions.getContractInfoStockAM(holdInfo.FCommodityNo);
                    }
                    // Rows with no known contract go to the no-contract store and skip the add
                    // below.
                    if (contractInfoInner == null)
                    {
                        main.frontserverLogic.addHoldDataNoContractStock(holdInfo);
                        continue;
                    }

                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoInner) + 2;

                    // The add is chosen by the row's exchange number, so a row with a contract but
                    // another exchange is dropped.
                    if (GlobalFunctions.isStockAMContract(holdInfo.FExchangeNo))
                    {
                        main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(holdInfo, contractInfoInner, moneyDotLength);
                    }
                }

                // A refresh clears the flag and rebinds hold search results; the initial load
                // requests AM stock orders next.
                if (GlobalValues.isFrushHoldDataList)
                {
                    GlobalValues.isFrushHoldDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Hold);
                }
                else
                {
                    //请求委托数据
                    requestOrderStockAM();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接收资金数据
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveAccountData(NetInfo obj)
        {
            // Exceptions are logged; the flag handling and holds request below still run.
            try
            {
                //从字符串中反序列化得到List<T>对象
                List<AccountResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);

                // During a refresh the main and INE fund lists are cleared, and the domestic
                // futures list too when inner trading is on.
                if (GlobalValues.isFrushAccountDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        //清除
                        lock (GlobalValues.ZiJinDataList)
                        {
                            GlobalValues.ZiJinDataList.Clear();
                        }

                        lock (GlobalValues.ZiJinDataINEList)
                        {
                            GlobalValues.ZiJinDataINEList.Clear();
                        }

                        if (GlobalValues.InnerTradeFlag)
                        {
                            lock (GlobalValues.ZiJinDataListFuturesCN)
                            {
                                GlobalValues.ZiJinDataListFuturesCN.Clear();
                            }
                        }
                    }));
                }

                // Funds use their own refresh number, SearchAccountDataFreshRequestNo, not the
                // hold-list one.
                if (GlobalValues.isFrushAccountDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchAccountDataFreshRequestNo)
                {
                    return;
                }

                // Only the main fund list is checked for an earlier load.
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("资金数据已经加载过了！");
                    return;
                }

                //生成总资金数据
                main.Invoke(new Action(() =>
                {
                    // A null list adds no accounts but still creates the sum rows and raises the
                    // fund event below.
                    if (responseInfoList != null)
                    {
                        for (int i = 0; i < responseInfoList.Count; i++)
                        {
                            // This return leaves only the delegate, so the sum rows and
                            // OnFundListReceived are skipped while the flag handling after the try
                            // still runs.
                            if (GlobalValues.isFrushAccountDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchAccountDataFreshRequestNo)
                            {
                                return;
                            }

                            //资金数据
                            AccountResponseInfo accountInfo = responseInfoList[i];

                            try
                            {
                                // An account is a duplicate when its accountNo appears in either
                                // the main or the INE list.
                                ZiJinInfo tmpZiJinInfoAcc = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == accountInfo.accountNo);
                                ZiJinInfo tmpZiJinInfo0INE = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == accountInfo.accountNo);
                                if (tmpZiJinInfoAcc != null || tmpZiJinInfo0INE != null)
                                {
                                    //已经存在了资金数据
                                    GlobalFunctions.logOperation("资金据已经存在了！accountNo=" + accountInfo.accountNo);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed duplicate lookup is logged and the account is still
                                // added.
                                GlobalFunctions.logException(ex);
                            }

                            ZiJinInfo tmpZiJinInfo = new ZiJinInfo();

                            main.frontserverLogic.updateZiJinInfoByAccountResponseInfo(tmpZiJinInfo, accountInfo);

                            // Each account goes to exactly one of the two lists, chosen by whether
                            // its currency counts as INE.
                            if (BusinessFunction.IsINECurrency(tmpZiJinInfo.currencyNo))
                            {
                                lock (GlobalValues.ZiJinDataINEList)
                                {
                                    GlobalValues.ZiJinDataINEList.Add(tmpZiJinInfo);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.ZiJinDataList)
                                {
                                    GlobalValues.ZiJinDataList.Add(tmpZiJinInfo);
                                }
                            }

                            // With inner trading on, an RMB account is also added to the domestic
                            // futures list, so the same object sits in two lists.
                            if (GlobalValues.InnerTradeFlag && tmpZiJinInfo.currencyNo == "RMB")
                            {
                                lock (GlobalValues.ZiJinDataListFuturesCN)
                                {
                                    GlobalValues.ZiJinDataListFuturesCN.Add(tmpZiJinInfo);
                                }
                            }
                        }
                    }

                    //初始化生成基础资金总和
                    ZiJinInfo tmpZiJinInfo0 = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    // A base sum row is created only when no row carries baseAccountNo, so a
                    // repeated call adds no second one.
                    if (tmpZiJinInfo0 == null)
                    {
                        main.frontserverLogic.generateAndInsertSumBaseZiJinInfo();
                    }
                    ZiJinInfo tmpZiJinInfo0NIE = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNoINE);
                    // The INE list gets its own sum row keyed by baseAccountNoINE on the same
                    // rule.
                    if (tmpZiJinInfo0NIE == null)
                    {
                        main.frontserverLogic.generateAndInsertSumBaseZiJinInfoINE();
                    }

                    // This callback lives in GlobalValues, not GlobalEvents, and is passed only
                    // TradeType.Futures.
                    if (GlobalValues.OnFundListReceived != null)
                    {
                        GlobalValues.OnFundListReceived(TradeType.Futures);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // A refresh ends with the Account event for both futures trade types; the initial load
            // continues by requesting futures hold details, which start the rest of the chain.
            if (GlobalValues.isFrushAccountDataList)
            {
                GlobalValues.isFrushAccountDataList = false;

                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived.Invoke(TradeType.Futures | TradeType.FuturesCNOut, DataSourceType.Account);
                }
            }
            else
            {
                //请求持仓数据
                requestHoldDetail();
            }
        }
    }
}
