/*
 * Handles order acknowledgements for stock markets and turns server error codes into the text
 * shown on an order. Each of the three handlers parses the message into an OrderResponseInfo and
 * looks for an existing WeiTuoInfo under the exchange code plus system code. It then either
 * updates that object or builds a new one. The result is registered in the shared lookup
 * dictionaries in GlobalValues and passed to the matching updateGuaDanData method. Changes to
 * order lists, the notice sound and opening the order search all go to the UI thread through main.
 * updateResponseInfoByErrorCode only writes responseInfo on the order it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;
using BaseLib;
using CommonClassLib;
using System.Collections.Concurrent;
using CommonFunction;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 股票

        /// <summary>
        /// Applies an order response for KRX. The lookup key is obj.exchangeCode, the split
        /// character and obj.systemCode, so an order already indexed under that pair is updated in
        /// place instead of being added a second time. The contract found through
        /// getContractInfoStockKRX and its decimal count are only consumed when a new order has to
        /// be built.
        /// </summary>
        public void doReceivedResponseInfoOrderStockKRX(NetInfo obj)
        {
            try
            {
                OrderResponseInfo rspinfo = new OrderResponseInfo();
                // MyReadString fills rspinfo from the raw text in obj.infoT. Every response field
                // read later (code, orderNo, orderState, date, time) comes from this parse, so it
                // has to run before the contract lookup that needs rspinfo.code.
                rspinfo.MyReadString(obj.infoT);
                CommonClassLib.ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(rspinfo.code);
                int priceDotLength = 0;
                // priceDotLength is read only by generateWeituoInfoByOrderResponseInfoStockHK in
                // the new-order branch; the existing-order branch ignores both it and
                // contractInfo.
                priceDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                //判断是否已经存在同一个交易所与SystemNo的单子，如果存在代表来自八阿哥自身的单子，需要做修改
                //如果单子不存在，需要以服务器推送来的单子新增一条委托
                WeiTuoInfo tempWeiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (tempWeiTuoInfo != null)
                {
                    //单子已存在，更新部分字段
                    tempWeiTuoInfo.isForcePingCang = false;
                    // systemNo is rewritten from the message, so the systemNo dictionary key built
                    // below uses the server's system code.
                    tempWeiTuoInfo.systemNo = obj.systemCode;
                    //报单
                    tempWeiTuoInfo.tradeType = getTradeTypeNameByCode(rspinfo.FIsRiskOrder);

                    tempWeiTuoInfo.date = rspinfo.orderDate;
                    tempWeiTuoInfo.time = rspinfo.orderTime;
                    // Both userId and xiadanUser take obj.todayCanUse, replacing any earlier
                    // values on the order.
                    tempWeiTuoInfo.userId = obj.todayCanUse;
                    tempWeiTuoInfo.xiadanUser = obj.todayCanUse;
                    // orderNo is replaced only when GlobalFunctions.isNull says the response
                    // carries one. Otherwise the earlier value is kept, and that value becomes
                    // part of the orderNo dictionary key further down.
                    if (!GlobalFunctions.isNull(rspinfo.orderNo))
                    {
                        tempWeiTuoInfo.orderNo = rspinfo.orderNo;
                    }
                    // Unlike orderNo, origOrderNo is copied without a check, so it always takes
                    // whatever the response carries, even an empty value.
                    tempWeiTuoInfo.origOrderNo = rspinfo.origOrderNo;
                    //已存在的单子状态未显示部分完成、完全完成等状态，需为排队中-报单中、排队中-撤单中、下单服务器排队中、风控服务器排队中等的一种 
                    if (tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // Once the order holds any of the six statuses tested above, this block is
                        // skipped, so a late acknowledgement cannot move it back or reset its
                        // colour and responseInfo. Otherwise orderState "8" gives
                        // TRADE_STATUS_DAISONGCHU and "9" gives TRADE_STATUS_DAIGENGGAI. Any other
                        // value, null included, gives TRADE_STATUS_YIPAIDUI.
                        if (rspinfo.orderState == "8")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (rspinfo.orderState == "9")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        // The font colour is derived from the status just set, so it must follow
                        // the status assignment. The success text is written to responseInfo only
                        // on this path.
                        tempWeiTuoInfo.cellFontColor = getStatusColor(tempWeiTuoInfo.status);
                        tempWeiTuoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    // ContainsKey followed by TryAdd never replaces an entry: if the key already
                    // maps to some object, that object stays. The key uses jiaoyisuo_code from the
                    // order, not obj.exchangeCode from the message.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    // The key is built after the conditional orderNo update, so it uses whatever
                    // orderNo holds now. A null orderNo adds nothing to the concatenation, leaving
                    // just the exchange code and the split character as the key.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    // The existing-order path does not touch WeiTuoDataList. It only passes the
                    // updated object on with the "insert" action, the same action the new-order
                    // path uses.
                    updateGuaDanDataByWeituoInfoStockKRX(tempWeiTuoInfo, "insert");
                }
                else
                {
                    //生成委托对象
                    tempWeiTuoInfo = generateWeituoInfoByOrderResponseInfoStockHK(obj, rspinfo, contractInfo, priceDotLength);
                    // Even for KRX, new orders are built by
                    // generateWeituoInfoByOrderResponseInfoStockHK from the message, the parsed
                    // response, the contract and the decimal count. isForcePingCang is cleared
                    // afterwards, as on the existing-order path.
                    tempWeiTuoInfo.isForcePingCang = false;
                    //委托加入字典
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    // Only new orders are indexed by localNo as well; the existing-order path
                    // leaves weituoDataDicLocal as it is.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(tempWeiTuoInfo.localNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicLocal.TryAdd(tempWeiTuoInfo.localNo, tempWeiTuoInfo);
                    }
                    // Invoke blocks this thread until the UI thread has run the insert, so the
                    // order is in the list before updateGuaDanDataByWeituoInfoStockKRX runs. Index
                    // 0 keeps the newest order first. The lock only excludes other code that locks
                    // the same list object.
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockKRX.WeiTuoDataList)
                        {
                            TradeDataManager.StockKRX.WeiTuoDataList.Insert(0, tempWeiTuoInfo);
                        }
                    }));
                    // The new order reaches the GuaDan update with "insert", after both the
                    // dictionaries and the list already hold it.
                    updateGuaDanDataByWeituoInfoStockKRX(tempWeiTuoInfo, "insert");
                }
                // The sound plays only when the setting is exactly "1"; any other value skips it.
                // Because this uses Invoke, the calling thread waits until playVoice has been
                // called on the UI thread.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }
                // BeginInvoke queues this without waiting. The search flag is read when the UI
                // thread runs the delegate, not when the response arrived.
                main.BeginInvoke(new Action(() =>
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown. Fields and dictionary entries written
                // before the failure stay as they are, and the sound and order-search steps are
                // skipped.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Follows the same flow as the KRX handler, step by step. Here the contract comes from
        /// getContractInfoStockSGXQ, and the list and GuaDan update belong to StockSGXQ; new orders
        /// are still built by the StockHK generator.
        /// </summary>
        public void doReceivedResponseInfoOrderStockSGXQ(NetInfo obj)
        { 
            try
            {
                OrderResponseInfo rspinfo = new OrderResponseInfo();
                rspinfo.MyReadString(obj.infoT);
                CommonClassLib.ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockSGXQ(rspinfo.code);
                int priceDotLength = 0;
                priceDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                //判断是否已经存在同一个交易所与SystemNo的单子，如果存在代表来自八阿哥自身的单子，需要做修改
                //如果单子不存在，需要以服务器推送来的单子新增一条委托
                WeiTuoInfo tempWeiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                // A non-null result means the order is already known under this exchange and
                // system code, so it is updated and re-indexed instead of recreated.
                if (tempWeiTuoInfo != null)
                {
                    //单子已存在，更新部分字段
                    tempWeiTuoInfo.isForcePingCang = false;
                    tempWeiTuoInfo.systemNo = obj.systemCode;
                    //报单
                    tempWeiTuoInfo.tradeType = getTradeTypeNameByCode(rspinfo.FIsRiskOrder);

                    tempWeiTuoInfo.date = rspinfo.orderDate;
                    tempWeiTuoInfo.time = rspinfo.orderTime;
                    tempWeiTuoInfo.userId = obj.todayCanUse;
                    tempWeiTuoInfo.xiadanUser = obj.todayCanUse;
                    // An empty order number in the response leaves the stored orderNo untouched,
                    // which keeps the orderNo dictionary key below stable.
                    if (!GlobalFunctions.isNull(rspinfo.orderNo))
                    {
                        tempWeiTuoInfo.orderNo = rspinfo.orderNo;
                    }
                    tempWeiTuoInfo.origOrderNo = rspinfo.origOrderNo;
                    //已存在的单子状态未显示部分完成、完全完成等状态，需为排队中-报单中、排队中-撤单中、下单服务器排队中、风控服务器排队中等的一种 
                    if (tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // This runs only if the current status is none of the six listed above.
                        // The mapping is the same as for KRX: "8" gives TRADE_STATUS_DAISONGCHU,
                        // "9" gives TRADE_STATUS_DAIGENGGAI, and anything else gives
                        // TRADE_STATUS_YIPAIDUI.
                        if (rspinfo.orderState == "8")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (rspinfo.orderState == "9")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        tempWeiTuoInfo.cellFontColor = getStatusColor(tempWeiTuoInfo.status);
                        tempWeiTuoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    // If another object already holds this key, TryAdd leaves it in place and this
                    // order cannot be found through it.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    // Existing SGXQ orders are refreshed in the GuaDan data with "insert" and are
                    // not added to StockSGXQ.WeiTuoDataList again.
                    updateGuaDanDataByWeituoInfoStockSGXQ(tempWeiTuoInfo, "insert");
                }
                else
                {
                    //生成委托对象
                    tempWeiTuoInfo = generateWeituoInfoByOrderResponseInfoStockHK(obj, rspinfo, contractInfo, priceDotLength);
                    tempWeiTuoInfo.isForcePingCang = false;
                    //委托加入字典
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(tempWeiTuoInfo.localNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicLocal.TryAdd(tempWeiTuoInfo.localNo, tempWeiTuoInfo);
                    }
                    // The insert runs synchronously on the UI thread under a lock on
                    // StockSGXQ.WeiTuoDataList, so the new order is first in that list before the
                    // GuaDan update below.
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                        {
                            TradeDataManager.StockSGXQ.WeiTuoDataList.Insert(0, tempWeiTuoInfo);
                        }
                    }));
                    updateGuaDanDataByWeituoInfoStockSGXQ(tempWeiTuoInfo, "insert");
                }
                // The sound setting is read on the calling thread, before the UI-thread delegate
                // is queued.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }
                // Opening the order search is queued without waiting, so this method can return
                // before the search window opens.
                main.BeginInvoke(new Action(() =>
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception exp)
            {
                // A failure anywhere above is only logged, leaving partial updates in place.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Handles the same response for any exchange that has an entry in
        /// TradeDataManager.Instance. The TradeDataInfo chosen by obj.exchangeCode supplies both
        /// the contract dictionary and the order list, so nothing here is tied to one market.
        /// </summary>
        public void doReceivedResponseInfoOrderStock(NetInfo obj) 
        {
            try
            {
                OrderResponseInfo rspinfo = new OrderResponseInfo();
                rspinfo.MyReadString(obj.infoT);
                // tradeDataInfo is captured here and used again inside the UI-thread delegate, so
                // a new order goes into the list of the exchange named in the message.
                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[obj.exchangeCode];
                // The contract for rspinfo.code is looked up in that exchange's ContractDataDic,
                // not through a market-specific getter.
                CommonClassLib.ContractStockHK contractInfo = GlobalFunctions.GetContractInfo(tradeDataInfo.ContractDataDic, rspinfo.code);
                int priceDotLength = 0;
                priceDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                //判断是否已经存在同一个交易所与SystemNo的单子，如果存在代表来自八阿哥自身的单子，需要做修改
                //如果单子不存在，需要以服务器推送来的单子新增一条委托
                WeiTuoInfo tempWeiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (tempWeiTuoInfo != null)
                {
                    //单子已存在，更新部分字段
                    tempWeiTuoInfo.isForcePingCang = false;
                    // As in the other handlers, the server's system code replaces systemNo before
                    // the systemNo key is rebuilt.
                    tempWeiTuoInfo.systemNo = obj.systemCode;
                    //报单
                    tempWeiTuoInfo.tradeType = getTradeTypeNameByCode(rspinfo.FIsRiskOrder);

                    tempWeiTuoInfo.date = rspinfo.orderDate;
                    tempWeiTuoInfo.time = rspinfo.orderTime;
                    tempWeiTuoInfo.userId = obj.todayCanUse;
                    tempWeiTuoInfo.xiadanUser = obj.todayCanUse;
                    if (!GlobalFunctions.isNull(rspinfo.orderNo))
                    {
                        tempWeiTuoInfo.orderNo = rspinfo.orderNo;
                    }
                    tempWeiTuoInfo.origOrderNo = rspinfo.origOrderNo;
                    //已存在的单子状态未显示部分完成、完全完成等状态，需为排队中-报单中、排队中-撤单中、下单服务器排队中、风控服务器排队中等的一种 
                    if (tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && tempWeiTuoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // Statuses outside the six tested above are mapped the same way as in the
                        // other handlers; a response with any other orderState gives
                        // TRADE_STATUS_YIPAIDUI.
                        if (rspinfo.orderState == "8")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (rspinfo.orderState == "9")
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            tempWeiTuoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        tempWeiTuoInfo.cellFontColor = getStatusColor(tempWeiTuoInfo.status);
                        tempWeiTuoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    // Re-indexing is idempotent: if the key is already present, nothing happens.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    // updateGuaDanDataByWeituoInfoStock is the generic counterpart of the KRX and
                    // SGXQ updates and receives "insert" here too.
                    updateGuaDanDataByWeituoInfoStock(tempWeiTuoInfo, "insert");
                }
                else
                {
                    //生成委托对象
                    tempWeiTuoInfo = generateWeituoInfoByOrderResponseInfoStockHK(obj, rspinfo, contractInfo, priceDotLength);
                    // isForcePingCang is cleared on new orders as well, so every order handled by
                    // this method ends with it false.
                    tempWeiTuoInfo.isForcePingCang = false;
                    //委托加入字典
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicSystemNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.systemNo, tempWeiTuoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempWeiTuoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempWeiTuoInfo.orderNo, tempWeiTuoInfo);
                    }
                    // localNo indexing is done only for orders created here; existing orders keep
                    // whatever localNo entry they already have.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(tempWeiTuoInfo.localNo))
                    {
                        //将委托加入字典，可以快速找到对应的委托对象，加速速度
                        GlobalValues.weituoDataDicLocal.TryAdd(tempWeiTuoInfo.localNo, tempWeiTuoInfo);
                    }
                    // The UI thread inserts at the front of the exchange's own list while holding
                    // its lock, and this thread waits until that is done.
                    main.Invoke(new Action(() =>
                    {
                        lock (tradeDataInfo.WeiTuoDataList)
                        {
                            tradeDataInfo.WeiTuoDataList.Insert(0, tempWeiTuoInfo);
                        }
                    }));
                    updateGuaDanDataByWeituoInfoStock(tempWeiTuoInfo, "insert");
                }
                // The notice sound is controlled by the same common_notice_ordered_flag setting
                // for every market.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }
                // The order search opens later on the UI thread, and only if the flag is "1" at
                // that time.
                main.BeginInvoke(new Action(() =>
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception exp)
            {
                // Exceptions are logged and swallowed, so callers get no signal that the response
                // was not fully applied.
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
        #region 通用
        /// <summary>
        /// Maps an error code to a message and stores it in orderInfo.responseInfo; it changes
        /// nothing else on the order. The code must equal a constant exactly under ordinary string
        /// equality, and a code matching no branch leaves responseInfo unchanged.
        /// </summary>
        public void updateResponseInfoByErrorCode(string errorCode, WeiTuoInfo orderInfo) 
        {
            try
            {
                // A null order, or a null or empty code, returns at once without touching
                // anything.
                if (orderInfo == null || string.IsNullOrEmpty(errorCode))
                {
                    return;
                }
                //取消订单失败
                if (errorCode == ErrorCode.ERR_SERVER_0001 || errorCode == ErrorCode.ERR_SERVER_0002 || errorCode == ErrorCode.ERR_SERVER_0003 || errorCode == ErrorCode.ERR_SERVER_0005 || errorCode == ErrorCode.ERR_SERVER_0006 || errorCode == ErrorCode.ERR_SERVER_0007)
                {
                    // Every server code in this group gets ERR_ORDER_0000_MSG, the same text that
                    // ERR_ORDER_0000 itself yields further down.
                    if (orderInfo != null)
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                //改单失败
                else if (errorCode == ErrorCode.ERR_SERVER_0009 || errorCode == ErrorCode.ERR_SERVER_0010 || errorCode == ErrorCode.ERR_SERVER_0011 || errorCode == ErrorCode.ERR_SERVER_0012 || errorCode == ErrorCode.ERR_SERVER_0013 || errorCode == ErrorCode.ERR_SERVER_0014 || errorCode == ErrorCode.ERR_SERVER_0015 || errorCode == ErrorCode.ERR_SERVER_0016 || errorCode == ErrorCode.ERR_SERVER_0017 || errorCode == ErrorCode.ERR_SERVER_0018 || errorCode == ErrorCode.ERR_SERVER_0021)
                {
                    // This group also falls back to ERR_ORDER_0000_MSG, so on screen these
                    // failures read the same as the previous group.
                    if (orderInfo != null)
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0000)
                {
                    // From here on each code has its own message constant with the same name plus
                    // _MSG; for example, ERR_ORDER_0016 yields ERR_ORDER_0016_MSG. The first
                    // matching branch wins.
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0014) // 您没有交易权限
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0016) // 保证金不足
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
                }
                else if (errorCode == ErrorCode.ERR_LOGIN_0004) // 该合约已经结算不可交易
                {
                    // ERR_LOGIN_0004 is the only login-group code checked in this chain.
                    orderInfo.responseInfo = ErrorCode.ERR_LOGIN_0004_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0001)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0002)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0002_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0003)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0003_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0004)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0004_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0005)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0005_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0006)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0006_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0007)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0007_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0008)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0008_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0009)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0009_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0010)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0010_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0011)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0011_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0012)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0012_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0013)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0013_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0015)
                {
                    // Codes are tested in this order one by one; nothing is shared between the
                    // branches except the field they write.
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0019)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0019_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0020)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0020_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0021)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0021_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0022)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0022_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0023)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0023_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0024)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0024_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0025)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0025_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0026)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0026_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0027)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0027_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0028)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0028_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0029)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0029_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0032)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0033)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0033_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0035)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0035_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0036)
                {
                    orderInfo.responseInfo = ErrorCode.ERR_ORDER_0036_MSG;
                }
                else if (errorCode == ErrorCode.ERR_ORDER_0037)   // 您的账户总资金不足，无法报单
                {
                    // ERR_ORDER_0037 is the only code whose text depends on the order itself.
                    // ERR_ORDER_0037_MSG is the default, and a text from getTxtByKey may replace
                    // it.
                    string errRtfStr = ErrorCode.ERR_ORDER_0037_MSG;
                    // priceType is tested before buySale. A buy order with priceType "2" therefore
                    // gets Msg_Content_100485, not Msg_Content_100484.
                    if (orderInfo.priceType == "2")
                    {
                        errRtfStr = GlobalFunctions.getTxtByKey("Msg_Content_100485");
                    }
                    else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        errRtfStr = GlobalFunctions.getTxtByKey("Msg_Content_100484");
                    }
                    else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        errRtfStr = GlobalFunctions.getTxtByKey("Msg_Content_100483");
                    }
                    // An order whose priceType is not "2" and whose buySale matches neither
                    // constant keeps ERR_ORDER_0037_MSG.
                    orderInfo.responseInfo = errRtfStr;
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, so the caller cannot tell whether
                // responseInfo was written.
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
    }
}
