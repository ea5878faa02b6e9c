/*
 * Handles order-list responses from the front server for three product families: international
 * stocks, domestic stocks and spot gold. Each handler parses obj.infoT into OrderResponseInfo rows
 * and, when GlobalValues.isFrushOrderDataList marks a full refresh, clears each row's cached
 * entries. It then updates existing WeiTuoInfo entries or adds new ones through
 * main.frontserverLogic. It also keeps the smallest request id in GlobalValues.minOrderRequestId
 * and passes localSystemCode to updateMaxLocalNo. Outside a refresh each handler asks for fills;
 * during a refresh it sums fill fees onto the orders, clears the refresh flag and notifies
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelnoVik;
using BaseLib;
using BaseLib.DraraVio;
using CommonClassLib;
using BaseLib.Bean;
using System.Windows.Threading;
using BaseLib.TelnoRio.Communication;
using FenneLio;
using Chart;
using System.Windows;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// Processes an international stock order response for the HK, AM, KRX, SGQ and generic
        /// stock markets. The inner try lets a parse or update failure be logged while the fee and
        /// refresh steps after it still run. The finally resets NeedShowFirstRow even after the
        /// early return.
        /// </summary>
        private void do_ReceiveOrderDataStockHK(NetInfo obj)
        {
            try
            {
                try
                {
                    // Rows are built from obj.infoT using the property layout returned by
                    // OrderResponseInfo.MyPropToString(), and the log line reports how many rows
                    // were parsed.
                    List<OrderResponseInfo> responseList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                    GlobalFunctions.logOperation(" >>收到国际股票委托数据" + responseList.Count + "条");

                    // Every drag-order form that has a stock loses its GuaDan data on each
                    // response, not only during a refresh. This loop runs through main.Invoke,
                    // whereas the CN and spot handlers clear directly and only when refreshing.
                    if(GlobalFunctions.FormIsExist(1009))
                        main.Invoke(new Action(() =>
                        {
                            foreach (var tab in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (tab is FormDragOrder && (tab as FormDragOrder).stock != null)
                                    (tab as FormDragOrder).clearGuaDanData();
                            }
                        }));

                    // Stale refresh replies are dropped: during a refresh, a response whose
                    // RequestNo parses to a number other than SearchDataFreshRequestNo is ignored,
                    // e.g. current 7 and response "6". An empty RequestNo always passes. The
                    // return leaves the whole method, so no fill request, fee sum or flag reset
                    // happens, but the finally still runs.
                    if (GlobalValues.isFrushOrderDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation("股票委托列表数据不是当前请求编号返回的数据不处理！");
                        return;
                    }

                    if (GlobalValues.isFrushOrderDataList)
                    {
                        // Blanking localSystemCode during a refresh keeps the refresh reply from
                        // changing minOrderRequestId below, and updateMaxLocalNo then receives an
                        // empty string.
                        obj.localSystemCode = "";
                    }
                    for (int i = 0; i < responseList.Count; i++)
                    {
                        var ordinfo = responseList[i];
                        WeiTuoInfo wtinfo = null;
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ordinfo.code);
                        // Orders whose code has no quote info are not removed from the caches.
                        // They go to the no-contract branch below. Only a full refresh removes.
                        if (stockInfo != null && GlobalValues.isFrushOrderDataList)
                        {
                            // The three caches use different keys: jiaoyisuo, split char and
                            // systemNo; localNo alone; jiaoyisuo, split char and orderNo. Each
                            // order of a refresh reply is cleared from all three before the update
                            // loop below looks it up again.
                            GlobalValues.weituoDataDicSystemNo.TryRemove(stockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.systemNo, out wtinfo);
                            GlobalValues.weituoDataDicLocal.TryRemove(ordinfo.localNo, out wtinfo);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(stockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.orderNo, out wtinfo);
                        }
                        
                    }

                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        // minOrderRequestId keeps the smallest localSystemCode seen, compared
                        // after PaseInt. For example, a stored "120" and an incoming "95" give
                        // "95", an incoming "130" leaves "120", and an empty stored value takes
                        // whatever arrives.
                        if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                        {
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                        }
                    }

                    GlobalFunctions.updateMaxLocalNo(obj.localSystemCode);
                    //委托数据处理
                    GlobalValues.NeedShowFirstRow = false;
                    for (int i = 0; i < responseList.Count; i++)
                    {
                        var data = responseList[i];
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(data.code);
                        if (stockInfo != null)
                        {
                            if (GlobalValues.isFrushOrderDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                            {
                                return;
                            }
                            // An entry found by its systemNo key is updated in place; otherwise
                            // the row is added as a new order.
                            WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(stockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + data.systemNo);

                            // The TradeType is read from the stock trade config for the row's
                            // jiaoyisuo, and only the final generic-stock branch uses it.
                            TradeType exchange = TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].TradeType;
                            // The market checks run in a fixed order: HK, AM, KRX, SGQ, then
                            // generic stock. A code matching an earlier market never reaches a
                            // later branch, and a row matching none is skipped without a log
                            // entry.
                            if (GlobalFunctions.isStockHKContract(stockInfo.jiaoyisuo))
                            {
                                if (weituoInfo != null)
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockHK(weituoInfo, data);
                                else
                                    main.frontserverLogic.addOrderDataStockHK(data);
                            }
                            else if (GlobalFunctions.isStockAMContract(stockInfo.jiaoyisuo))
                            {
                                if (weituoInfo != null)
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockAM(weituoInfo, data);
                                else
                                    main.frontserverLogic.addOrderDataStockAM(data);
                            }
                            else if (GlobalFunctions.isStockKRXContract(stockInfo.jiaoyisuo))
                            {
                                if (weituoInfo != null)
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockKRX(weituoInfo, data);
                                else
                                    main.frontserverLogic.addOrderDataStockKRX(data);
                            }
                            else if (GlobalFunctions.isStockSGQContract(stockInfo.jiaoyisuo))
                            {
                                if (weituoInfo != null)
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockSGXQ(weituoInfo, data);
                                else
                                    main.frontserverLogic.addOrderDataStockSGXQ(data);
                            }
                            else if ((TradeType.Stock & exchange) == exchange)
                            {
                                // This branch is reached when every flag set in exchange is also
                                // set in TradeType.Stock, so that the AND leaves exchange
                                // unchanged.
                                if (weituoInfo != null)
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStock(weituoInfo, data);
                                else
                                    main.frontserverLogic.addOrderDataStock(data);
                            }
                        }
                        else
                        {
                            // Rows without quote info are still kept through
                            // addOrderDataNoContractStock instead of being dropped.
                            GlobalFunctions.logOperation(" >>收到的国际股票委托数据" + data.code + "的行情数据不存在");
                            main.frontserverLogic.addOrderDataNoContractStock(data);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from parsing or applying rows are logged here, and the method
                    // continues to the fill and refresh steps below, so a refresh still ends with
                    // the flag cleared.
                    GlobalFunctions.logException(ex);
                }

                //组织成交数据、更新委托数据
                //委托数据回来需要成交数据中手续费

                if (!GlobalValues.isFrushOrderDataList)
                {
                    // Outside a refresh, fees are not summed in this method; requestFilledStockHK
                    // is called instead.
                    requestFilledStockHK();
                    // After a reconnect while data is loading, drag-order forms whose stock has
                    // GuaDan data in its market list are refreshed. This path covers HK, AM and
                    // KRX, while the refresh branch below also covers SGQ and generic stock.
                    if (!GlobalValues.isFrushOrderDataList && GlobalValues.IsLoadingDataFlag && GlobalValues.isReconnectedFrontServer)
                    {
                        if (GlobalFunctions.FormIsExist(1009))
                            main.Invoke(new Action(() =>
                            {
                                foreach (var tab in GlobalValues.NeedMarketFormList.Values)
                                {
                                    if (tab is FormDragOrder)
                                    {
                                        FormDragOrder form = tab as FormDragOrder;
                                        // A form is refreshed only when the GuaDanDataList for its
                                        // market holds an entry with the same code as the form's
                                        // stock.
                                        if (form.stock !=null && form.stock.MarketType == GlobalConstants.MarketType_StockHK && TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                            (tab as FormDragOrder).refreshGuaDanData();
                                        else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockAM && TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                            (tab as FormDragOrder).refreshGuaDanData();
                                        else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_KRX && TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                            (tab as FormDragOrder).refreshGuaDanData();
                                    }
                                }

                            }));
                    }
                }
                else
                {
                    // Each fill's shouxufei is added onto the order found by jiaoyisuo_code, split
                    // char and orderNo, and fills with no matching order are skipped. For example,
                    // two fills of 0.5 and 0.25 on an order holding 1 leave it at 1.75.
                    foreach (var chengjiaoInfo in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                    {
                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(chengjiaoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }
                    
                    foreach (var chengjiaoInfo in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                    {
                        string jiaoyisuo = "";
                        // For NASD fills the key prefix comes from the contract's FExchangeNo. If
                        // no contract is found, the lookup uses an empty prefix followed by the
                        // split char.
                        CommonClassLib.ContractStockHK info = BaseLib.GlobalFunctions.getContractInfoStockAM(chengjiaoInfo.code);

                        if (info != null)
                        {
                            jiaoyisuo = info.FExchangeNo;
                        }

                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }

                    foreach (var chengjiaoInfo in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                    {
                        string jiaoyisuo = "";
                        // This is the same fee summing as the NASD loop, with the contract looked
                        // up through getContractInfoStockKRX.
                        CommonClassLib.ContractStockHK info = BaseLib.GlobalFunctions.getContractInfoStockKRX(chengjiaoInfo.code);

                        if (info != null)
                        {
                            jiaoyisuo = info.FExchangeNo;
                        }

                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }

                    foreach (var chengjiaoInfo in TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                    {
                        string jiaoyisuo = "";
                        // This is the same fee summing again for SGXQ fills, with the prefix taken
                        // from getContractInfoStockSGXQ.
                        CommonClassLib.ContractStockHK info = BaseLib.GlobalFunctions.getContractInfoStockSGXQ(chengjiaoInfo.code);

                        if (info != null)
                        {
                            jiaoyisuo = info.FExchangeNo;
                        }

                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }
                    // The four listed trade types skip RefreshOrderFee, and every other entry of
                    // StockTradeTypeList calls it on its TradeDataManager instance.
                    foreach (TradeType item in TradeDataManager.StockTradeTypeList)
                    {
                        switch (item)
                        {
                            case TradeType.StockHK:
                            case TradeType.StockAM:
                            case TradeType.StockKR:
                            case TradeType.StockSGQ:
                                break;
                            default:
                                TradeDataManager.Instance[item].RefreshOrderFee();
                                break;
                        }

                    }

                    // Clearing the flag ends refresh mode: later replies take the incremental
                    // path, keep their localSystemCode and are no longer checked against
                    // SearchDataFreshRequestNo. OnDataSourceReceived is raised only after this and
                    // after the fee sums.
                    GlobalValues.isFrushOrderDataList = false;

                    //所有成交相关来源数据源都需要用到所有成交数据列表包括：委托刷新后需要刷新的、手续费更新成交刷新的等等
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Stock, DataSourceType.Weituo);

                    main.SendInfoToFrom(1058, 1179, null);
                    main.SendInfoToFrom(1064, 1179, TradeType.StockHK);

                    // After a refresh, each drag-order form whose stock has GuaDan data in its
                    // market's list is refreshed on main's thread. The last branch matches any
                    // stock whose TradeType is contained in TradeType.Stock and checks
                    // TradeDataManager.Stock.
                    if (GlobalFunctions.FormIsExist(1009))
                        main.Invoke(new Action(() =>
                        {
                            foreach (var tab in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (tab is FormDragOrder)
                                {
                                    FormDragOrder form = tab as FormDragOrder;
                                    if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockHK && TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        (tab as FormDragOrder).refreshGuaDanData();
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockAM && TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        (tab as FormDragOrder).refreshGuaDanData();
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_KRX && TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        (tab as FormDragOrder).refreshGuaDanData();
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_SGQ && TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        (tab as FormDragOrder).refreshGuaDanData();
                                    else if (form.stock != null && TradeType.Stock.Contains(form.stock.TradeType) && TradeDataManager.Stock.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        (tab as FormDragOrder).refreshGuaDanData();
                                }
                            }
                        }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.NeedShowFirstRow = true;
            }
        }

        /// <summary>
        /// Processes a domestic stock order response keyed by each row's exchangeCode. This handler
        /// has a single try, so an exception while applying rows also skips the fill request, the
        /// fee summing and the flag reset.
        /// </summary>
        private void do_ReceiveOrderDataStockCN(NetInfo obj)
        {
            try
            {
                List<OrderResponseInfo> responseList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                if (GlobalValues.isFrushOrderDataList)
                {
                    obj.localSystemCode = "";
                    // During a refresh, each row is removed from the three caches using
                    // exchangeCode directly as the prefix, so no quote lookup comes first.
                    for (int i = 0; i < responseList.Count; i++)
                    {
                        var ordinfo = responseList[i];
                        WeiTuoInfo wtinfo = null;

                        GlobalValues.weituoDataDicSystemNo.TryRemove(ordinfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.systemNo, out wtinfo);
                        GlobalValues.weituoDataDicLocal.TryRemove(ordinfo.localNo, out wtinfo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(ordinfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.orderNo, out wtinfo);
                    }
                    // GuaDan data is cleared only during a refresh, and here on the calling thread
                    // rather than through main.Invoke.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (var tab in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (tab is FormDragOrder && (tab as FormDragOrder).stock != null)
                            {
                                (tab as FormDragOrder).clearGuaDanData();
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    // This uses the same minimum tracking as the international handler; refresh
                    // replies arrive here with an empty localSystemCode and leave the stored value
                    // untouched.
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }

                GlobalFunctions.updateMaxLocalNo(obj.localSystemCode);
                //委托数据处理
                for (int i = responseList.Count - 1; i >= 0; i--)
                {
                    // Rows are walked from last to first, so the final row of the response is
                    // applied first.
                    var data = responseList[i];
                    WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(data.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + data.systemNo);

                    // Only rows whose exchangeCode passes isInnerStockContract are applied, and
                    // the others are ignored.
                    if (GlobalFunctions.isInnerStockContract(data.exchangeCode))
                    {
                        if (weituoInfo != null)
                            main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockCN(weituoInfo, data);
                        else
                            main.frontserverLogic.addOrderDataStockCN(data);
                    }
                }

                //组织成交数据、更新委托数据
                //委托数据回来需要成交数据中手续费

                if (!GlobalValues.isFrushOrderDataList)
                {
                    // Outside a refresh, fills are requested through requestFilledStockCN and no
                    // fee is summed here.
                    requestFilledStockCN();
                }
                else
                {
                    // Fees of each fill in ChengJiaoDetailDataListStockCN are added onto the
                    // matching order, keyed by jiaoyisuo_code, split char and orderNo, and
                    // unmatched fills are skipped.
                    foreach (var chengjiaoInfo in GlobalValues.ChengJiaoDetailDataListStockCN)
                    {
                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(chengjiaoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }

                    // The flag is cleared before BingdingSearchRslt is called with
                    // SearchType.Weituo, so later replies take the incremental path.
                    GlobalValues.isFrushOrderDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Processes a spot gold order response, where each exchange code is cut to the text before
        /// its first underscore before any key is built. As in the international handler, the inner
        /// catch logs failures while applying rows so that the fill and refresh steps still run.
        /// </summary>
        private void do_ReceiveOrderDataSpotGold(NetInfo obj)
        {
            try
            {
                try
                {
                    List<OrderResponseInfo> responseList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                    if (GlobalValues.isFrushOrderDataList)
                    {
                        obj.localSystemCode = "";
                        for (int i = 0; i < responseList.Count; i++)
                        {
                            var ordinfo = responseList[i];
                            WeiTuoInfo wtinfo = null;

                            // Only the part before the first '_' is used as the prefix. For
                            // example, an exchangeCode of "AB_CD" yields "AB", and a code with no
                            // underscore is used whole.
                            string jiaoyisuo = ordinfo.exchangeCode.Split('_')[0];
                            GlobalValues.weituoDataDicSystemNo.TryRemove(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.systemNo, out wtinfo);
                            GlobalValues.weituoDataDicLocal.TryRemove(ordinfo.localNo, out wtinfo);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + ordinfo.orderNo, out wtinfo);
                        }
                        // As in the CN handler, GuaDan data is cleared only during a refresh and
                        // without main.Invoke.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (var tab in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (tab is FormDragOrder && (tab as FormDragOrder).stock != null)
                                {
                                    (tab as FormDragOrder).clearGuaDanData();
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        // Refresh replies reach this check with an empty localSystemCode, so only
                        // incremental replies can lower minOrderRequestId.
                        if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                        {
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                        }
                    }

                    GlobalFunctions.updateMaxLocalNo(obj.localSystemCode);
                    //委托数据处理
                    for (int i = responseList.Count - 1; i >= 0; i--)
                    {
                        WeiTuoInfo weituoInfo = null;
                        var data = responseList[i];
                        string jiaoyisuo = data.exchangeCode.Split('_')[0];
                        // Rows with a systemNo are matched by the systemNo key, and rows without
                        // one fall back to the orderNo key, so such a row can still match an
                        // existing entry.
                        if (!string.IsNullOrEmpty(data.systemNo))
                        {
                            weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + data.systemNo);
                        }
                        else
                        {
                            weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + data.orderNo);
                        }

                        // Only rows whose trimmed prefix passes isSpotGoldContract are applied.
                        if (GlobalFunctions.isSpotGoldContract(jiaoyisuo))
                        {
                            if (weituoInfo != null)
                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoSpotGold(weituoInfo, data);
                            else
                                main.frontserverLogic.addOrderDataSpotGold(data);
                        }
                    }
                }
                catch(Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }

                //组织成交数据、更新委托数据
                //委托数据回来需要成交数据中手续费

                if (!GlobalValues.isFrushOrderDataList)
                {
                    // Outside a refresh, fills are requested through requestFilledSpotGold and no
                    // fee is summed here.
                    requestFilledSpotGold();
                }
                else
                {
                    foreach (var chengjiaoInfo in GlobalValues.ChengJiaoDetailDataListSpot)
                    {
                        // Fill exchange codes are trimmed at the first underscore in the same way,
                        // so their keys line up with the order keys built above.
                        WeiTuoInfo unFinish = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(chengjiaoInfo.jiaoyisuo_code.Split('_')[0] + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                        if (unFinish == null)
                            continue;
                        unFinish.shouxufei = (GlobalFunctions.PaseDecimal(unFinish.shouxufei) + GlobalFunctions.PaseDecimal(chengjiaoInfo.shouxufei)).ToString();
                    }

                    // Clearing the flag ends refresh mode, and OnDataSourceReceived is then raised
                    // for TradeType.Spot rather than TradeType.Stock.
                    GlobalValues.isFrushOrderDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Spot, DataSourceType.Weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
