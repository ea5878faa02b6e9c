/*
 * Handles the order side of two-legged futures strategies. It builds and sends the closing order
 * for a filled active leg, chases an unfilled passive leg by repricing it or by cancelling and
 * re-placing it, and works out the parent strategy order's status from the states of its child
 * orders. Prices start from the best opposite quote and move a configured number of minimum ticks
 * through the book. Domestic contracts go through the CN futures calls, while other contracts are
 * serialized into NetInfo packets and sent with sendData. Every public method catches and logs its
 * own exceptions, so a failure stops that method at the failing step.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace IxviVel
{
    #region 网络连接
    #region 客户端网络连接
    /// <summary>
    /// Connection object that holds the strategy order logic. Its methods use client and sendData
    /// from the connection, the main form for UI work, and the shared GlobalValues dictionaries and
    /// definitions.
    /// </summary>
    public class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Main form. PingCangZhuDong calls Invoke on it to update the order grid and stop auto
        /// closing on the UI thread, so it must be set before any active leg is closed.
        /// </summary>
        public FormMain main = null;
        /// <summary>
        /// Strategy logic entries that updateStrategyOrderStatusReal searches for an open message
        /// window over a child order. If this list is null, that search throws inside the try, and
        /// the status update is lost and only logged.
        /// </summary>
        public List<StrategyWeiTuoLogic> strategyWeituoLogicList = null;


        /// <summary>
        /// Closes the position opened by the active leg of a strategy order. It sends an
        /// opposite-side limit order sized from the unfilled passive quantity and the strategy's
        /// leg ratio, priced a few ticks through the book. Sending runs on background tasks; the
        /// caller gets control back once the grid update has been posted.
        /// </summary>
        public void PingCangZhuDong(WeiTuoInfo weituo)
        {
            try
            {
                
                // Runs only when the order knows both its active-leg order and its parent strategy
                // order; any other order is ignored without logging.
                if (weituo.zhudongWeituoInfo != null && weituo.strategyWeituoInfo != null)
                {
                    var tradeWeituo = weituo.zhudongWeituoInfo;
                    // tradeInfo is the live quote of the active leg's contract and gives the
                    // prices. modelInfo is the strategy contract and gives the leg quantities. A
                    // null modelInfo throws later, and the exception is only logged.
                    var tradeInfo = GlobalFunctions.getStockInfoFutures(tradeWeituo.code);
                    var modelInfo = GlobalFunctions.getStockInfoFutures(weituo.strategyWeituoInfo.code);
                    var weituoPingcang = new WeiTuoInfo();
                    weituoPingcang.ZhuDongPingCangFlag = true;
                    weituoPingcang.strategyWeituoInfo = weituo.strategyWeituoInfo;
                    if (tradeInfo != null)
                    {
                        weituoPingcang.name = tradeInfo.name;
                        weituoPingcang.currencyNo = tradeInfo.currencyNo;
                        weituoPingcang.currencyName = tradeInfo.currencyName;
                        weituoPingcang.jiaoyisuo_code = tradeInfo.jiaoyisuo;
                    }
                    weituoPingcang.code = tradeWeituo.code;
                    // Links the close to the leg it closes: the active order's strategy id, its
                    // order number and a trailing "0", joined with semicolons.
                    weituoPingcang.strategyId = tradeWeituo.strategyId + ";" + tradeWeituo.orderNo + ";0";
                    // Domestic and foreign orders draw local numbers from separate counters.
                    if (GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code))
                    {
                        weituoPingcang.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();

                    }
                    else
                    {
                        weituoPingcang.localNo = GlobalFunctions.getNextLocalNumberFutures();
                    }
                    // The close starts in the requested state. It keeps this state unless a login
                    // or connection check below marks it failed.
                    weituoPingcang.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                    // The close is always the opposite side of the active leg: a bought leg is
                    // closed by selling, and any other value is closed by buying.
                    if (tradeWeituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        weituoPingcang.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        weituoPingcang.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    // The MODAL_ZHUDONG entry supplies the numerator of the ratio and the
                    // MODAL_BEIDONG entry the denominator. If either entry is missing, or the
                    // MODAL_BEIDONG quantity is zero, the next line throws and the close is
                    // abandoned with a logged exception.
                    var modelBuyInfo = modelInfo.strategyInfo.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_ZHUDONG);
                    var modelSaleInfo = modelInfo.strategyInfo.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_BEIDONG);
                    // Unfilled passive quantity scaled by the leg ratio. For example, tradeNumber
                    // 10 and okNumber 4 leave 6; with active quantity 1 and passive quantity 2
                    // this gives 6 * 1 / 2 = 3.
                    var needPingcangNum1 = (GlobalFunctions.PaseDecimal(weituo.tradeNumber) - GlobalFunctions.PaseDecimal(weituo.okNumber)) * GlobalFunctions.PaseDecimal(modelBuyInfo.quantity.ToString()) / GlobalFunctions.PaseDecimal(modelSaleInfo.quantity.ToString());
                    // Rounded to a whole lot with ChinaRound before the int cast, so 2.5 lots
                    // would not simply be truncated by the cast.
                    weituoPingcang.tradeNumber = ((int)GlobalFunctions.ChinaRound(needPingcangNum1, 0)).ToString();

                    // A zero-lot close, or one larger than what the active leg has filled, is not
                    // sent. The parent strategy data is refreshed from this passive order instead.
                    if (GlobalFunctions.PaseInt(weituoPingcang.tradeNumber) == 0 || GlobalFunctions.PaseInt(weituoPingcang.tradeNumber) > weituo.strategyWeituoInfo.zhudongFilledNum)
                    {
                        updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                        return;
                    }
                    else
                    {
                        // The close goes out as a limit order valid for today, with fill type "1"
                        // and nothing filled yet.
                        weituoPingcang.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                        weituoPingcang.priceType = GlobalFunctions.getOrderTypeByName(weituoPingcang.orderType);
                        weituoPingcang.fillType = "1";
                        weituoPingcang.validDate = GlobalConstants.VALIDATE_TODAY;
                        weituoPingcang.okNumber = "0";
                        var zhidingDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.code == GlobalConstants.MODAL_ZHIDING);
                        // Default of 5 ticks. It is used when there is no MODAL_ZHIDING definition
                        // or no MODAL_PINGZHIDONGBUSQING entry in it.
                        var manualBeyondNum1 = 5;
                        if (zhidingDefine != null)
                        {

                            var busqing = zhidingDefine.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_PINGZHIDONGBUSQING);
                            if (busqing != null)
                            {
                                // A close started by the auto-close timer uses the timer tick
                                // count. Any other close uses the manual close tick count from the
                                // same definition.
                                if (weituo.isPingZhuDongAutoTimer)
                                {
                                    manualBeyondNum1 = GlobalFunctions.PaseInt(busqing.TimerPingCangBeyondNum);
                                }
                                else
                                {
                                    manualBeyondNum1 = GlobalFunctions.PaseInt(zhidingDefine.manualPingZhuDongBeyondNum);
                                }
                            }
                        }
                        var tradePrice1 = "0";
                        // The price crosses the spread by the tick count: a buy close pays the ask
                        // plus ticks and a sell close takes the bid minus ticks. For example, ask
                        // 100.0, tick 0.5 and 5 ticks give 100.0 + 0.5 * 5 = 102.5.
                        if (weituoPingcang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            tradePrice1 = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(tradeInfo.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tradeInfo)) * manualBeyondNum1).ToString();
                        }
                        else
                        {
                            tradePrice1 = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(tradeInfo.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tradeInfo)) * manualBeyondNum1).ToString();
                        }

                        // For domestic contracts the tick-offset price is replaced by the limit-up
                        // or limit-down price when one is known. This branch tests the side of the
                        // close, weituoPingcang.buySale.
                        if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                        {
                            if (weituoPingcang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                if (!GlobalFunctions.isNull(tradeInfo.maxAddPrice))
                                {
                                    tradePrice1 = GlobalFunctions.getMarketHideData(tradeInfo.maxAddPrice);
                                }
                            }
                            else
                            {
                                if (!GlobalFunctions.isNull(tradeInfo.minReducePrice))
                                {
                                    tradePrice1 = GlobalFunctions.getMarketHideData(tradeInfo.minReducePrice);
                                }
                            }

                        }
                        // Formats the price to the number of decimals that getMoneyDotLength
                        // returns for this contract.
                        weituoPingcang.tradePrice = GlobalFunctions.getFormatMoney(tradePrice1, GlobalFunctions.getMoneyDotLength(tradeInfo, 0)).ToString();
                        NetInfo net = null;
                        bool sendFlag = true;
                        // Domestic contracts, when InnerTradeFlag is off, are routed to the
                        // domestic account instead of the foreign connection. If no domestic user
                        // is logged in, the close is shown as failed and is not sent.
                        if (GlobalFunctions.isInnerFuturesContract(tradeInfo.jiaoyisuo) && !GlobalValues.InnerTradeFlag)
                        {
                            if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                            {
                                weituoPingcang.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                                weituoPingcang.responseInfo = "没有登录内盘不能交易";
                                sendFlag = false;
                            }

                            // Draws a fresh domestic local number, so the number assigned earlier
                            // for this order is replaced.
                            weituoPingcang.localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                            weituoPingcang.accountNo = GlobalValues.CurrentUserFuturesInner;
                            // Domestic closes carry an explicit close flag. SHFE orders use the
                            // PINGJIN value instead of the plain close value.
                            weituoPingcang.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                            if (weituoPingcang.jiaoyisuo_code == "SHFE")
                            {
                                weituoPingcang.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                            }
                        }
                        else
                        {
                            // Without a live connection the close is only shown as failed. The
                            // packet is still built and the order registered, so it can be found
                            // by its local number.
                            if (!client.isConnected)
                            {
                                weituoPingcang.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                                weituoPingcang.responseInfo = "该用户当前不能交易";
                                sendFlag = false;
                            }
                            net = generateOrderInfoByWeituoInfo(weituoPingcang);
                            
                            // Registers the close by local number only if that number is not
                            // already present, so an existing entry is never overwritten.
                            if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoPingcang.localNo))
                            {
                                GlobalValues.weituoDataDicLocal.TryAdd(weituoPingcang.localNo, weituoPingcang);                                                            
                            }
                        }

                        // Runs on the UI thread. It switches off auto closing if that is on, so
                        // the timer does not start another close, and then shows the new close in
                        // the order grid.
                        main.Invoke(new Action(() =>
                        {
                            if (main.autoPingCangFlag)
                            {
                                main.tMenuStopAutoPingCang_Click(null, null);
                            }
                            main.dgWeiTuos.UpdateData(weituoPingcang, false, Visibility.Visible);
                        }));
                        // Only a close that passed the login and connection checks is sent. A
                        // failed one goes straight to the strategy data update below.
                        if (sendFlag)
                        {
                            // Marks the passive order as handled before sending.
                            // updateStrategyOrderStatusReal checks this flag before it gives a
                            // strategy a final status.
                            weituo.BeiDongDealedFlag = true;
                            Action zhidingAction2 = new Action(() =>
                            {
                                var result = 0;
                                // When the active leg has filled no more than PingCangFirstBeyond
                                // and the close is below PingCangFirstNumber lots, a first order
                                // is sent ahead of the limit close. For example, with
                                // PingCangFirstBeyond 2 and PingCangFirstNumber 3, a 1-lot fill
                                // closed by 1 lot takes this path.
                                if ((weituo.strategyWeituoInfo.zhudongFilledNum <= GlobalValues.PingCangFirstBeyond) && GlobalFunctions.PaseInt(weituoPingcang.tradeNumber) < GlobalValues.PingCangFirstNumber)
                                {
                                    // Keeps the limit-order fields so that the same object can be
                                    // reused for the limit close after the first order has been
                                    // sent.
                                    String tradeTypeFirst = weituoPingcang.tradeType;
                                    String tradePriceFirst = weituoPingcang.tradePrice;
                                    String localNoFirst = weituoPingcang.localNo;
                                    weituoPingcang.tradeType = "0";
                                    // The first order uses munitPrice and trade type "0" in place
                                    // of the tick-offset price.
                                    weituoPingcang.tradePrice = weituoPingcang.munitPrice;
                                    // For SHFE the first order stays a limit order under the same
                                    // local number, with fill type "0".
                                    if (weituoPingcang.jiaoyisuo_code == "SHFE")
                                    {                                        
                                        weituoPingcang.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                                        weituoPingcang.priceType = GlobalFunctions.getOrderTypeByName(weituoPingcang.orderType);
                                        weituoPingcang.fillType = "0";
                                        net = generateOrderInfoByWeituoInfo(weituoPingcang);
                                    }
                                    else
                                    {
                                        // For other exchanges the first order is a market order
                                        // under a new foreign local number, with VALIDATE_MACHING
                                        // validity.
                                        weituoPingcang.localNo = GlobalFunctions.getNextLocalNumberFutures();
                                        weituoPingcang.orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                                        weituoPingcang.priceType = GlobalFunctions.getOrderTypeByName(weituoPingcang.orderType);
                                        weituoPingcang.fillType = "1";
                                        weituoPingcang.validDate = GlobalConstants.VALIDATE_MACHING;
                                        net = generateOrderInfoByWeituoInfo(weituoPingcang);
                                    }

                                    // Only the result of the first order is checked below. When
                                    // the first order is not sent, result stays 0, so the limit
                                    // close always goes ahead.
                                    result = sendData(net, true, true);
                                    // Restores the saved type, price and local number and resets
                                    // the order to a today limit with fill type "1", so that the
                                    // limit close below is built from the original fields.
                                    weituoPingcang.tradeType = tradeTypeFirst;
                                    weituoPingcang.tradePrice = tradePriceFirst;
                                    weituoPingcang.localNo = localNoFirst;
                                    weituoPingcang.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                                    weituoPingcang.priceType = GlobalFunctions.getOrderTypeByName(weituoPingcang.orderType);
                                    weituoPingcang.fillType = "1";
                                    weituoPingcang.validDate = GlobalConstants.VALIDATE_TODAY;

                                    
                                }
                                // A result of -99 from sendData is treated as the request-limit
                                // case. In that case the limit close is dropped and only a log
                                // entry is written.
                                if (result != -99)
                                {

                                    // The limit close itself is sent from a further background
                                    // task, so the first order and the limit close do not share
                                    // the same task.
                                    System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                                    {
                                        // Foreign contracts are sent as a freshly built NetInfo
                                        // packet. Domestic contracts go through doOrderFuturesCN.
                                        if (!GlobalFunctions.isInnerFuturesContract(weituoPingcang.jiaoyisuo_code))
                                        {

                                            // The packet is rebuilt here because the first-order
                                            // branch may have replaced net and changed the order's
                                            // fields in the meantime.
                                            net = generateOrderInfoByWeituoInfo(weituoPingcang);
                                            if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoPingcang.localNo))
                                            {
                                                GlobalValues.weituoDataDicLocal.TryAdd(weituoPingcang.localNo, weituoPingcang);                                               
                                            }
                                            sendData(net, true, true);
                                            GlobalFunctions.logOperation("主动平仓触发：code=" + weituoPingcang.code + ";orderPrice=" + weituoPingcang.tradePrice + ";orderNum=" + weituoPingcang.tradeNumber + ";localNo=" + weituoPingcang.localNo + ";buysale=" + weituoPingcang.buySale+";currPrice="+ tradeInfo.currPrice + ";buyPrice="+ tradeInfo.buyPrice + ";salePrice=" + tradeInfo.salePrice);
                                        }
                                        else
                                        {
                                            GlobalFunctions.logOperation("主动平仓触发：code=" + weituoPingcang.code + ";orderPrice=" + weituoPingcang.tradePrice + ";orderNum=" + weituoPingcang.tradeNumber + ";localNo=" + weituoPingcang.localNo + ";buysale=" + weituoPingcang.buySale + ";currPrice=" + tradeInfo.currPrice + ";buyPrice=" + tradeInfo.buyPrice + ";salePrice=" + tradeInfo.salePrice);
                                            if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoPingcang.localNo))
                                            {
                                                GlobalValues.weituoDataDicLocal.TryAdd(weituoPingcang.localNo, weituoPingcang);
                                            }                                            
                                            // Registers the domestic close by local number before
                                            // placing it through the domestic trading path.
                                            doOrderFuturesCN(weituoPingcang);

                                        }
                                    });
                                    task.Start();

                                }
                                else
                                {
                                    GlobalFunctions.logOperation("请求次数超过限制 business request limit，" + weituoPingcang.tradePrice);

                                }
                            });
                            System.Threading.Tasks.Task zhidingTask2 = new System.Threading.Tasks.Task(zhidingAction2);
                            zhidingTask2.Start();
                            // This entry is logged right after the task is queued. It does not
                            // wait for the order to be sent.
                            GlobalFunctions.logOperation("主动平仓触发：code=" + weituoPingcang.code + ";orderPrice=" + weituoPingcang.tradePrice + ";orderNum=" + weituoPingcang.tradeNumber + ";localNo=" + weituoPingcang.localNo + ";buysale=" + weituoPingcang.buySale + ";currPrice=" + tradeInfo.currPrice + ";buyPrice=" + tradeInfo.buyPrice + ";salePrice=" + tradeInfo.salePrice);
                        }
                        else
                        {
                            // Records the close that failed its checks against the parent
                            // strategy, instead of the passive order that triggered it.
                            updateStrategyOrderDataByDetailWeiTuoInfo(weituoPingcang);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing strategy entry or a division by zero, ends
                // the close attempt with only a log entry.
                GlobalFunctions.logException(ex);
            }
        }

        

        /// <summary>
        /// Decides the status of a parent strategy order from its child orders. It acts only while
        /// the parent is untriggered, triggered or partly filled. It either sets a final status or
        /// sets triggerZhuDongFlag, which asks for the active leg to be placed again.
        /// </summary>
        public void updateStrategyOrderStatusReal(WeiTuoInfo weituo)
        {
            try
            {
                // Only orders whose local number carries the strategy prefix are handled. A null
                // localNo throws here and is only logged.
                if (weituo == null || !weituo.localNo.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    return;
                }
                if (weituo.status == GlobalConstants.TRADE_STATUS_WEICHUFA || weituo.status == GlobalConstants.TRADE_STATUS_YICHUFA || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    #region 检查并修改策略计算的原始单子

                    // While a child order has an open message window in its strategy logic and has
                    // not been handled yet, the status is left as it is, so the prompt is answered
                    // first.
                    if (weituo.WeiTuoDataList != null && weituo.WeiTuoDataList.Count > 0)
                    {
                        for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                        {
                            var msgwin = strategyWeituoLogicList.FirstOrDefault(p => p.strategyOrder == weituo.WeiTuoDataList[i] && p.msgWin != null);
                            if (msgwin != null && msgwin.msgWin != null && !weituo.WeiTuoDataList[i].BeiDongDealedFlag)
                            {
                                return;
                            }
                        }
                    }

                    #endregion
                    // Branch for when the active leg has filled nothing yet. Here only the passive
                    // children decide the outcome. A null child list throws inside the try.
                    if (weituo.zhudongFilledNum == 0)
                    {
                        if (weituo.WeiTuoDataList.Count == 1)
                        {
                            // With one child: a rejected order or one short of funds ends the
                            // strategy; a cancelled one ends it only if the user cancelled it by
                            // hand, otherwise the active leg is triggered; the YICHEYUDAN status
                            // ends it with the QUETUIZHONGZHI status.
                            if (weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                            }
                            else if (weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {
                                if (weituo.manualCancelFlag)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else
                                {
                                    weituo.triggerZhuDongFlag = true;

                                }
                            }
                            else if (weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                            }
                        }
                        else
                        {
                            // With several children, or none, the strategy counts as cancelled
                            // only if every child is cancelled, rejected or short of funds. An
                            // empty list also counts as all cancelled.
                            bool allcanceled = true;
                            for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                            {
                                if (weituo.WeiTuoDataList[i].status != GlobalConstants.TRADE_STATUS_YICHEDAN && weituo.WeiTuoDataList[i].status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && weituo.WeiTuoDataList[i].status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                                {
                                    allcanceled = false;
                                    break;
                                }
                            }
                            if (allcanceled)
                            {
                                if (weituo.manualCancelFlag)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else
                                {
                                    weituo.triggerZhuDongFlag = true;

                                }
                            }
                        }
                    }
                    else
                    {
                        // Branch for when the active leg has filled. allZhuDong stays true only if
                        // no child is still queued, partly filled or requested.
                        // haveBeiDongCanceled records a rejected or underfunded child that has no
                        // active-leg order attached.
                        bool allZhuDong = true;
                        bool haveBeiDongCanceled = false;
                        for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                        {
                            if (weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_BUFEN || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                allZhuDong = false;
                            }
                            else if (weituo.WeiTuoDataList[i].zhudongWeituoInfo == null && (weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS))
                            {
                                haveBeiDongCanceled = true;
                            }
                        }
                        // Nothing is decided while any child is still working in the market.
                        if (allZhuDong)
                        {
                            bool isFirst = false;
                            var prepareInfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                            if (prepareInfo != null)
                            {
                                var modelDefine = prepareInfo.strategyInfo;
                                if (modelDefine != null && modelDefine.selfList != null && modelDefine.selfList.Count > 0)
                                {
                                    // Only the first selfList entry supplies the lot ratio. A zero
                                    // quantity throws on the division below, and the update is
                                    // only logged.
                                    var modelbuy = modelDefine.selfList[0];
                                    if (modelbuy != null)
                                    {
                                        // Open active quantity in ratio units. For example, 6
                                        // filled minus 0 closed, with quantity 2, gives 3; if
                                        // okNumber is "3", isFirst is true.
                                        var buynum = (decimal)(weituo.zhudongFilledNum - weituo.zhudongPingcangFilledNum) / modelbuy.quantity;
                                        var doubelNumber = (int)GlobalFunctions.ChinaRound(buynum, 0);
                                        if (GlobalFunctions.PaseInt(weituo.okNumber) == doubelNumber && weituo.zhudongFilledNum > 0)
                                        {
                                            isFirst = true;
                                        }
                                    }
                                }
                            }
                            if (isFirst)
                            {
                                // tradeNumber and okNumber are compared as strings, so a fully
                                // filled parent is recognised only when the two texts match
                                // exactly.
                                if (weituo.tradeNumber == weituo.okNumber)
                                {
                                    bool allCanceled = true;
                                    for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                                    {
                                        // The parent is complete only if every child with an
                                        // active-leg order has been chased by order or by price,
                                        // or has filled completely. Any other such child gives the
                                        // QUETUIZHONGZHI status.
                                        if (weituo.WeiTuoDataList[i].zhudongWeituoInfo != null && !weituo.WeiTuoDataList[i].isZhuiDanOrdered && !weituo.WeiTuoDataList[i].isZhuiJiaOrdered && weituo.WeiTuoDataList[i].status != GlobalConstants.TRADE_STATUS_WANQUAN)
                                        {
                                            allCanceled = false;
                                            break;
                                        }

                                    }
                                    if (allCanceled)
                                    {
                                        weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                                    }
                                    else
                                    {
                                        weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                                    }

                                }
                                else if (weituo.zhudongPingcangFilledNum > 0)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else
                                {
                                    if (weituo.manualCancelFlag)
                                    {
                                        weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                    }
                                    else
                                    {
                                        if (haveBeiDongCanceled)
                                        {
                                            weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                        }
                                        else
                                        {
                                            weituo.triggerZhuDongFlag = true;

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The open active quantity does not match the filled count. A
                                // manual cancel or a failed passive child ends the strategy;
                                // otherwise it gets the QUETUIZHONGZHI status.
                                if (weituo.manualCancelFlag)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else if (haveBeiDongCanceled)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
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
        /// <summary>
        /// Entry point for status updates. It repeats the strategy prefix check and then delegates
        /// all the work to updateStrategyOrderStatusReal.
        /// </summary>
        public void updateStrategyOrderStatus(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null || !weituo.localNo.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    return;
                }
                if (weituo != null)
                {
                    updateStrategyOrderStatusReal(weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chases an unfilled passive order once. Foreign orders are repriced in place, and
        /// domestic orders are cancelled through doCancelOrderFuturesCN. Both flags are set before
        /// pricing, so a second call returns at once, even if this call fails after that point.
        /// </summary>
        public void BeiDongZhuiDan(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo.BeiDongDealedFlag)
                {
                    return;
                }
                var backStockInfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                weituo.isZhuiDan = true;
                weituo.BeiDongDealedFlag = true;
                decimal kindPrice1 = 0;
                var zhidingDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.code == GlobalConstants.MODAL_ZHIDING);
                // Default of 5 ticks when there is no MODAL_ZHIDINGTINGSUN entry. Otherwise a
                // stop-loss chase, a timer chase and a manual chase each use their own tick count.
                var manualBeyondNum1 = 5;
                if (zhidingDefine != null)
                {
                    var fixedClose = zhidingDefine.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_ZHIDINGTINGSUN);
                    if (fixedClose != null)
                    {
                        if (weituo.isZhiSunZhuiDan)
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(fixedClose.ZhiSunOrderBeyondNum);
                        }
                        else if (weituo.isAutoTimerZhuiDan)
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(fixedClose.TimerOrderBeyondNum);
                        }
                        else
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(zhidingDefine.manualZhuiDanBeyondNum);
                        }

                    }
                }
                // Same crossing rule as the close: a buy pays the ask plus ticks and a sell takes
                // the bid minus ticks. A missing quote for the code throws and is only logged.
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(backStockInfo)) * manualBeyondNum1;
                }
                else
                {
                    kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(backStockInfo)) * manualBeyondNum1;
                }
                // Remaining unfilled quantity. It is only written to the log, because the modify
                // keeps the order's quantities.
                var kindNumber1 = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                if (!GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    modifyOrderByNewPrice(weituo, kindPrice1.ToString());
                }
                else
                {
                    doCancelOrderFuturesCN(weituo);

                }
                GlobalFunctions.logOperation("被动追单触发：code=" + weituo.code + ";orderPrice=" + kindPrice1 + ";orderNum=" + kindNumber1 + ";localNo=" + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" + backStockInfo.currPrice + ";buyPrice=" + backStockInfo.buyPrice + ";salePrice=" + backStockInfo.salePrice);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        /// <summary>
        /// Builds a modify request that keeps the order's account, side, quantities and trigger
        /// price and only changes the price. It is wrapped in a MODIFY NetInfo packet keyed by the
        /// local and system order numbers.
        /// </summary>
        public void modifyOrderByNewPrice(WeiTuoInfo weituo, String modifyPrice)
        {
            try
            {
                ModifyInfo modify = new ModifyInfo();
                modify.accountNo = weituo.accountNo;
                modify.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                modify.code = weituo.code;
                modify.exchangeCode = weituo.jiaoyisuo_code;
                modify.filledNumber = weituo.okNumber;
                modify.FIsRiskOrder = GlobalFunctions.getTradeTypeCodeByName(weituo.tradeType);
                modify.modifyNumber = weituo.tradeNumber;
                modify.modifyPrice = modifyPrice;
                modify.modifyTriggerPrice = weituo.triggerPrice;
                modify.orderNo = weituo.orderNo;
                modify.orderNumber = weituo.tradeNumber;
                modify.orderPrice = weituo.tradePrice;
                modify.priceType = weituo.priceType;
                // The modify is sent with trade type "1", whatever the original trade type was.
                // The original type is still passed as FIsRiskOrder.
                modify.tradeType = "1";
                modify.triggerPrice = weituo.triggerPrice;
                modify.userId = weituo.userId;
                NetInfo netInfo = new NetInfo();
                netInfo.infoT = modify.MyToString();
                netInfo.code = CommandCode.MODIFY;
                netInfo.exchangeCode = weituo.jiaoyisuo_code;
                netInfo.localSystemCode = weituo.localNo;
                netInfo.systemCode = weituo.systemNo;
                netInfo.accountNo = weituo.accountNo;
                netInfo.todayCanUse = VelnoVik.FormTradeFutures.userType;
                // Domestic orders are not modified. The order is marked as not cancellable and a
                // cancel is sent instead, so the new price is not applied on this path.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    GlobalFunctions.logOperation("策略内盘主动腿改单先撤单：" + weituo.tradePrice + ";订单号=" + weituo.orderNo);
                    weituo.canCancelFlag = false;
                    doCancelOrderFuturesCN(weituo);
                }
                else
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
        /// Places the replacement for a cancelled passive order at a price that crosses the book.
        /// The replacement covers the quantity the cancelled order left unfilled and is placed
        /// through do_order_for_selfstrategy against the strategy's MODAL_BEIDONG entry.
        /// </summary>
        public void BeiDongZhuiDanInnerCanceledOrder(WeiTuoInfo weituo)
        {
            try
            {

                var backStockInfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                
                var zhidingDefine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.code == GlobalConstants.MODAL_ZHIDING);
                var manualBeyondNum1 = 5;
                if (zhidingDefine != null)
                {
                    
                    var fixedClose= zhidingDefine.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_ZHIDINGTINGSUN);
                    if (fixedClose!=null)
                    {
                        if (weituo.isZhiSunZhuiDan)
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(fixedClose.ZhiSunOrderBeyondNum);
                        }
                        else if (weituo.isAutoTimerZhuiDan)
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(fixedClose.TimerOrderBeyondNum);
                        }
                        else
                        {
                            manualBeyondNum1 = GlobalFunctions.PaseInt(zhidingDefine.manualZhuiDanBeyondNum);
                        }

                    }
                }
                decimal kindPrice1 = 0;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(backStockInfo)) * manualBeyondNum1;
                }
                else
                {
                    kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(backStockInfo)) * manualBeyondNum1;
                }
                var kindNumber1 = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                // After the tick-offset price is worked out, it is replaced by the limit-up price
                // for buys or the limit-down price for sells whenever that price is present. This
                // method does not check whether the contract is domestic.
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (!GlobalFunctions.isNull(backStockInfo.maxAddPrice))
                    {
                        kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.maxAddPrice));
                    }
                }
                else
                {
                    if (!GlobalFunctions.isNull(backStockInfo.minReducePrice))
                    {
                        kindPrice1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(backStockInfo.minReducePrice));
                    }
                }
                var modelStockInfo= GlobalFunctions.getStockInfoFutures(weituo.strategyWeituoInfo.code);
               
                var modelMoreOrderInfo = modelStockInfo.strategyInfo.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_BEIDONG);
                        
                // A two-leg strategy passes null as the related order; a three-leg strategy passes
                // this order. Any other leg count places nothing.
                if (modelStockInfo.strategyInfo.selfList.Count == 2)
                {
                    do_order_for_selfstrategy(modelStockInfo, modelStockInfo.strategyInfo, modelMoreOrderInfo, weituo.strategyWeituoInfo, kindPrice1, kindNumber1, weituo.zhudongWeituoInfo, false, false, true, null, "", "", 0);
                }
                else if (modelStockInfo.strategyInfo.selfList.Count == 3)
                {
                    do_order_for_selfstrategy(modelStockInfo, modelStockInfo.strategyInfo, modelMoreOrderInfo, weituo.strategyWeituoInfo, kindPrice1, kindNumber1, weituo.zhudongWeituoInfo, false, false, true, weituo, "", "", 0);
                }             
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
    #endregion
    #endregion
}
