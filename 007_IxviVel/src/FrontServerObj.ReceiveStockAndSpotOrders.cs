/*
 * Handles pushed order lists from the front server for three account groups: international stocks,
 * mainland stocks and spot contracts. Each handler parses obj.infoT into OrderResponseInfo
 * records. During a full refresh (the account's isFrushOrderDataList flag), it first drops each
 * order's cached WeiTuoInfo from the three GlobalValues dictionaries. It then updates the smallest
 * and largest local order numbers and passes every order to main.frontserverLogic, as an update
 * when an existing WeiTuoInfo is found by system number and as an add otherwise. Afterwards an
 * incremental push calls the matching requestFilled method. A full refresh instead adds fill fees
 * onto orders, clears the flag and notifies listeners.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using CommonFunction;
using VelnoVik;
using GroupTradeLib;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Linq;

namespace IxviVel
{
    /// <summary>
    /// Order-push handlers that share the global order caches in GlobalValues and TradeDataManager,
    /// and reach the UI and the order logic only through main.
    /// </summary>
    public class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// Must be set before any handler runs, because every handler calls main.frontserverLogic
        /// and some call main.Invoke; while it is null those calls throw, and the outer catch only
        /// logs the exception.
        /// </summary>
        public FormMain main = null;
        /// <summary>
        /// 某个合约的交易信息推送
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveOrderDataStockHK(NetInfo obj)
        {
            // The outer try wraps two stages. Parsing and dispatch have their own catch, so a
            // failure there is logged and the fill request or fee merge still runs. The finally
            // restores NeedShowFirstRow even after the early return for a stale reply.
            try
            {
                // Stays null if parsing throws; it is only read inside the inner try.
                List<OrderResponseInfo> list = null;
                try
                {
                    // If parsing yields null, list.Count below throws and the inner catch logs it,
                    // so nothing is dispatched.
                    list = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                    GlobalFunctions.logOperation(" >>收到国际股票委托数据" + list.Count.ToString() + "条");
                    // In this handler, drag-order forms lose their pending-order data on every
                    // push, incremental or full. The loop goes through main.Invoke so the forms
                    // are touched from main's thread. The mainland and spot handlers clear only
                    // during a full refresh and call the forms directly.
                    if (GlobalFunctions.FormIsExist(FormIDEnum.WaiHuiDuiHuanBiChange))  // 如果是拖单窗口，因为拖单窗口里的委托其实跟活动委托窗口里是一样的数据，所以为了方便，就托单窗口与活动窗口合并成一个读数据
                    {
                        this.main.Invoke(new System.Action(() =>
                        {
                            foreach (FormInterface formBase in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (formBase is FormDragOrder && (formBase as FormDragOrder).stock != null)
                                {
                                    (formBase as FormDragOrder).clearGuaDanData();
                                }
                            }
                        }));
                    }
                    // Guards against stale replies during a full refresh. If
                    // SearchDataFreshRequestNo is 7 and a reply carries RequestNo 6, it is logged
                    // and dropped. A reply with no RequestNo skips this check and is processed.
                    if (AccountManager.StockHK.isFrushOrderDataList && !ZDExtensionMethods.IsNull(obj.RequestNo))
                    {
                        if (obj.RequestNo.Int() != AccountManager.StockHK.SearchDataFreshRequestNo)
                        {
                            GlobalFunctions.logOperation(string.Format("do_ReceiveOrderDataStockHK股票委托列表数据不是当前请求编号返回的数据不处理obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.StockHK.SearchDataFreshRequestNo));
                            // Returning here skips both the dispatch and the post-processing
                            // below. The refresh flag therefore stays set until the reply that
                            // matches arrives.
                            return;
                        }
                    }
                    if (AccountManager.StockHK.isFrushOrderDataList)
                    {
                        // A full refresh wipes the stock trade data first. Blanking
                        // localSystemCode means the minimum-number check below is skipped for this
                        // reply.
                        TradeDataManager.ClearTradeData(ZDEnum.DataSourceType.Stock);
                        obj.localSystemCode = "";
                    }
                    // First pass, which removes only during a full refresh. For orders whose
                    // contract is found, it drops their cached entries before the second pass adds
                    // or updates them.
                    for (int i = 0; i < list.Count; i++)
                    {
                        OrderResponseInfo info = list[i];
                        WeiTuoInfo weituo = null;
                        StockInfo item = GlobalFunctions.getStockInfoStockHK(info.code);
                        // The cache keys need the exchange from the contract, so orders whose
                        // contract is not found keep their old entries in all three dictionaries.
                        // This removal runs only during a full refresh.
                        if (item != null && AccountManager.StockHK.isFrushOrderDataList)
                        {
                            // TryRemove returns false without error for a missing key, so orders
                            // never cached are harmless here. The removed value written to weituo
                            // is not used.
                            GlobalValues.weituoDataDicSystemNo.TryRemove(item.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, out weituo);
                            GlobalValues.weituoDataDicLocal.TryRemove(info.localNo, out weituo);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(item.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, out weituo);
                        }
                    }
                    // Keeps the smallest local order number seen. With a stored "120", an incoming
                    // "95" replaces it and "130" leaves it. An empty stored value is always
                    // replaced.
                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        if (GlobalValues.minOrderRequestId.IsNull() || GlobalValues.minOrderRequestId.Int() > obj.localSystemCode.Int())//获取最小的本地委托编号
                        {
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                        }
                    }
                    // Called even when localSystemCode was blanked by a full refresh above.
                    main.frontserverLogic.updateMaxLocalNo(obj.localSystemCode);
                    // Held false while orders are dispatched, and set back to true only in the
                    // outer finally.
                    GlobalValues.NeedShowFirstRow = false;
                    // Second pass: each order is sent to the handler for its contract's exchange.
                    // The HK, AM, KRX and SGQ checks are tried first, in that order. Only other
                    // exchanges reach the bitmask test. An exchange that matches no branch is
                    // dropped without a log.
                    for (int i = 0; i < list.Count; i++)
                    {
                        OrderResponseInfo info = list[i];
                        StockInfo item = GlobalFunctions.getStockInfoStockHK(info.code);

                        if (item != null)
                        {
                            // The key is the contract's exchange, the split character and the
                            // system number, the same form as the removal key in the first pass.
                            WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoBySystemNo(item.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                            // Looked up for every order with a known contract, though only the
                            // last branch reads it.
                            TradeType subType = TradeConfigDataManager.StockInstance[item.jiaoyisuo].TradeType;
                            if ((GlobalFunctions.isStockHKContract(item.jiaoyisuo)))
                            { 
                                if (weituo != null)
                                {
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockHK(weituo, info);
                                }
                                else
                                {
                                    main.frontserverLogic.addOrderDataStockHK(info);
                                }
                            }
                            else if ((GlobalFunctions.isStockAMContract(item.jiaoyisuo)))
                            {
                                if (weituo != null)
                                {
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockAM(weituo, info);
                                }
                                else
                                {
                                    main.frontserverLogic.addOrderDataStockAM(info);
                                }
                            }
                            else if ((GlobalFunctions.isStockKRXContract(item.jiaoyisuo)))
                            {
                                if (weituo != null)
                                {
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockKRX(weituo, info);
                                }
                                else
                                {
                                    main.frontserverLogic.addOrderDataStockKRX(info);
                                }
                            }
                            else if ((GlobalFunctions.isStockSGQContract(item.jiaoyisuo)))
                            {
                                if (weituo != null)
                                {
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockSGXQ(weituo, info);
                                }
                                else
                                {
                                    main.frontserverLogic.addOrderDataStockSGXQ(info);
                                }
                            }
                            else if ((GlobalConstants.TradeTypeList_StockAll & subType) == subType)
                            {
                                // Reached when every flag of subType is also set in
                                // TradeTypeList_StockAll. A subType of zero also passes this test.
                                if (weituo != null)
                                {
                                    main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStock(weituo, info);
                                }
                                else
                                {
                                    main.frontserverLogic.addOrderDataStock(info);
                                }
                            }

                        }
                        else
                        {

                            // An order whose code has no contract is still kept, through the
                            // no-contract add path, so it is not lost from the order list.
                            GlobalFunctions.logOperation(" >>收到的国际股票委托数据" + info.code + "的行情数据不存在");
                            main.frontserverLogic.addOrderDataNoContractStock(info);

                        }
                    }

                }
                catch (Exception exception)
                {

                    // Logged only. A failure partway through the list leaves earlier orders
                    // applied, and the fill request or fee merge below still runs.
                    GlobalFunctions.logException(exception);
                }
                // An incremental push (no full refresh pending) asks for fills with
                // requestFilledStockHK. A full refresh goes to the fee merge in the else branch
                // instead.
                if (!AccountManager.StockHK.isFrushOrderDataList)
                {
                    requestFilledStockHK();

                    // The flag test repeats the enclosing condition and is already true here, so
                    // only the loading and reconnect flags decide whether the drag-order forms are
                    // refreshed.
                    if (!AccountManager.StockHK.isFrushOrderDataList && GlobalValues.IsLoadingDataFlag && GlobalValues.isReconnectedFrontServer)
                    {
                        if (GlobalFunctions.FormIsExist(FormIDEnum.WaiHuiDuiHuanBiChange))  // 如果是拖单窗口，因为拖单窗口里的委托其实跟活动委托窗口里是一样的数据，所以为了方便，就托单窗口与活动窗口合并成一个读数据
                        {
                            this.main.Invoke(new System.Action(() =>
                            {
                                foreach (FormInterface formBase in GlobalValues.NeedMarketFormList.Values)
                                {
                                    if (formBase is FormDragOrder)
                                    {
                                        FormDragOrder form = formBase as FormDragOrder;
                                        // A form is refreshed only when its stock's market type is
                                        // HK, AM or KRX and the matching manager holds pending
                                        // orders with the same code. SGQ and other stock forms are
                                        // not covered in this incremental path.
                                        if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockHK && TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        {
                                            (formBase as FormDragOrder).refreshGuaDanData();
                                        }
                                        else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockAM && TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        {
                                            (formBase as FormDragOrder).refreshGuaDanData();
                                        }
                                        else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_KRX && TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        {
                                            (formBase as FormDragOrder).refreshGuaDanData();
                                        }                                        
                                    }

                                }
                            }));
                        }
                    }
                }
                else
                {
                    // Full refresh: each fill's fee is added onto its order, found by exchange and
                    // order number. With an order fee of "1.5" and two fills of "0.5" and "0.25",
                    // the result is "2.25", stored back as a string. HK fills carry the exchange
                    // code themselves.
                    foreach (ChengJiaoDetailInfo item in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                    {
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }
                    // AM, KRX and SGXQ fills get the exchange from their contract. When the
                    // contract is not found, the key is just the split character and the order
                    // number.
                    foreach (ChengJiaoDetailInfo item in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                    {
                        string exchangeNo = "";
                        CommonClassLib.ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(item.code);
                        if (contract != null)
                        {
                            exchangeNo = contract.FExchangeNo;
                        }
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }
                    foreach (ChengJiaoDetailInfo item in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                    {
                        string exchangeNo = "";
                        CommonClassLib.ContractStockHK contract = GlobalFunctions.getContractInfoStockKRX(item.code);
                        if (contract != null)
                        {
                            exchangeNo = contract.FExchangeNo;
                        }
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }
                    foreach (ChengJiaoDetailInfo item in TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                    {
                        string exchangeNo = "";
                        CommonClassLib.ContractStockHK contract = GlobalFunctions.getContractInfoStockSGXQ(item.code);
                        if (contract != null)
                        {
                            exchangeNo = contract.FExchangeNo;
                        }
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }

                    // Every stock trade type except the four listed mainland ones has its order
                    // fees recomputed after the fee merge above.
                    foreach (TradeType item in TradeDataManager.StockTradeTypeList)
                    {
                        switch (item)
                        {
                            case TradeType.Stock_Shanghai:
                            case TradeType.Stock_Shenzhen:
                            case TradeType.Stock_ShenzhenS:
                            case TradeType.Stock_BeiJiao:
                                break;
                            default:
                                TradeDataManager.Instance[item].RefreshOrderFee();
                                break;
                        }
                    }

                    // Clearing the flag makes the next push of this kind take the incremental
                    // path. Listeners for all stock trade types are then told the data has
                    // arrived.
                    AccountManager.StockHK.isFrushOrderDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(GlobalConstants.TradeTypeList_StockAll, ZDEnum.DataSourceType.Stock);

                    if (BaseLib.Menu.ZDLoginMenu.SupportSHZD)
                    {
                        // The ShangHaiStock notice is raised only when no logged-in SHZD account
                        // still has a refresh pending. An empty account list also counts as zero.
                        if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushOrderDataList) == 0)
                        {
                            GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.ShangHaiStock, ZDEnum.DataSourceType.Stock);
                        }
                    }
                    // Sends code 1179 to the KaiCangTiShi form with no payload and to the main
                    // form with TradeType.Stock.
                    main.SendInfoToFrom((int)FormIDEnum.KaiCangTiShi, 1179, null);
                    main.SendInfoToFrom((int)FormIDEnum.MainForm, 1179, TradeType.Stock);
                    // The full-refresh version of the drag-order refresh also covers SGQ and any
                    // form whose trade type is in TradeTypeList_StockAll. The first matching
                    // branch wins, and every branch makes the same call.
                    if (GlobalFunctions.FormIsExist(FormIDEnum.WaiHuiDuiHuanBiChange))  // 如果是拖单窗口，因为拖单窗口里的委托其实跟活动委托窗口里是一样的数据，所以为了方便，就托单窗口与活动窗口合并成一个读数据
                    {
                        this.main.Invoke(new System.Action(() =>
                        {
                            foreach (FormInterface formBase in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (formBase is FormDragOrder)
                                {
                                    FormDragOrder form = formBase as FormDragOrder;
                                    if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockHK && TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                    {
                                        (formBase as FormDragOrder).refreshGuaDanData();
                                    }
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_StockAM && TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                    {
                                        (formBase as FormDragOrder).refreshGuaDanData();
                                    }
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_KRX && TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                    {
                                        (formBase as FormDragOrder).refreshGuaDanData();
                                    }
                                    else if (form.stock != null && form.stock.MarketType == GlobalConstants.MarketType_SGQ && TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                    {
                                        (formBase as FormDragOrder).refreshGuaDanData();
                                    }
                                    else if (form.stock != null && GlobalConstants.TradeTypeList_StockAll.Contains(form.stock.TradeType) && TradeDataManager.Stock.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                    {
                                        (formBase as FormDragOrder).refreshGuaDanData();
                                    }
                                }

                            }
                        }));
                    }  
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {

                // Runs on every exit, including the stale-reply return and logged exceptions, so
                // the flag is not left false.
                GlobalValues.NeedShowFirstRow = true;
            }
        }

        /// <summary>
        /// 个股的交易信息推送
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveOrderDataStockCN(NetInfo obj)
        {
            // A single try covers everything, so a parsing or dispatch failure here also skips the
            // fill request or fee merge. The refresh flag then stays set.
            try
            {
                List<OrderResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                // Full refresh: cached entries are dropped using the exchange code carried on each
                // record, with no contract lookup, so every order in the list is cleared.
                if (AccountManager.StockCN.isFrushOrderDataList)
                {
                    obj.localSystemCode = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        OrderResponseInfo info = list[i];
                        WeiTuoInfo weituo = null;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, out weituo);
                        GlobalValues.weituoDataDicLocal.TryRemove(info.localNo, out weituo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, out weituo);
                    }
                }
                // Here the forms are cleared only during a full refresh, and directly on the
                // calling thread rather than through main.Invoke.
                if (GlobalFunctions.FormIsExist(FormIDEnum.WaiHuiDuiHuanBiChange))  // 如果是拖单窗口，因为拖单窗口里的委托其实跟活动委托窗口里是一样的数据，所以为了方便，就托单窗口与活动窗口合并成一个读数据
                {
                    if (AccountManager.StockCN.isFrushOrderDataList)
                    {
                        foreach (FormInterface formBase in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (formBase is FormDragOrder && (formBase as FormDragOrder).stock != null)
                            {
                                (formBase as FormDragOrder).clearGuaDanData();
                            }
                        }
                    }
                }

                // Same smallest-number rule as the international handler, but parsed with PaseInt
                // instead of Int().
                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))//获取最小的本地委托编号
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }
                main.frontserverLogic.updateMaxLocalNo(obj.localSystemCode);//获取最大的本地委托编号
                // Walks the list from last to first, the same order the spot handler uses.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    OrderResponseInfo info = list[i];

                    // Looked up for every order, though only exchanges accepted by
                    // isInnerStockContract are acted on. Orders on other exchanges are skipped
                    // without a log.
                    WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoBySystemNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (GlobalFunctions.isInnerStockContract(info.exchangeCode))
                    {
                        if (weituo != null)
                        {
                            main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockCN(weituo, info);
                        }
                        else
                        {
                            main.frontserverLogic.addOrderDataStockCN(info);
                        }

                    }
                }
                // An incremental push requests mainland fills. A full refresh merges fees from
                // ChengJiaoDetailDataListStockCN, clears the flag and rebinds the SearchType_CJDQ
                // results.
                if (!AccountManager.StockCN.isFrushOrderDataList)
                {
                    requestFilledStockCN();
                }
                else
                {

                    foreach (ChengJiaoDetailInfo item in GlobalValues.ChengJiaoDetailDataListStockCN)
                    {
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }
                    AccountManager.StockCN.isFrushOrderDataList = false;
                    main.BingdingSearchRslt(ZDEnum.ZDEnumCls.SearchType.SearchType_CJDQ);
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 现货合约交易信息推送
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveOrderDataSpotGold(NetInfo obj)
        {

            // The inner try covers parsing and dispatch. If it fails, the fill request or fee
            // merge below still runs.
            try
            {
                try
                {
                    List<OrderResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                    if (AccountManager.Spot.isFrushOrderDataList)
                    {
                        obj.localSystemCode = "";
                        for (int i = 0; i < list.Count; i++)
                        {

                            OrderResponseInfo info = list[i];
                            WeiTuoInfo weituo = null;
                            // Only the part before the first underscore is kept as the exchange
                            // for cache keys. "ABC_1" becomes "ABC", and a code with no underscore
                            // is kept whole. A null exchangeCode throws into the inner catch.
                            string strExchangeCode = info.exchangeCode.Split('_')[0];
                            GlobalValues.weituoDataDicSystemNo.TryRemove(strExchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, out weituo);
                            GlobalValues.weituoDataDicLocal.TryRemove(info.localNo, out weituo);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(strExchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, out weituo);
                        }

                        // During a full refresh, drag-order forms with a stock are cleared
                        // directly on the calling thread, after their cache entries are gone.
                        if (GlobalFunctions.FormIsExist(FormIDEnum.WaiHuiDuiHuanBiChange))  // 如果是拖单窗口，因为拖单窗口里的委托其实跟活动委托窗口里是一样的数据，所以为了方便，就托单窗口与活动窗口合并成一个读数据
                        {
                            foreach (FormInterface formBase in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (formBase is FormDragOrder && (formBase as FormDragOrder).stock != null)
                                {
                                    (formBase as FormDragOrder).clearGuaDanData();
                                }
                            }
                        }
                    }
                    // Same smallest-number rule as the mainland handler. It is skipped during a
                    // full refresh because localSystemCode was blanked above.
                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))//获取最小的本地委托编号 
                        {
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                        }
                    }
                    this.main.frontserverLogic.updateMaxLocalNo(obj.localSystemCode);//获取最大的本地委托编号
                    //先处理响应编号小的，防止成交信息在委托信息分发时被解析为撤单信息
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // Orders without a system number are matched by order number instead. Both
                        // keys use the trimmed exchange.
                        WeiTuoInfo weituo = null;
                        OrderResponseInfo info = list[i];
                        string strExchangeCode = info.exchangeCode.Split('_')[0];
                        if (!String.IsNullOrEmpty(info.systemNo))
                        {
                            weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoBySystemNo(strExchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                        }
                        else
                        {
                            weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(strExchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        }
                        // Only exchanges accepted by isSpotGoldContract are updated or added.
                        // Others are skipped without a log.
                        if (GlobalFunctions.isSpotGoldContract(strExchangeCode))
                        {
                            if (weituo != null)
                            {
                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoSpotGold(weituo, info);
                            }
                            else
                            {
                                main.frontserverLogic.addOrderDataSpotGold(info);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }

                // An incremental push requests spot fills. A full refresh merges fees from
                // ChengJiaoDetailDataListSpot instead.
                if (!AccountManager.Spot.isFrushOrderDataList)
                {
                    requestFilledSpotGold();
                }
                else
                {
                    foreach (ChengJiaoDetailInfo item in GlobalValues.ChengJiaoDetailDataListSpot)
                    {
                        // The fill's exchange code is trimmed at the first underscore, like the
                        // order keys, so both sides build the same key.
                        WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code.Split('_')[0] + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        if (weituo != null)
                        {
                            weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();//手续费
                        }
                    }
                    // Clears the flag so the next spot push is incremental, then notifies
                    // listeners for the spot trade types with the Stock data-source type.
                    AccountManager.Spot.isFrushOrderDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(GlobalConstants.TradeTypeList_SpotGold, ZDEnum.DataSourceType.Stock);
                }
            }
            catch (Exception ex)
            {
                // Catches failures in the fill request or fee merge. The inner catch has already
                // logged any parsing or dispatch failure.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
