/*
 * Builds and sends cancel, modify and password requests to the connected server for several
 * markets, and prepares strategy leg records. Single-order cancels copy fields from a WeiTuoInfo
 * and its ZiJinInfo into a CancelInfo, serialize it into NetInfo.infoT and pass the NetInfo to
 * sendData. Bulk cancels walk either a GuaDanInfo list, rebuilding each WeiTuoInfo from an
 * exchange-plus-orderNo key, or a WeiTuoDataList filtered by status, and hand each match to a
 * per-market single cancel method. Modify methods parse infoT, normalize buySale and write it back
 * before sending. Every method with a body logs and swallows its exceptions, so callers get no
 * failure signal.
 */
using System;
using CommonClassLib;
using VelnoVik;
using BaseLib;
using BaseLib.Bean;
using IxviVel;
using BaseLib.TelnoRio.Communication;
using StockCNLib;
namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        public void doCancelOrderFuturesCN(WeiTuoInfo weituoInfo)
        {
            try
            {
                // When inner trading is switched off, cancels for inner futures contracts go
                // through the separate CITT connection and never reach the code below. Without the
                // early return, the same cancel would also be sent on this connection.
                if (!GlobalValues.InnerTradeFlag && GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                {
                    main.frontServerConnectionObj_CITT.CancelOrder(weituoInfo);
                    return;
                }
                CancelInfo cancel = new CancelInfo();
                // The account is resolved from the order itself. With no matching ZiJinInfo the
                // cancel is dropped without sending or logging, because there would be no
                // accountNo to put in the request.
                ZiJinInfo zijin  = (ZiJinInfo)GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijin == null)
                {
                    return;
                }
                cancel.accountNo = zijin.accountNo;
                cancel.userId = GlobalValues.CurrentUserFutures;
                cancel.code = weituoInfo.code;
                // The order stores its direction as a display name, and getBuySaleByName turns it
                // back into the wire value that the CancelInfo carries.
                cancel.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancel.orderNo = weituoInfo.orderNo;
                // The order's tradeNumber travels as orderNumber and okNumber as filledNumber, so
                // the request carries both the ordered and the filled quantity.
                cancel.orderNumber = weituoInfo.tradeNumber;
                cancel.systemNo = weituoInfo.systemNo;
                cancel.filledNumber = weituoInfo.okNumber;
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.CANCEL;
                netInfo.systemCode =weituoInfo.systemNo;
                netInfo.localSystemCode =weituoInfo.localNo;
                netInfo.exchangeCode = weituoInfo.jiaoyisuo_code;

                // exchangeCode has to be copied into cancel before MyToString runs on the next
                // statement. infoT is a snapshot of the CancelInfo, so any field set after
                // serialization would not be sent.
                cancel.exchangeCode = netInfo.exchangeCode;
                netInfo.infoT = cancel.MyToString();

                // The envelope repeats the account and user from the CancelInfo, so the outer
                // NetInfo fields and the serialized body agree.
                netInfo.accountNo = cancel.accountNo;
                netInfo.clientNo = cancel.userId;
                netInfo.todayCanUse =FormTradeFuturesCN.userType;

                // The outcome comes back asynchronously, if at all. This method returns as soon as
                // sendData returns.
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each modify method makes the same round trip: parse infoT into a ModifyInfo, convert its
        /// buySale name to the wire form, re-serialize, stamp todayCanUse with the market form's
        /// userType and send. The four variants differ only in which form's userType they use and,
        /// for the CN case, the transport.
        /// </summary>
        public void doModifyFutures(NetInfo netInfo)
        {
            try {
                ModifyInfo modify = new ModifyInfo();
                // netInfo is changed in place, so the caller's object comes back holding the
                // normalized infoT and todayCanUse.
                modify.MyReadString(netInfo.infoT);
                modify.buySale = GlobalFunctions.getBuySaleByName(modify.buySale);
                netInfo.infoT = modify.MyToString();
                netInfo.todayCanUse = FormTradeFutures.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockAM(NetInfo netInfo)
        {
            try
            {
                ModifyInfo modify = new ModifyInfo();
                modify.MyReadString(netInfo.infoT);
                modify.buySale = GlobalFunctions.getBuySaleByName(modify.buySale);
                netInfo.infoT = modify.MyToString();
                // Same as doModifyFutures except that todayCanUse comes from FormTradeStockAM.
                netInfo.todayCanUse = FormTradeStockAM.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockHK(NetInfo netInfo)
        {
            try
            {
                ModifyInfo modify = new ModifyInfo();
                modify.MyReadString(netInfo.infoT);
                modify.buySale = GlobalFunctions.getBuySaleByName(modify.buySale);
                netInfo.infoT = modify.MyToString();
                // Same round trip, with todayCanUse taken from FormTradeStockHK.
                netInfo.todayCanUse = FormTradeStockHK.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockCN(NetInfo netInfo)
        {
            try {
                ModifyInfo modify = new ModifyInfo();
                modify.MyReadString(netInfo.infoT);
                modify.buySale = GlobalFunctions.getBuySaleByName(modify.buySale);
                netInfo.infoT = modify.MyToString();
                netInfo.todayCanUse = FormTradeStockCN.userType;

                // CN stock modifies go out on this connection only when isTradeStockCN is set.
                // Otherwise the same normalized NetInfo is handed to StockCNWrapper.SendMessage.
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(netInfo, true, true);
                }
                else
                {
                    StockCNWrapper.SendMessage(netInfo);
                }

            }catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderFuturesAll()
        {
            try
            {
                // The loop runs from the last index down to 0. If a cancel removes the current or
                // a later entry from the list while the loop runs, no entry that has not been
                // visited yet gets skipped.
                for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataList[i];


                    // The lookup key is the exchange code, then ExchangeAndContract_SplitChar,
                    // then the orderNo, so two exchanges can share an orderNo without clashing.
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    if (StrategyGlobalFunctions.IsServerDetailOrder(weituo))//过滤掉 策略服务器自动下的细单
                        continue;
                    doCancelOrderFutures(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderINEAll()
        {
            try
            {
                // This is the same walk as doCancelOrderFuturesAll, but over GuaDanDataListIne and
                // without the strategy-server filter, so every entry is passed on.
                for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListIne[i];
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    doCancelOrderFutures(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderFuturesINEAllSel(string futuresCode)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListIne[i];

                    // Only entries whose code equals futuresCode exactly, compared ordinally and
                    // case-sensitively, are cancelled. All others are left alone.
                    if (guaDan.code != futuresCode)
                        continue;
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    doCancelOrderFutures(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderStockHKAll()
        {
            try
            {
                // This walks the HK WeiTuoDataList directly rather than a GuaDanInfo list, so
                // there is no key lookup and selection relies entirely on addReduce and status.
                for (int i = TradeDataManager.StockHKEX.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    WeiTuoInfo weituo = TradeDataManager.StockHKEX.WeiTuoDataList[i];

                    // Entries whose addReduce is "1" or "2" are never cancelled by this bulk
                    // action, whatever their status.
                    if (weituo.addReduce == "1" ||
                        weituo.addReduce == "2")
                        continue;

                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)//只撤已排队状态
                    {
                        // The second argument 0 is used for HK, KRX and the multi-market stock
                        // cancel. The AM bulk and by-code paths pass 1 instead.
                        doCancelOrderStockHK(weituo, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockCNAll()
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListStockCN[i];
                    // This exclusion applies only when the exchange code is exactly "SZ" and the
                    // order type is one of the two listed constants. The same order types on any
                    // other exchange are still cancelled.
                    if (guaDan.jiaoyisuo_code == "SZ" &&
                        (guaDan.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ ||
                        guaDan.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ))	//下沉价均价不允许撤单
                    {
                        continue;
                    }
                    // The lookup key is built the same way as in the futures bulk cancel.
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    doCancelOrderStockCN(weituo);
                }
            }catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockSGXQAll() {
            try {
                for (int i = TradeDataManager.StockSGXQ.WeiTuoDataList.Count - 1; i >= 0; i--) {
                    WeiTuoInfo weituo = TradeDataManager.StockSGXQ.WeiTuoDataList[i];
                    // This uses the same four-status filter as the HK bulk cancel but has no
                    // addReduce exclusion, and it sends through doCancelOrderStockSGXQ.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI) {//只撤已排队状态
                        doCancelOrderStockSGXQ(weituo);
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockAll(TradeType tradetype)
        {
            try
            {
                // Each type in StockTradeTypeList is checked against tradetype.Contains, so one
                // call can cancel across several stock markets at once. Each market's list is
                // walked with the same four-status filter.
                foreach (TradeType item in TradeDataManager.StockTradeTypeList)
                {
                    if (tradetype.Contains(item))
                    {
                        BindingCollection<WeiTuoInfo> weitotuoList = TradeDataManager.Instance[item].WeiTuoDataList;
                        // A market with no WeiTuoDataList is skipped instead of throwing. Without
                        // this check, an exception would be caught below and the remaining markets
                        // would not be processed.
                        if (weitotuoList != null)
                        {
                            for (int i = weitotuoList.Count - 1; i >= 0; i--)
                            {
                                WeiTuoInfo weituo = weitotuoList[i];
                                if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                                    weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                                    weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                                    weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)//只撤已排队状态
                                {
                                    // All markets selected here are cancelled through
                                    // doCancelOrderStockHK with 0, including any whose own bulk
                                    // method passes a different argument.
                                    doCancelOrderStockHK(weituo, 0);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderStockSGXQbyCode(string code)
        {
            try
            {
                // This reads the SGXQ GuaDanDataList from TradeDataManager, not from GlobalValues,
                // and cancels only entries whose code matches.
                for (int i = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = TradeDataManager.StockSGXQ.GuaDanDataList[i];

                    if (code == guaDan.code)
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);

                        doCancelOrderStockSGXQ(weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// This builds the cancel the same way as doCancelOrderFuturesCN, with three differences:
        /// it has no CITT routing branch, it identifies the user with CurrentUserStockHK, and it
        /// sends CommandCode.CancelStockHK with the HK form's userType.
        /// </summary>
        public void doCancelOrderStockSGXQ(WeiTuoInfo weituoInfo) {
            try {
                CancelInfo cancel = new CancelInfo();
                ZiJinInfo zijin = (ZiJinInfo)GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                // With no account found, nothing is sent and nothing is logged.
                if (zijin == null) {
                    return;
                }

                cancel.accountNo = zijin.accountNo;
                cancel.userId = GlobalValues.CurrentUserStockHK;
                cancel.code = weituoInfo.code;
                cancel.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancel.orderNo = weituoInfo.orderNo;
                cancel.orderNumber = weituoInfo.tradeNumber;
                cancel.systemNo = weituoInfo.systemNo;
                cancel.filledNumber = weituoInfo.okNumber;
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.CancelStockHK;
                netInfo.systemCode = weituoInfo.systemNo;
                netInfo.localSystemCode = weituoInfo.localNo;
                netInfo.exchangeCode = weituoInfo.jiaoyisuo_code;
                // As in the futures cancel, the exchange code must be on the CancelInfo before
                // MyToString runs.
                cancel.exchangeCode = netInfo.exchangeCode;
                netInfo.infoT = cancel.MyToString();

                netInfo.accountNo = cancel.accountNo;
                netInfo.clientNo = cancel.userId;
                netInfo.todayCanUse = FormTradeStockHK.userType;
                sendData(netInfo, true, true);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderStockKRXAll() {
            try {
                // This uses the same status filter as the HK bulk cancel, without the addReduce
                // exclusion.
                for (int i = TradeDataManager.StockKRX.WeiTuoDataList.Count - 1; i >= 0; i--) {
                    WeiTuoInfo weituo = TradeDataManager.StockKRX.WeiTuoDataList[i];
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI) {//只撤已排队状态
                        doCancelOrderStockHK(weituo, 0);
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderSpotAll()
        {
            try
            {
                // Every entry in the spot GuaDanInfo list is passed to doCancelOrderSpot with no
                // further filtering.
                for (int i = GlobalValues.GuaDanDataListSpot.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListSpot[i];
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    doCancelOrderSpot(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderFuturesCNAll()
        {
            try
            {
                // This applies the same strategy-server filter as doCancelOrderFuturesAll, then
                // sends each remaining order through doCancelOrderFuturesCN. That means inner
                // contracts may still go through CITT.
                for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListFuturesCN[i];
                    WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                    // IsServerDetailOrder receives the looked-up WeiTuoInfo, which is cast
                    // straight from getWeituoInfoByOrderNo.
                    if (StrategyGlobalFunctions.IsServerDetailOrder(weituo))//过滤掉 策略服务器自动下的细单
                        continue;
                    doCancelOrderFuturesCN(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockAMAll()
        {
            try
            {
                // These are the AM stocks from StockNASD. They pass 1 as the second argument,
                // unlike the HK and KRX bulk cancels.
                for (int i = TradeDataManager.StockNASD.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    WeiTuoInfo weituo = TradeDataManager.StockNASD.WeiTuoDataList[i];
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                        weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)//只撤已排队状态
                    {
                        doCancelOrderStockHK(weituo, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderStockHKbyCode(string code)
        {
            try
            {
                for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = TradeDataManager.StockHKEX.GuaDanDataList[i];
                    // The key uses the GuaDanInfo's own jiaoyisuo_code.
                    if (code == guaDan.code)			//撤单筛选个股
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderStockHK(weituo, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockAMbyCode(string code)
        {
            try
            {
                // Unlike the other by-code methods, the exchange part of the key comes from the
                // stock record found by getStockInfoStockHK(code), not from the GuaDanInfo.
                string code1 = "";
                for (int i = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    // code1 is reset on every pass. If no StockInfo is found, the key starts
                    // directly with the split character instead of reusing the exchange from a
                    // previous match.
                    code1 = "";
                    GuaDanInfo guaDan = TradeDataManager.StockNASD.GuaDanDataList[i];

                    if (code == guaDan.code)			//撤单筛选个股
                    {
                        StockInfo stock = (StockInfo)GlobalFunctions.getStockInfoStockHK(code);
                        if (stock != null)
                        {
                            code1 = stock.jiaoyisuo;
                        }
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(code1 + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderStockHK(weituo, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockKRXbyCode(string code)
        {
            try
            {
                for (int i = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = TradeDataManager.StockKRX.GuaDanDataList[i];
                    // This follows the same pattern as the HK by-code cancel, over the KRX
                    // GuaDanDataList with argument 0.
                    if (code == guaDan.code)			//撤单筛选个股
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderStockHK(weituo, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void doCancelOrderStockCNbyCode(string code)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListStockCN[i];
                    // There is no SZ order-type exclusion here, unlike doCancelOrderStockCNAll, so
                    // every matching entry is cancelled.
                    if (code == guaDan.code)
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderStockCN(weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderFuturesCNbyCode(string code)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListFuturesCN[i];
                    // Each match is sent through doCancelOrderFuturesCN, so the CITT routing rule
                    // applies to each one.
                    if (code == guaDan.code)			//撤单筛选个股
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderFuturesCN(weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderSpotbyCode(string code)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListSpot.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDan = GlobalValues.GuaDanDataListSpot[i];
                    // Only entries whose code matches are passed to doCancelOrderSpot.
                    if (code == guaDan.code)			//撤单筛选个股
                    {
                        WeiTuoInfo weituo = (WeiTuoInfo)GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                        doCancelOrderSpot(weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void OnConnectError()
        {
        }
        public void doModifyOWD(NetInfo netInfo)
        {
            try
            {
                // A password change is parsed into ModifyClientPWS and re-serialized, so the text
                // sent is in that type's MyToString format. SetVerifyQA is forwarded unchanged.
                // Any other command code is dropped silently.
                if (netInfo.code == CommandCode.MODIFYPW)
                {
                    ModifyClientPWS modifyClientPws = new ModifyClientPWS();
                    modifyClientPws.MyReadString(netInfo.infoT);
                    netInfo.infoT = modifyClientPws.MyToString();
                    sendData(netInfo, true, true);
                }
                else if (netInfo.code == CommandCode.SetVerifyQA)
                {
                    sendData(netInfo, true, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化策略使用
        /// </summary>
        public WeiTuoInfo initStrategyDetailOrderWeituoInfo(WeiTuoInfo strategyWeituoInfo, StockInfo strategyStockInfo, StockInfo strategyStockDetailInfo, StrategyDetailDef detailInfo)
        {
            // Builds a new leg record from a strategy parent order and one StrategyDetailDef line.
            // On any exception it logs and returns null, so callers must check the result for
            // null.
            try
            {
                WeiTuoInfo detailWeituo = new WeiTuoInfo();
                // When strategyStockDetailInfo is null, name, currency, exchange and code keep
                // their defaults, and the returned leg has no instrument.
                if (strategyStockDetailInfo != null)
                {
                    detailWeituo.name = strategyStockDetailInfo.name;
                    detailWeituo.currencyNo = strategyStockDetailInfo.currencyNo;
                    detailWeituo.currencyName = strategyStockDetailInfo.currencyName;
                    detailWeituo.jiaoyisuo_code = strategyStockDetailInfo.jiaoyisuo;
                    detailWeituo.code = strategyStockDetailInfo.code;
                }
                // The leg's strategyId is the parent's localNo combined with the parent's
                // strategyId through +, which ties each leg back to its parent.
                detailWeituo.strategyId = strategyWeituoInfo.localNo + strategyWeituoInfo.strategyId;
                detailWeituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;//设置状态已请求
                // 判断方向
                if (strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {

                    // For a buy parent, the leg direction is taken directly from
                    // detailInfo.direct. For example, direct 1 becomes getBuySaleByCode("1").
                    detailWeituo.buySale = GlobalFunctions.getBuySaleByCode(detailInfo.direct.ToString());
                }
                else
                {
                    // For a parent that is not a buy, the direction is mirrored: direct 1 becomes
                    // sale, and any other value, not just 2, becomes buy.
                    if (detailInfo.direct == 1)
                    {
                        detailWeituo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        detailWeituo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }

                // Only a limit parent gives a limit leg. Every other parent order type makes the
                // leg a market order, which updateInnerMarketOrderData can later turn into a
                // priced limit.
                if (strategyWeituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    detailWeituo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                }
                else
                {
                    detailWeituo.orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                }
                // priceType is derived from the orderType just chosen, so the two fields stay
                // consistent.
                detailWeituo.priceType = GlobalFunctions.getOrderTypeByName(detailWeituo.orderType);
                detailWeituo.fillType = "1";
                detailWeituo.validDate = GlobalConstants.VALIDATE_TODAY;
                // Each leg starts with a filled quantity of "0", today's validity and the current
                // date and time.
                detailWeituo.okNumber = "0";
                detailWeituo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                detailWeituo.time = GlobalFunctions.getCurrentTime();
                return detailWeituo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 初始化策略使用，规定不同交易所的确定价格,搬运自组合单的处理逻辑， 将市价数据初始化成限价。 
        /// </summary>
        public void updateInnerMarketOrderData(ref WeiTuoInfo weituo, StockInfo stock)
        {
            try {
                // The order becomes a limit order before any price is worked out. If a later step
                // throws, the order keeps LIMIT with its old tradePrice, because the exception is
                // only logged.
                weituo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                weituo.priceType = GlobalFunctions.getOrderTypeByName(weituo.orderType);

                string newPrice = "0";
                // spend is the number of minimum price steps to move across the quote. A buy is
                // priced 5 ticks above the sale price and a sell 5 ticks below the buy price. For
                // example, a salePrice of 100 with a tick of 0.2 gives a buy price of 100 + 0.2 ×
                // 5 = 101.
                int spend = 5;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                    newPrice = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice))
                        + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * spend).ToString();

                } else {
                    newPrice = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice))
                        - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * spend).ToString();
                }

                // For inner futures and the second group of inner contracts tested here, the
                // tick-based price is replaced by maxAddPrice for buys or minReducePrice for
                // sells. The tick-based price is kept only when that field is null.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) ||
                    GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code)) {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                        if (!GlobalFunctions.isNull(stock.maxAddPrice))
                            newPrice = GlobalFunctions.getMarketHideData(stock.maxAddPrice);
                    } else {
                        if (!GlobalFunctions.isNull(stock.minReducePrice))
                            newPrice = GlobalFunctions.getMarketHideData(stock.minReducePrice);
                    }
                }
                //获取交易交易价格
                weituo.tradePrice = GlobalFunctions.getFormatMoney(newPrice, GlobalFunctions.getMoneyDotLength(stock, decimal.Zero));
            }catch(Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
