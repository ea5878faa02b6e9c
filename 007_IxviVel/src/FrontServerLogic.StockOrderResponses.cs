/*
 * Reconciles server responses to stock orders with the client's in-memory order records, and turns
 * server error codes into display text. Each response handler parses obj.infoT into an
 * OrderResponseInfo and finds the order by exchange code plus system code. It either refreshes
 * that WeiTuoInfo or builds a new one, registers it in the shared GlobalValues dictionaries by
 * system number and order number, and hands it to an updateGuaDanData method with "insert". The
 * handlers differ only in where the contract and the order list come from.
 * updateResponseInfoByErrorCode works alone and writes only responseInfo on the order it is given.
 */
namespace IxviVel
{
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using System;

    public partial class FrontServerLogic
    {
        /// <summary>
        /// Handles one order response for KRX stock. The steps run in order: parse, find or create
        /// the WeiTuoInfo, register it, refresh the pending-order data, then the optional sound and
        /// order-search window. An exception at any step stops the steps after it and is only
        /// logged. Dictionary entries written before the exception stay in place.
        /// </summary>
        public void doReceivedResponseInfoOrderStockKRX(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                // MyReadString fills info from obj.infoT; every later value taken from the
                // response (code, orderNo, origOrderNo, orderState, date, time, FIsRiskOrder)
                // comes from this parse.
                info.MyReadString(obj.infoT);
                // The contract is looked up by info.code in the KRX contract table; it feeds only
                // the decimal count and the builder call for a new record.
                ContractStockHK contractInfoStockKRX = GlobalFunctions.getContractInfoStockKRX(info.code);
                int moneyDotLength = 0;
                // The decimal count from getMoneyDotLength is only passed to the builder in the
                // else branch; an existing record never uses it.
                moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoStockKRX, decimal.Zero);
                // The lookup key is exchange code, ExchangeAndContract_SplitChar, then system
                // code. A null result means the client holds no record for this system number yet,
                // and the else branch builds one.
                WeiTuoInfo wituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (wituoInfo != null)
                {
                    // For an existing record, the response fields overwrite the stored ones.
                    // systemNo is set to the same system code used in the lookup key above.
                    wituoInfo.isForcePingCang = false;
                    wituoInfo.systemNo = obj.systemCode;
                    wituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    wituoInfo.date = info.orderDate;
                    wituoInfo.time = info.orderTime;
                    // Both userId and xiadanUser take obj.todayCanUse.
                    wituoInfo.userId = obj.todayCanUse;
                    wituoInfo.xiadanUser = obj.todayCanUse;
                    // orderNo is only overwritten when isNull reports a value in the response, so
                    // an order number already on the record survives a response that carries none.
                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        wituoInfo.orderNo = info.orderNo;
                    }
                    // origOrderNo, unlike orderNo, is copied without a check, so whatever the
                    // response holds replaces the stored value.
                    wituoInfo.origOrderNo = info.origOrderNo;
                    // Status is only changed when the order is in none of the six listed states
                    // (BUFEN, WANQUAN, YICHEDAN, YICHEYUDAN, ZHILING_FAIL, ZIJIN_LESS). In those
                    // states, status, color and responseInfo stay as they are. Example: a stored
                    // YIPAIDUI with orderState "9" becomes DAIGENGGAI, while a stored WANQUAN with
                    // "9" stays WANQUAN.
                    if (((((wituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN)) && ((wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN))) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL)) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS))
                    {
                        // orderState is compared as a string. "8" maps to DAISONGCHU, "9" to
                        // DAIGENGGAI, and anything else, null or empty included, to YIPAIDUI.
                        if (info.orderState == "8")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (info.orderState == "9")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        // The font color is recomputed from the new status so the row matches it,
                        // and responseInfo is set to the success text in the same step; neither
                        // changes when the guard above skips.
                        wituoInfo.cellFontColor = getStatusColor(wituoInfo.status);
                        wituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    // Keys are built from the record's jiaoyisuo_code rather than
                    // obj.exchangeCode. ContainsKey followed by TryAdd only fills missing keys, so
                    // a WeiTuoInfo already stored under the key is never replaced by this one.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    // The order-number key uses orderNo as it stands after the possible overwrite
                    // above, so a number first delivered by this response is indexed now.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    // "insert" is passed for both existing and new records. This branch does not
                    // touch weituoDataDicLocal or the KRX WeiTuoDataList.
                    this.updateGuaDanDataByWeituoInfoStockKRX(wituoInfo, "insert");
                }
                else
                {
                    // A new record is built by generateWeituoInfoByOrderResponseInfoStockHK from
                    // the raw NetInfo, the parsed response, the KRX contract and the decimal
                    // count. isForcePingCang is then reset, as in the other branch.
                    wituoInfo = this.generateWeituoInfoByOrderResponseInfoStockHK(obj, info, contractInfoStockKRX, moneyDotLength);
                    wituoInfo.isForcePingCang = false;
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    // Only newly built records are also indexed by localNo. Here too, an entry
                    // already under that key is kept.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(wituoInfo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(wituoInfo.localNo, wituoInfo);
                    }
                    // The list insert runs on main's thread through Invoke, which waits for it, so
                    // the record is in the list before updateGuaDanData is called. Index 0 puts
                    // the newest order first, and the lock is taken on the same list object that
                    // the insert changes.
                    this.main.Invoke((Action)delegate ()
                    {
                        lock (TradeDataManager.StockKRX.WeiTuoDataList)
                        {
                            TradeDataManager.StockKRX.WeiTuoDataList.Insert(0, wituoInfo);
                        }
                    });
                    this.updateGuaDanDataByWeituoInfoStockKRX(wituoInfo, "insert");
                }
                // The notice sound plays only when common_notice_ordered_flag in
                // SelfParamSetConfig is exactly "1"; playback is invoked on main's thread and the
                // handler waits for it.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.main.Invoke((Action)delegate ()
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    });
                }
                // The order-search window is queued with BeginInvoke, so the handler does not
                // wait. common_order_weituosearch_flag is read inside the delegate, when it runs,
                // not when it is queued.
                this.main.BeginInvoke((Action)delegate ()
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        this.main.OpenOrderSearch();
                    }
                });
            }
            catch (Exception exception)
            {
                // Exceptions from parsing, lookups, the builder or the invoked delegates end here,
                // are logged, and are not passed on to the caller.
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Runs the same sequence as the KRX handler. The contract table, WeiTuoDataList and
        /// pending-order update all use the SGXQ members instead, and new records are still built
        /// with the HK builder.
        /// </summary>
        public void doReceivedResponseInfoOrderStockSGXQ(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // The contract comes from the SGXQ table keyed by info.code and is only used for
                // the decimal count and a new record.
                ContractStockHK contractInfoStockSGXQ = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                int moneyDotLength = 0;
                moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfoStockSGXQ, decimal.Zero);
                // A null result sends this response to the create branch below, which also
                // registers localNo and inserts into the SGXQ list.
                WeiTuoInfo wituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (wituoInfo != null)
                {
                    wituoInfo.isForcePingCang = false;
                    wituoInfo.systemNo = obj.systemCode;
                    wituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    wituoInfo.date = info.orderDate;
                    wituoInfo.time = info.orderTime;
                    wituoInfo.userId = obj.todayCanUse;
                    wituoInfo.xiadanUser = obj.todayCanUse;
                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        wituoInfo.orderNo = info.orderNo;
                    }
                    wituoInfo.origOrderNo = info.origOrderNo;
                    // Same guard as in the KRX handler: an order already in one of the six listed
                    // states keeps its status, color and responseInfo.
                    if (((((wituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN)) && ((wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN))) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL)) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS))
                    {
                        // "8" gives DAISONGCHU, "9" gives DAIGENGGAI, and any other orderState
                        // gives YIPAIDUI.
                        if (info.orderState == "8")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (info.orderState == "9")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        wituoInfo.cellFontColor = getStatusColor(wituoInfo.status);
                        wituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    // TryAdd after ContainsKey never overwrites, so the first WeiTuoInfo stored
                    // under a key stays indexed.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    // The SGXQ pending-order data is refreshed with "insert" even though the
                    // record already existed.
                    this.updateGuaDanDataByWeituoInfoStockSGXQ(wituoInfo, "insert");
                }
                else
                {
                    wituoInfo = this.generateWeituoInfoByOrderResponseInfoStockHK(obj, info, contractInfoStockSGXQ, moneyDotLength);
                    wituoInfo.isForcePingCang = false;
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    // localNo is indexed only for records created by this response.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(wituoInfo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(wituoInfo.localNo, wituoInfo);
                    }
                    // The insert at the head of the SGXQ list is done under its lock on main's
                    // thread, and the handler waits for it before updating pending orders.
                    this.main.Invoke((Action)delegate ()
                    {
                        lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                        {
                            TradeDataManager.StockSGXQ.WeiTuoDataList.Insert(0, wituoInfo);
                        }
                    });
                    this.updateGuaDanDataByWeituoInfoStockSGXQ(wituoInfo, "insert");
                }
                // Same "1" check on common_notice_ordered_flag as the other handlers; any other
                // value, or a missing one, skips the sound.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.main.Invoke((Action)delegate ()
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    });
                }
                // Queued without waiting; the flag is checked when the delegate runs.
                this.main.BeginInvoke((Action)delegate ()
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        this.main.OpenOrderSearch();
                    }
                });
            }
            catch (Exception exception)
            {
                // Any failure is only logged; the records and dictionaries keep whatever was
                // written before it.
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Exchange-generic version. The TradeDataInfo for obj.exchangeCode comes from
        /// TradeDataManager.Instance, and both the contract table and the order list come from it,
        /// so every exchange registered there is handled the same way.
        /// </summary>
        public void doReceivedResponseInfoOrderStock(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // If the indexer yields null, reading ContractDataDic throws, and the catch below
                // logs it before any record is touched.
                TradeDataInfo tradeInfo = TradeDataManager.Instance[obj.exchangeCode];

                // The contract is found through GetContractInfo in this exchange's ContractDataDic
                // by info.code.
                ContractStockHK contractInfo = GlobalFunctions.GetContractInfo(tradeInfo.ContractDataDic, info.code);
                int decimals = 0;

                // decimals is only used when a new record is built in the else branch.
                decimals = GlobalFunctions.getMoneyDotLength(contractInfo, decimal.Zero);
                WeiTuoInfo wituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (wituoInfo != null)
                {
                    wituoInfo.isForcePingCang = false;
                    wituoInfo.systemNo = obj.systemCode;
                    wituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    wituoInfo.date = info.orderDate;
                    wituoInfo.time = info.orderTime;
                    wituoInfo.userId = obj.todayCanUse;
                    wituoInfo.xiadanUser = obj.todayCanUse;
                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        wituoInfo.orderNo = info.orderNo;
                    }
                    wituoInfo.origOrderNo = info.origOrderNo;
                    // Same six-state guard. Only orders outside those states take the status
                    // derived from orderState, along with the matching color and success text.
                    if (((((wituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN)) && ((wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN))) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL)) && (wituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS))
                    {
                        if (info.orderState == "8")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (info.orderState == "9")
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            wituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        wituoInfo.cellFontColor = getStatusColor(wituoInfo.status);
                        wituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    // Refreshes the pending-order data through the generic
                    // updateGuaDanDataByWeituoInfoStock.
                    this.updateGuaDanDataByWeituoInfoStock(wituoInfo, "insert");
                }
                else
                {
                    wituoInfo = this.generateWeituoInfoByOrderResponseInfoStockHK(obj, info, contractInfo, decimals);
                    wituoInfo.isForcePingCang = false;
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.systemNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd((wituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar) + wituoInfo.orderNo, wituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(wituoInfo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(wituoInfo.localNo, wituoInfo);
                    }
                    // The delegate captures tradeInfo, so the new record goes into the list of the
                    // exchange resolved above. Invoke waits for the insert to finish.
                    this.main.Invoke((Action)delegate ()
                    {
                        lock (tradeInfo.WeiTuoDataList)
                        {
                            tradeInfo.WeiTuoDataList.Insert(0, wituoInfo);
                        }
                    });
                    this.updateGuaDanDataByWeituoInfoStock(wituoInfo, "insert");
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.main.Invoke((Action)delegate ()
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    });
                }
                // The order-search window opens asynchronously, and only if its flag is "1" at the
                // time the delegate runs.
                this.main.BeginInvoke((Action)delegate ()
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        this.main.OpenOrderSearch();
                    }
                });
            }
            catch (Exception exception)
            {
                // Logs and swallows the exception, as the other handlers do.
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Maps a server error code to the text stored in orderInfo.responseInfo. Codes are
        /// compared by string value in a fixed else-if chain, and the first match wins. A code that
        /// matches no branch leaves responseInfo unchanged.
        /// </summary>
        public void updateResponseInfoByErrorCode(string errorCode, WeiTuoInfo orderInfo)
        {
            try
            {
                // A null order, or a null or empty code, returns without any change.
                if ((orderInfo == null) || string.IsNullOrEmpty(errorCode))
                {
                    return;
                }
                // Both server-code groups, like ERR_ORDER_0000 itself, end with ERR_ORDER_0000_MSG
                // rather than a message specific to the code.
                if (errorCode == ErrorCode.ERR_SERVER_0001 || errorCode == ErrorCode.ERR_SERVER_0002 || errorCode == ErrorCode.ERR_SERVER_0003 || errorCode == ErrorCode.ERR_SERVER_0005 || errorCode == ErrorCode.ERR_SERVER_0006
                    || errorCode == ErrorCode.ERR_SERVER_0007)
                {
                    if (orderInfo != null)
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (errorCode == ErrorCode.ERR_SERVER_0009 || errorCode == ErrorCode.ERR_SERVER_0010 || errorCode == ErrorCode.ERR_SERVER_0011 || errorCode == ErrorCode.ERR_SERVER_0012 || errorCode == ErrorCode.ERR_SERVER_0013 || errorCode == ErrorCode.ERR_SERVER_0014
                    || errorCode == ErrorCode.ERR_SERVER_0015 || errorCode == ErrorCode.ERR_SERVER_0016 || errorCode == ErrorCode.ERR_SERVER_0017 || errorCode == ErrorCode.ERR_SERVER_0018 || errorCode == ErrorCode.ERR_SERVER_0021)
                {
                    if (orderInfo != null)
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0000)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;


                else if (errorCode == ErrorCode.ERR_ORDER_0014)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0016)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;

                else if (errorCode == ErrorCode.ERR_LOGIN_0004)
                    orderInfo.responseInfo = ErrorCode.ERR_LOGIN_0004_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0001)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0002)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0002_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0003)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0003_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0004)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0004_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0005)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0005_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0006)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0006_MSG;

                else if (errorCode == ErrorCode.ERR_ORDER_0007)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0007_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0008)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0008_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0009)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0009_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0010)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0010_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0011)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0011_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0012)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0012_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0013)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0013_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0015)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0019)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0019_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0020)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0020_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0021)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0021_MSG;

                else if (errorCode == ErrorCode.ERR_ORDER_0022)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0022_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0023)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0023_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0024)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0024_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0025)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0025_MSG;

                else if (errorCode == ErrorCode.ERR_ORDER_0026)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0026_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0027)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0027_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0028)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0028_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0029)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0029_MSG;


                else if (errorCode == ErrorCode.ERR_ORDER_0032)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;

                else if (errorCode == ErrorCode.ERR_ORDER_0033)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0033_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0035)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0035_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0036)
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0036_MSG;
                else if (errorCode == ErrorCode.ERR_ORDER_0037)
                {
                    // ERR_ORDER_0037 is the only code whose text depends on the order.
                    // ERR_ORDER_0037_MSG is the default and is replaced by text from getTxtByKey.
                    string msgContent = ErrorCode.ERR_ORDER_0037_MSG;
                    // priceType is checked before buySale, so priceType "2" selects
                    // Msg_Content_100485 even for a buy order. Otherwise BUY selects
                    // Msg_Content_100484, SALE selects Msg_Content_100483, and any other buySale
                    // keeps the default.
                    if (orderInfo.priceType == "2")
                    {
                        msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100485", null);
                    }
                    else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100484", null);
                    }
                    else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100483", null);
                    }
                    orderInfo.responseInfo = msgContent;
                }
            }
            catch (Exception exception)
            {
                // The exception is only logged, and responseInfo keeps whatever value it had
                // before the failure.
                GlobalFunctions.logException(exception);
            }
        }
    }
}
