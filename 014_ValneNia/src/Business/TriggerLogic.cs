/*
 * Runs a market-making strategy that quotes a single-stock future against its underlying stock.
 * Each registered MakerSet gets a resting buy and a resting sell future order, priced from the
 * stock's best bid and ask, and every future fill is hedged with an opposite stock order. A
 * background loop started by taskTrigger_Start drains the future status queue and the stock fill
 * queue, then walks needTriggerList: it pauses sets outside their run times, stops them at a
 * winter/summer time change, and calls triggerOneMakerSet when quotes changed and no hedge is
 * pending. Orders, modifies and cancels are not sent here but raised through InfoHandler, after
 * each record has been cached and put into the UI lists through main.Invoke. Per-set flags
 * (hasMarketChanged, hasOrderStatusChanged, hasDataException) and the recorded future holdings are
 * the shared state that decides when a set may requote.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValneNia.Business
{
    /// <summary>
    /// 做市商下单触发类
    /// 2020-7-9 增加期货成交数据变动则及时按新的成交数据触发
    /// </summary>
    public class TriggerLogic
    {
        /// <summary>
        /// 保存要触发的做市商设置。集合的操作全部使用列表锁定操作。另外注意如果有多个支持类有可能多线程操作集合和对象
        /// </summary>
        public List<MakerSet> needTriggerList = new List<MakerSet>();
        /// <summary>
        /// 标志做市商策略驱动线程是否继续执行
        /// </summary>
        public bool triggerFlag = true;
        /// <summary>
        /// 触发间隔时间，毫秒为单位
        /// </summary>
        public int triggerStep = 100;


        /// <summary>
        /// 主窗口的引用
        /// </summary>
        public FormMakerMain main;

        public TriggerLogic()
        {
            
        }
      
        /// <summary>
        /// 触发类中的事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        #region 私有方法
        /// <summary>
        /// Resolves and caches the three quote objects a MakerSet needs: mainStock, marketFuture
        /// and marketStock. Each is looked up only while it is still null, so after a first success
        /// the call is cheap enough to make on every trigger. A failed lookup returns false.
        /// Failures on either leg also set hasDataException, which keeps doTrigger from calling
        /// triggerOneMakerSet for this set until StartOneMarketSet clears the flag. Exceptions are
        /// logged and reported as false.
        /// </summary>
        private bool initMakerSetStockInfoObj(MakerSet makerset)
        {
            try
            {
                if (makerset == null)
                {
                    return false;
                }
                // A missing mainStock returns false without setting hasDataException, so a later
                // call tries the lookup again.
                if (makerset.mainStock == null)
                {
                    StockInfo stock = CommonFunction.GetStockInfo(makerset);
                    if (stock == null)
                    {
                        return false;
                    }
                    makerset.mainStock = stock;
                }
                if (makerset.marketFuture == null)
                {
                    if (makerset.FutureDetail == null)
                    {
                        GlobalFunctions.logOperation("个股期货设置对象为null！");
                        makerset.hasDataException = true;
                        return false;
                    }
                    // The market type used for the quote lookup follows the leg's TradeType:
                    // Futures maps to MarketType_FuturesOut and any other value to
                    // MarketType_StockHK. The starting value is always overwritten by one of the
                    // two branches below.
                    string marketType = GlobalConstants.MarketType_FuturesOut;
                    if (makerset.FutureDetail.TradeType == TradeType.Futures)
                    {
                        marketType = GlobalConstants.MarketType_FuturesOut;
                    }
                    else
                    {
                        marketType = GlobalConstants.MarketType_StockHK;
                    }
                    StockInfo stock = GlobalFunctions.getStockInfoByCodeAndMarketType(makerset.FutureDetail.code, marketType);
                    if (stock == null)
                    {
                        GlobalFunctions.logOperation("个股期货行情对象找不到！code=" + makerset.FutureDetail.code);
                        makerset.hasDataException = true;
                        return false;
                    }
                    makerset.marketFuture = stock;
                    if (makerset.mainStock != null)
                    {
                        // The main row is added to the future quote's marketMakerList only if no
                        // entry with the same code and exchange is already there, so repeated
                        // initialisation adds no duplicates. This step needs mainStock, which the
                        // block above resolves on the success path.
                        StockInfo registered = makerset.marketFuture.marketMakerList.FirstOrDefault(p => (p.code == makerset.mainStock.code && p.jiaoyisuo == makerset.mainStock.jiaoyisuo));
                        if (registered == null)
                        {
                            makerset.marketFuture.marketMakerList.Add(makerset.mainStock);
                        }
                    }
                }
                if (makerset.marketStock == null)
                {
                    if (makerset.StockDetail == null)
                    {
                        GlobalFunctions.logOperation("正股设置对象为null！");
                        makerset.hasDataException = true;
                        return false;
                    }
                    // Same market-type choice as for the future leg, applied to StockDetail. The
                    // default differs, but both branches reassign it anyway.
                    string marketType = GlobalConstants.MarketType_StockHK;
                    if (makerset.StockDetail.TradeType == TradeType.Futures)
                    {
                        marketType = GlobalConstants.MarketType_FuturesOut;
                    }
                    else
                    {
                        marketType = GlobalConstants.MarketType_StockHK;
                    }
                    StockInfo stock = GlobalFunctions.getStockInfoByCodeAndMarketType(makerset.StockDetail.code, marketType);
                    if (stock == null)
                    {
                        GlobalFunctions.logOperation("正股行情对象找不到！code=" + makerset.StockDetail.code);
                        makerset.hasDataException = true;
                        return false;
                    }
                    makerset.marketStock = stock;
                    if (makerset.mainStock != null)
                    {
                        // Mirrors the future leg: the main row is added to the stock quote's
                        // marketMakerList unless an entry with the same code and exchange is
                        // already there.
                        StockInfo registered = makerset.marketStock.marketMakerList.FirstOrDefault(p => (p.code == makerset.mainStock.code && p.jiaoyisuo == makerset.mainStock.jiaoyisuo));
                        if (registered == null)
                        {
                            makerset.marketStock.marketMakerList.Add(makerset.mainStock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overload for a quote row: it passes the row's MarketMaker to the MakerSet version. A
        /// null row returns false.
        /// </summary>
        private bool initMakerSetStockInfoObj(StockInfo marketMakerStock)
        {
            try
            {
                if (marketMakerStock == null)
                {
                    return false;
                }
                return initMakerSetStockInfoObj(marketMakerStock.MarketMaker);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 供主窗口调用的公有方法

        /// <summary>
        /// 加入要进行做市商策略的对象
        /// </summary>
        /// <param name="marketset"></param>
        /// <returns></returns>
        public bool StartOneMarketSet(MakerSet marketset)
        {
            // Validates a strategy and registers it for the trigger loop. The checks run in a
            // fixed order: quote objects resolvable, a non-zero stock holding, at least one
            // run-time window, and no pending winter/summer time change. Any failure returns false
            // before the set touches needTriggerList. No check for an existing entry with the same
            // KeyId is made here, so starting the same set twice adds it twice.
            try
            {
                if (marketset == null)
                {
                    GlobalFunctions.logOperation("要加入的做市商策略对象为null！");
                    return false;
                }
                //先初始化对应的对象
                if (!this.initMakerSetStockInfoObj(marketset))
                {
                    GlobalFunctions.logOperation("要加入的做市商策略中的行情对象取不到！期货合约=" + marketset.FutureDetail.code + ";股票合约=" + marketset.StockDetail.code);
                    return false;
                }
                // A zero holding blocks the start. The buy-future side is later capped by the
                // stock holding, so with no shares no buy quote could be sized. The holding found
                // here is kept in stockHoldInit.
                int stockHoldVol = GlobalFunctions.getHoldVolStock(marketset.marketStock);
                if (stockHoldVol == 0)
                {
                    GlobalFunctions.logOperation("要加入的做市商策略中的股票没有持仓！期货合约=" + marketset.FutureDetail.code + ";股票合约=" + marketset.StockDetail.code);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100790"));
                    return false;
                }
                marketset.stockHoldInit = stockHoldVol;
                if (marketset.RunTimeList == null || marketset.RunTimeList.Count == 0)
                {
                    GlobalFunctions.logOperation("要加入的做市商策略的交易时间段没有设置！期货合约=" + marketset.FutureDetail.code + ";股票合约=" + marketset.StockDetail.code);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100791"));
                    return false;
                }

                //check是否需要提示已进入夏令时/冬令时
                if (this.isWinnerSummerChanged(marketset))
                {
                    // Once the change date has been reached, the start is refused with a message
                    // naming the strategy. When called off the UI thread, the message box is
                    // marshalled to the form's thread.
                    string[] param = new string[] { marketset.Name };
                    if (this.main.InvokeRequired)
                    {
                        this.main.Invoke(new Action(() => { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100797", param)); }));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100797", param));
                    }
                    return false;
                }
                //这里其实记录的是初始化时的期货持仓量，根据这个和实时持仓量的变化量来配合股票的持仓量增加或者减少
                marketset.oldHoldVolBuyFuture = GlobalFunctions.getHoldVolFuture(marketset.marketFuture, GlobalConstants.TRADE_BUYSALE_BUY);
                marketset.oldHoldVolSaleFuture = GlobalFunctions.getHoldVolFuture(marketset.marketFuture, GlobalConstants.TRADE_BUYSALE_SALE);
                // The flag resets and the list add happen under the needTriggerList lock, matching
                // StopOneMarketSet. hasOrderStatusChanged and hasDataException are cleared so a
                // set stopped earlier with a pending hedge or a data error starts clean.
                // hasMarketChanged starts true, so the first pass inside trading time quotes at
                // once.
                lock (this.needTriggerList)
                {
                    marketset.IsRunning = true;
                    marketset.isInTradeTimeFlag = true;
                    marketset.hasMarketChanged = true;
                    marketset.hasOrderStatusChanged = false;
                    marketset.hasDataException = false;
                    this.needTriggerList.Add(marketset);
                    this.logOrder(marketset, null, MarketMakerActionType.Start, "");
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 委托成交后的操作，当是策略触发的委托时
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="filledNumber"></param>
        public void doAfterStockFilled(WeiTuoInfo weituo, int filledNumber)
        {
            // Handles a fill of a hedge stock order. It only considers market-maker orders (local
            // number with the market-maker prefix) whose strategyId has exactly two '~'-separated
            // parts; the second part is the KeyId used to find the MakerSet. Only a fully filled
            // status acts. It clears hasOrderStatusChanged, which reopens the quoting that
            // doAfterFutureFilled blocked, sets hasMarketChanged so the next pass requotes, and
            // marks the order so the stock queue handler skips it afterwards.
            try
            {
                if (weituo == null)
                {
                    return;
                }
                if (!weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    return;
                }
                if (string.IsNullOrEmpty(weituo.strategyId))
                {
                    return;
                }
                //因为strategyId格式为做市商端生成的data和keyid的组合，通过这个定位做市商策略对象
                string[] strategyIdAry = weituo.strategyId.Split('~');
                // Example: "abc~K1" splits into two parts and K1 is the key used. "K1" alone or
                // "a~b~c" returns without any effect.
                if (strategyIdAry.Length != 2)
                {
                    return;
                }
                string keyId = strategyIdAry[1];
                MakerSet marketset = CommonFunction.GetMaker(keyId);
                // Only a running set reacts. For a stopped set the order is left unmarked and its
                // flags are untouched.
                if (marketset != null && marketset.IsRunning)
                {
                    if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                    {
                        marketset.hasOrderStatusChanged = false;
                        marketset.hasMarketChanged = true;
                        weituo.isMarketMakerTriggered = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据期货成交数据的买卖方向和成交量更新相应的存储持仓量,与股票的oldHoldVol相似，都是：期货下单前的持仓量，保存下来为了与当前的持仓量比较，来调整自己
        /// 这里没有加锁，目前是在doAfterFutureFilled函数里调用的
        /// 之所以不使用做市商策略端的更新期货持仓量，是因为可能交易端的仓位与做市商端的有不一致的时候，用做市商端有风险
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="filledVol">成交数量</param>
        /// <param name="marketset"></param>
        private void updateOldHoldVolFuture(WeiTuoInfo weituo, int filledVol, MakerSet marketset)
        {
            // Applies one future fill to the recorded holdings as a net position: the fill first
            // offsets the opposite side, and only the remainder adds to its own side. Worked
            // example for a buy of 5: sale 0 and buy 3 gives buy 8; sale 7 gives sale 2; sale 3
            // with buy 0 gives buy 2 and sale 0. A sale fill mirrors this with the roles swapped.
            // Any other buySale value changes nothing. doTrigger compares these values with live
            // holdings before quoting.
            try
            {
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (marketset.oldHoldVolSaleFuture == 0)
                    {
                        marketset.oldHoldVolBuyFuture += filledVol;
                    }
                    else if (marketset.oldHoldVolSaleFuture >= filledVol)
                    {
                        marketset.oldHoldVolSaleFuture -= filledVol;
                    }
                    else
                    {
                        marketset.oldHoldVolBuyFuture = filledVol - marketset.oldHoldVolSaleFuture;
                        marketset.oldHoldVolSaleFuture = 0;
                    }
                }
                else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    if (marketset.oldHoldVolBuyFuture == 0)
                    {
                        marketset.oldHoldVolSaleFuture += filledVol;
                    }
                    else if (marketset.oldHoldVolBuyFuture >= filledVol)
                    {
                        marketset.oldHoldVolBuyFuture -= filledVol;
                    }
                    else
                    {
                        marketset.oldHoldVolSaleFuture = filledVol - marketset.oldHoldVolBuyFuture;
                        marketset.oldHoldVolBuyFuture = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托成交后的操作，当是策略触发的委托成交数据时
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="filledNumber">个股期货的成交数</param>
        public void doAfterFutureFilled(WeiTuoInfo weituo, int filledNumber)
        {
            // Hedges the newly filled part of a market-maker future order. The same prefix and
            // strategyId checks as doAfterStockFilled locate the MakerSet, which must be running.
            // hasOrderStatusChanged is set first, so doTrigger stops requoting this set until the
            // hedge stock order is fully filled. filledNumber is the order's cumulative fill. Only
            // the increase over oldFilledNum is hedged, and the recorded future holdings move by
            // that same amount.
            try
            {
                if (weituo == null)
                {
                    return;
                }
                if (!weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    return;
                }
                if (string.IsNullOrEmpty(weituo.strategyId))
                {
                    return;
                }
                //因为strategyId格式为做市商端生成的data和keyid的组合，通过这个定位做市商策略对象
                string[] strategyIdAry = weituo.strategyId.Split('~');
                if (strategyIdAry.Length != 2)
                {
                    return;
                }
                string keyId = strategyIdAry[1];
                MakerSet marketset = CommonFunction.GetMaker(keyId);
                // Fills for a set that is not running are not hedged, and oldFilledNum is left
                // unchanged.
                if (marketset != null && marketset.IsRunning)
                {
                    //比如输入的是100， 传入的值是50，则本次触发实际只成交50，此时以后还有此期货成交，实时的filled还是会传入0到100，不能直接传入
                    marketset.hasOrderStatusChanged = true;
                    // Example: an order of 100 reports cumulative fills of 30 and then 100. With
                    // oldFilledNum at 0 and then 30, the offsets are 30 and 70, so the stock side
                    // is sent for 30 and then 70 future units, never twice for a cumulative
                    // amount.
                    int offsetFilledVol = filledNumber  - weituo.oldFilledNum;
                    // The hedge is placed before oldFilledNum is advanced. The offset is computed
                    // once and used for both the hedge and the holdings update.
                    this.placeOrderStockByFutureFilled(weituo.buySale, offsetFilledVol.ToString(), marketset, weituo);
                    //更新历史的成交数，每次成交，要减去历史的，才能得到最新的成交量
                    weituo.oldFilledNum = filledNumber;
                    //根据本次期货成交量做市商策略端更新期货的历史持仓量
                    this.updateOldHoldVolFuture(weituo, offsetFilledVol, marketset);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改单和撤单失败后要作出的处理，目前只处理期货
        /// </summary>
        /// <param name="weituo"></param>
        public void doOrderModifyCancelFail(WeiTuoInfo weituo)
        {
            // Reacts to a rejected modify or cancel of a market-maker order by ending the whole
            // strategy. The quote row's MakerStatus gets the abnormal-stop text, StopOneMarketSet
            // cancels the remaining resting future orders and removes the set, and a Fail entry is
            // logged. Unlike the fill handlers, this path does not require IsRunning.
            try
            {
                if (weituo == null)
                {
                    return;
                }
                if (!weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    return;
                }
                if (string.IsNullOrEmpty(weituo.strategyId))
                {
                    return;
                }
                //因为strategyId格式为做市商端生成的data和keyid的组合，通过这个定位做市商策略对象
                string[] strategyIdAry = weituo.strategyId.Split('~');
                if (strategyIdAry.Length != 2)
                {
                    return;
                }
                string keyId = strategyIdAry[1];
                MakerSet marketset = CommonFunction.GetMaker(keyId);
                if (marketset != null)
                {
                    StockInfo stock = CommonFunction.GetStockInfo(marketset);
                    if (stock != null)
                    {
                        stock.MakerStatus = "异常终止";
                    }
                    this.StopOneMarketSet(marketset);
                    this.logOrder(marketset, weituo, MarketMakerActionType.Fail, "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 停止做市商策略,isPause（策略是否是停止而不影响对象在列表中的引用，目前只有不在交易时间段暂停时才为true）
        /// </summary>
        /// <param name="marketset"></param>
        /// <param name="isPause"></param>
        public void StopOneMarketSet(MakerSet marketset, bool isPause = false)
        {
            // Cancels the set's resting future orders and then, unless isPause is true, clears the
            // running flags and removes the set from needTriggerList. The membership check
            // compares KeyId. A pause, which doTrigger uses outside trading hours, only cancels:
            // the set stays listed and resumes when its run time returns. A set not found in the
            // list is only logged.
            try
            {
                if (marketset == null)
                {
                    GlobalFunctions.logOperation("要停止的做市商策略对象为null！");
                    return;
                }
                MakerSet runningSet = this.needTriggerList.FirstOrDefault(p => p.KeyId == marketset.KeyId);
                if (runningSet != null)
                {
                    //撤掉原来还有的个股期货买卖挂单
                    for (int i = 0; i < marketset.orderedList.Count; i++)
                    {
                        WeiTuoInfo weituo = marketset.orderedList[i];
                        // Only orders whose code equals the future quote's code and that are still
                        // resting (queued or partly filled) are cancelled, each with a log entry.
                        // Orders still in requested status and finished orders are left as they
                        // are.
                        if (weituo.code == marketset.marketFuture.code)
                        {
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                cancelOrderByWeiTuoInfo(weituo, marketset, true);
                            }
                        }
                    }
                    // The flag clears and the removal share the list lock, as in
                    // StartOneMarketSet.
                    if (!isPause)
                    {
                        lock (this.needTriggerList)
                        {
                            marketset.IsRunning = false;
                            marketset.hasMarketChanged = false;
                            marketset.hasOrderStatusChanged = false;
                            this.needTriggerList.Remove(marketset);
                        }
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("要停止的做市商策略对象不在列表中！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加入要进行做市商策略的对象
        /// </summary>
        /// <param name="marketMakerStock"></param>
        /// <returns></returns>
        public bool StartOneMarketSet(StockInfo marketMakerStock)
        {
            // Overload for a quote row: a null row is rejected with a log entry, otherwise the
            // row's MarketMaker goes through the full start checks.
            try
            {
                if (marketMakerStock == null)
                {
                    GlobalFunctions.logOperation("要加入的做市商策略行情对象为null！");
                    return false;
                }
                return this.StartOneMarketSet(marketMakerStock.MarketMaker);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 停止做市商策略
        /// </summary>
        /// <param name="marketMakerStock"></param>
        public void StopOneMarketSet(StockInfo marketMakerStock)
        {
            // Overload for a quote row: it stops the attached MarketMaker with isPause false, so
            // the set is removed from the list.
            try
            {
                if (marketMakerStock == null)
                {
                    GlobalFunctions.logOperation("要停止的做市商策略行情对象为null！");
                    return;
                }
                this.StopOneMarketSet(marketMakerStock.MarketMaker);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 驱动逻辑，触发一方面是定时器，另一方面是加入时触发一次
        /// <summary>
        /// 驱动任务主类，循环的转
        /// </summary>
        public void taskTrigger_Start()
        {
            // triggerFlag is set before the task starts, so doTrigger's loop condition holds on
            // entry. The loop runs on a thread-pool task, not the UI thread, which is why UI work
            // elsewhere goes through main.Invoke. Each call starts another task.
            try
            {
                triggerFlag = true;
                Task t1 = new Task(() =>
                {
                    doTrigger();
                });
                t1.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 判断某做市商策略的运行时间段是否符合
        /// </summary>
        /// <param name="makerset"></param>
        /// <returns></returns>
        public bool isInTradeTime(MakerSet makerset)
        {
            // Returns true as soon as the current local time falls inside one of the RunTimeList
            // windows, as tested by BusinessFunction.IsInclude. A null set or a null or empty list
            // gives false. An entry without exactly two times ends the scan, so windows listed
            // after it are never checked: with windows A, malformed, B, only A can match.
            // Exceptions are logged and give false.
            bool retFlag = false;
            try
            {
                if (makerset == null)
                {
                    return retFlag;
                }
                if (makerset.RunTimeList == null || makerset.RunTimeList.Count == 0)
                {
                    return retFlag;
                }
                //根据用户输入，列表中值都是电脑时间，并且不能跨天
                //实时当前的时间
                DateTime dtNow = DateTime.Now;
                for (int i = 0; i < makerset.RunTimeList.Count; i++)
                {
                    DateTime[] times = makerset.RunTimeList[i];
                    if (times.Length != 2)
                    {
                        break;
                    }
                    if (BusinessFunction.IsInclude(dtNow, times))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return retFlag;
        }

        /// <summary>
        /// 判断做市商是否到了需要设置有必须提示的冬令时或者夏令时了
        /// </summary>
        /// <param name="makerset"></param>
        /// <returns></returns>
        public bool isWinnerSummerChanged(MakerSet makerset)
        {
            // Compares dates only. With NextChangeTime at 23:00 on some day, a call at 00:01 that
            // same day already returns true, and so does every later day until NextChangeTime is
            // moved. DateTime.MinValue means no change is scheduled.
            bool retFlag = false;
            try
            {
                //先判断NextChangeTime是不是为空的，为空就不处理了
                if (makerset == null || makerset.NextChangeTime == DateTime.MinValue)
                {
                    return retFlag;
                }
                //实时当前的时间
                DateTime dtNow = DateTime.Now;
                //只要判断进入夏令时和冬令时前一天做处理就可以了，比如起始时间为4月10号，则设置为交易时间为10号的数据
                if (dtNow.Date >= makerset.NextChangeTime.Date)
                {
                    retFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return retFlag;
        }

        /// <summary>
        /// 主触发函数，需要考虑性能
        /// </summary>
        public void doTrigger()
        {
            // Main loop on the trigger task. Each pass drains the future status queue before the
            // stock fill queue, so a fill's hedge flags are set before any requote in that pass.
            // It then walks the sets and sleeps triggerStep milliseconds. The loop ends only when
            // triggerFlag turns false. An exception skips the rest of the pass, including the
            // sleep, and the loop continues at once.
            while (triggerFlag)
            {
                try
                {   
                    this.do_ReceiveOrderStatusDataQueueFuture();
                    this.do_ReceiveHoldStatusDataQueueStock();
                    if (this.needTriggerList.Count > 0)
                    {
                        for (int i = this.needTriggerList.Count - 1; i >= 0; i--)//逆序循环，因为期间可能会删除集合中的项
                        {
                            MakerSet item = this.needTriggerList[i];
                            if (!this.isInTradeTime(item))
                            {
                                if (item.isInTradeTimeFlag == true)//如果为true说明量化任务正在运行，因此此时需要结束
                                {
                                    // On the first pass outside trading time the set is paused:
                                    // its resting future orders are cancelled but it stays listed.
                                    // Later passes skip it without further calls until
                                    // isInTradeTime is true again, which sets the flag back.
                                    item.isInTradeTimeFlag = false;
                                    this.StopOneMarketSet(item, true);
                                }
                                continue;
                            }
                            item.isInTradeTimeFlag = true;
                            //先检测是否到了做市商设置必须提示的夏令时或者冬令时转换时间，以提前一天不触发为准
                            if (this.isWinnerSummerChanged(item))
                            {
                                // The stop and the message run on a separate task so the loop is
                                // not held while the message box is open; main.Invoke blocks the
                                // calling thread until the UI work finishes.
                                Task t2 = new Task(() =>
                                {
                                    //中止做市商策略
                                    this.StopOneMarketSet(item);
                                    //要用异步支持，这样能使状态立刻改变
                                    string[] param = new string[] { item.Name };
                                    this.main.Invoke(new Action(() => { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100797", param)); }));

                                });
                                t2.Start();

                            }
                            else
                            {
                               
                                //期货的买买和卖卖的锁定比例关系是按照开始时的持仓量的，因此此处获取实时的期货持仓量，并与初始的持仓量比较（意味着只有期货有变动的时候才触发），并且行情数据变动时才进行触发
                                //备注：期货如果因为触发下单，有了变化，而股票还没有变，两边一致。股票比例是用户设定的，这里只判断期货是不是有了变化
                                int realHoldBuyVolFuture = GlobalFunctions.getHoldVolFuture(item.marketFuture, GlobalConstants.TRADE_BUYSALE_BUY);
                                int realHoldSaleVolFuture = GlobalFunctions.getHoldVolFuture(item.marketFuture, GlobalConstants.TRADE_BUYSALE_SALE);
                                // Equal values mean every future fill seen so far has been applied
                                // to the recorded holdings. If the position grid shows something
                                // else, quoting waits. Example: the record says buy 5 and the grid
                                // already shows buy 7, but the status push has not yet been
                                // processed; no requote happens until updateOldHoldVolFuture
                                // brings the record to 7.
                                if (item.oldHoldVolBuyFuture == realHoldBuyVolFuture && item.oldHoldVolSaleFuture == realHoldSaleVolFuture)
                                {
                                    if (item.hasMarketChanged && !item.hasOrderStatusChanged && !item.hasDataException)//具有数据变化和没有期货成交数据变化和没有异常
                                    {
                                        // hasMarketChanged is cleared before the call, so one
                                        // market change causes at most one requote.
                                        // triggerOneMakerSet runs synchronously on the loop
                                        // thread.
                                        item.hasMarketChanged = false;
                                        this.triggerOneMakerSet(item);
                                    }
                                }
                            }
                        }
                    }
                    // triggerStep, 100 ms unless changed, is the delay between passes, so a queued
                    // fill can wait up to about one step before it is handled.
                    Thread.Sleep(triggerStep);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// 处理正股成交推送是做市商触发的并且没有匹配到个股期货时，保存到一个正股数据队列中，用于在此循环中解析其中的匹配到个股期货的数据，进行交易触发
        /// </summary>
        public void do_ReceiveHoldStatusDataQueueStock()
        {
            try
            {
                // Drains the stock fill queue. Entries for market-maker stock orders that are
                // fully filled and not yet handled go to doAfterStockFilled. Entries whose order
                // is not yet fully filled are collected and put back after the drain, so they are
                // examined again on the next pass. Entries with no known order, no strategyId, a
                // non-market-maker local number, an already handled order, or no
                // FormMakerMain.Instance are dropped.
                if (!CommonValues.receiveHoldStatusDataQueueStock.IsEmpty)
                {
                    #region 做市商触发的正股委托，全部成交的进行处理，未全部成交的放回正股数据包队列
                    List<CommonClassLib.HoldResponseInfoStock> listOfNonMacrthedAndStockAllFilled = new List<HoldResponseInfoStock>();
                    while (!CommonValues.receiveHoldStatusDataQueueStock.IsEmpty)
                    {
                        CommonClassLib.HoldResponseInfoStock holdInfo = new CommonClassLib.HoldResponseInfoStock();
                        if (CommonValues.receiveHoldStatusDataQueueStock.TryDequeue(out holdInfo))
                        {
                            // The order is looked up by a key made of the exchange number, the
                            // separator constant and the exchange order number.
                            WeiTuoInfo weituoStock = GlobalFunctions.getWeituoInfoByOrderNo(holdInfo.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + holdInfo.orderNo);
                            if (weituoStock != null && !GlobalFunctions.isNull(weituoStock.strategyId) && weituoStock.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && FormMakerMain.Instance != null && weituoStock.isMarketMakerTriggered == false)
                            {
                                if (weituoStock.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                                {
                                    if (weituoStock.isMarketMakerTriggered == false)
                                    {
                                        // The call goes through FormMakerMain.Instance.trigger
                                        // rather than this instance.
                                        FormMakerMain.Instance.trigger.doAfterStockFilled(weituoStock, 0);
                                    }
                                }
                                else//非全部成交的，要考虑这些成交数据可能会有用。
                                {
                                    listOfNonMacrthedAndStockAllFilled.Add(holdInfo);
                                }
                            }
                        }
                    }

                    if (listOfNonMacrthedAndStockAllFilled.Count > 0)
                    {
                        for (int i = 0; i < listOfNonMacrthedAndStockAllFilled.Count; i++)
                        {
                            // Entries are put back only after the drain loop has ended; putting
                            // them back inside it would keep the while loop from ever seeing an
                            // empty queue. An entry is skipped if the queue already holds one with
                            // the same orderNo, which a push arriving during the drain could have
                            // added.
                            if (CommonValues.receiveHoldStatusDataQueueStock.FirstOrDefault(p => p.orderNo == listOfNonMacrthedAndStockAllFilled[i].orderNo) == null)
                            {
                                CommonValues.receiveHoldStatusDataQueueStock.Enqueue(listOfNonMacrthedAndStockAllFilled[i]);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 在做市商线程中处理对应的期货的成交数据
        /// </summary>
        public void do_ReceiveOrderStatusDataQueueFuture()
        {
            try
            {
                // Drains the future order-status queue on the trigger thread. A push counts only
                // if it belongs to a market-maker order, reports a positive fill, and that fill is
                // above the order's oldFilledNum. Repeated or stale pushes with the same or a
                // lower cumulative fill are discarded, which keeps a fill from being hedged twice.
                while (!CommonValues.receiveOrderStatusDataQueueFuture.IsEmpty)
                {
                    OrderStatusInfo data = new OrderStatusInfo();
                    if (CommonValues.receiveOrderStatusDataQueueFuture.TryDequeue(out data))
                    {
                        #region 成交数据确认为做市商下单的个股期货的成交数据，则按新增的成交量触发正股下单
                        // The order lookup uses the same exchange-number, separator and
                        // order-number key as the stock queue handler.
                        WeiTuoInfo weituoFuture = GlobalFunctions.getWeituoInfoByOrderNo(data.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + data.orderNo);
                        if (weituoFuture != null && weituoFuture.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && data.filledNumber > 0 && FormMakerMain.Instance != null)
                        {
                            //只处理成交数较上一次有增加的推送
                            if (data.filledNumber > weituoFuture.oldFilledNum)
                            {
                                this.doAfterFutureFilled(weituoFuture, data.filledNumber);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 单个做市商策略触发的内部逻辑
        /// </summary>
        /// <param name="info"></param>
        public void triggerOneMakerSet(MakerSet info)
        {
            // Computes this round's future quote from the stock's best bid and ask, then brings
            // the resting future orders into line with it. A resting order whose price or size
            // differs is modified, a new order is placed when none rests, and a side whose holding
            // limit leaves no room is cancelled. Zero prices, zero ratio settings and failed sends
            // set hasDataException, which stops further triggering. Zero book sizes and unusable
            // results only skip the round.
            try
            {
                #region 正式触发下单逻辑
                //先初始化对应的对象
                if (!this.initMakerSetStockInfoObj(info))
                {
                    return;
                }

                //获取股票当前的买一价和卖一价
                decimal stockBuyPrice = GlobalFunctions.PaseDecimal(info.marketStock.buyPrice);
                if (stockBuyPrice == 0)
                {
                    GlobalFunctions.logOperation("正股买价为空！code=" + info.StockDetail.code);
                    info.hasDataException = true;
                    return;
                }
                decimal stockSalePrice = GlobalFunctions.PaseDecimal(info.marketStock.salePrice);
                if (stockSalePrice == 0)
                {
                    GlobalFunctions.logOperation("正股卖价为空！code=" + info.StockDetail.code);
                    info.hasDataException = true;
                    return;
                }
                //股票的买一量和卖一量
                int stockBuyNumber = GlobalFunctions.PaseInt(info.marketStock.buyNumber);
                if (stockBuyNumber == 0)
                {
                    GlobalFunctions.logOperation("正股买量为0！code=" + info.StockDetail.code);
                    return;
                }
                int stockSaleNumber = GlobalFunctions.PaseInt(info.marketStock.saleNumber);
                if (stockSaleNumber == 0)
                {
                    GlobalFunctions.logOperation("正股卖量为0！code=" + info.StockDetail.code);
                    return;
                }
                //获取个股期货的最小变动单位
                decimal minPriceChangeFuture = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info.marketFuture));
                //下面开始计算要下单的期货挂单价格，要先把打点变成期货价格
                decimal orderPriceBuy = 0;
                //买一
                orderPriceBuy = (info.BuyPriceDifference + info.paramP2 * stockBuyPrice - info.paramC) / info.paramP1;
                orderPriceBuy = GlobalFunctions.AdjustOrderPrice(orderPriceBuy, minPriceChangeFuture, GlobalConstants.TRADE_BUYSALE_BUY, GlobalFunctions.getMoneyDotLength(info.marketFuture));
                decimal orderPriceSale = 0;
                //卖一
                orderPriceSale = (info.SellPriceDifference + info.paramP2 * stockSalePrice - info.paramC) / info.paramP1;
                orderPriceSale = GlobalFunctions.AdjustOrderPrice(orderPriceSale, minPriceChangeFuture, GlobalConstants.TRADE_BUYSALE_SALE, GlobalFunctions.getMoneyDotLength(info.marketFuture));
     
                // A crossed or touching quote is never sent. Continuing the example, a sell quote
                // of 20.7 against the buy quote of 19.5 passes this check.
                if (orderPriceBuy >= orderPriceSale)//首先这肯定不能下单
                {
                    GlobalFunctions.logOperation("计算出的买一价格大于等于卖一价格！公式=" + info.PriceFormula + ";买入价差=" + info.BuyPriceDifference + ";p2买价=" + stockBuyPrice + ";卖出价差=" + info.SellPriceDifference + ";p2卖价=" + stockSalePrice + ";orderPriceBuy=" + orderPriceBuy + ";orderPriceSale=" + orderPriceSale);
                    this.recordOldData(info);
                    return;
                }
                // The spread limit is MaxPriceDifference ticks. Example: 20.7 − 19.5 = 1.2, and
                // with MaxPriceDifference 10 and a tick of 0.1 the limit is 1.0, so the round is
                // skipped. With 20 ticks the limit is 2.0 and quoting continues.
                if (Math.Abs(orderPriceBuy - orderPriceSale) > info.MaxPriceDifference * minPriceChangeFuture)
                {
                    GlobalFunctions.logOperation("计算出的买一价格与卖一价格的差大于最大买卖价差，不下单！公式=" + info.PriceFormula + ";买入价差=" + info.BuyPriceDifference + ";p2买价=" + stockBuyPrice + ";卖出价差=" + info.SellPriceDifference + ";p2卖价=" + stockSalePrice + ";orderPriceBuy=" + orderPriceBuy + ";orderPriceSale=" + orderPriceSale + ";MaxPriceDifference=" + info.MaxPriceDifference + ";行情跳点=" + minPriceChangeFuture);
                    this.recordOldData(info);
                    return;
                }

                //根据比例计算下单量，下单量的计算要考虑期货的增加和股票的减少要一致
                //下单量计算开始
                if (info.StockDetail.quantity == 0)
                {
                    // Both ratio settings are divisors below. Either one at 0 disables the set
                    // here instead of dividing by zero.
                    GlobalFunctions.logOperation("正股下单比例为0！code=" + info.StockDetail.code);
                    info.hasDataException = true;
                    return;
                }
                if (info.FutureDetail.quantity == 0)
                {
                    GlobalFunctions.logOperation("个股期货下单比例为0！code=" + info.FutureDetail.code);
                    info.hasDataException = true;
                    return;
                }
                // Quote sizes turn the stock's best-level sizes into future units by the ratio
                // FutureDetail.quantity to StockDetail.quantity. Example with 1 future per 1000
                // shares: a bid size of 5000 gives a buy quote of 5 and an ask size of 3000 a sell
                // quote of 3, before any caps.
                decimal orderVolBuyFuture = stockBuyNumber * info.FutureDetail.quantity / info.StockDetail.quantity;
                decimal orderVolSaleFuture = stockSaleNumber * info.FutureDetail.quantity / info.StockDetail.quantity;
                //个股期货的买入数量不能大于正股持有量对应的量
                int stockHoldVol = GlobalFunctions.getHoldVolStock(info.marketStock);
                // Only the buy side is capped by the stock holding, because a filled future buy is
                // hedged by selling stock. Example: 2000 shares held allow at most 2 futures.
                decimal maxOrderBuyStockHold = stockHoldVol * info.FutureDetail.quantity / info.StockDetail.quantity;
                int holdBuyVolFutureByDataGrid = GlobalFunctions.getHoldVolFuture(info.marketFuture, GlobalConstants.TRADE_BUYSALE_BUY);
                int holdSaleVolFutureByDataGrid = GlobalFunctions.getHoldVolFuture(info.marketFuture, GlobalConstants.TRADE_BUYSALE_SALE);
                //个股期货实际可下单数
                decimal maxOrderBuyFuture = info.BuyUpperLimit - holdBuyVolFutureByDataGrid;
                decimal maxOrderSaleFuture = info.SellUpperLimit - holdSaleVolFutureByDataGrid;
                // Each side takes the smallest of its book size, its caps and
                // MaxOnceOrderQuantity, truncated to an integer. Continuing the example: min(5, 2,
                // 2, 4) = 2 for the buy side.
                orderVolBuyFuture = (int)Math.Min(Math.Min(Math.Min(orderVolBuyFuture, maxOrderBuyStockHold), maxOrderBuyFuture), info.MaxOnceOrderQuantity);
                orderVolSaleFuture = (int)Math.Min(Math.Min(orderVolSaleFuture, maxOrderSaleFuture), info.MaxOnceOrderQuantity);

                bool canDoFlagBuy = true;
                bool canDoFlagSale = true;
                // Both sizes at zero skip the round, and a negative size on either side skips it
                // too. With buySaleOrderVolSameFlag set and both sides at least 1, both take the
                // smaller size, so 2 and 3 become 2 and 2.
                if (orderVolBuyFuture == 0 && orderVolSaleFuture == 0)
                {
                    GlobalFunctions.logOperation("个股期货计算出的买挂单数和卖挂单数都为0，不下单！code=" + info.FutureDetail.code + ";股票买一量=" + stockBuyNumber + ";股票卖一量=" + stockSaleNumber + ";股票下单比例=" + info.StockDetail.quantity + ";个股期货下单比例=" + info.FutureDetail.quantity + ";股票持仓量=" + stockHoldVol + ";个股期货持买仓量=" + holdBuyVolFutureByDataGrid + ";个股期货持卖仓量=" + holdSaleVolFutureByDataGrid + ";个股期货持买仓上限=" + info.BuyUpperLimit + ";个股期货持卖仓上限=" + info.SellUpperLimit + ";个股期货单笔挂单上限=" + info.MaxOnceOrderQuantity);
                    this.recordOldData(info);
                    return;
                }
                else if (orderVolBuyFuture < 0 || orderVolSaleFuture < 0)
                {
                    GlobalFunctions.logOperation("个股期货计算出的买挂单数或卖挂单数小于0，不下单！code=" + info.FutureDetail.code + ";股票买一量=" + stockBuyNumber + ";股票卖一量=" + stockSaleNumber + ";股票下单比例=" + info.StockDetail.quantity + ";个股期货下单比例=" + info.FutureDetail.quantity + ";股票持仓量=" + stockHoldVol + ";个股期货持买仓量=" + holdBuyVolFutureByDataGrid + ";个股期货持卖仓量=" + holdSaleVolFutureByDataGrid + ";个股期货持买仓上限=" + info.BuyUpperLimit + ";个股期货持卖仓上限=" + info.SellUpperLimit + ";个股期货单笔挂单上限=" + info.MaxOnceOrderQuantity);
                    this.recordOldData(info);
                    return;
                }
                else if (orderVolBuyFuture >= 1 && orderVolSaleFuture >= 1 && info.buySaleOrderVolSameFlag == true)
                {
                    orderVolBuyFuture = Math.Min(orderVolBuyFuture, orderVolSaleFuture);
                    orderVolSaleFuture = orderVolBuyFuture;
                }
                else
                {
                    // A zero room disables its side, and that side's resting order is cancelled
                    // below. Both rooms at zero never reach this point, because both sizes are
                    // then 0 and the round has already ended.
                    if (maxOrderBuyFuture == 0)
                    {
                        canDoFlagBuy = false;
                    }
                    else if (maxOrderSaleFuture == 0)
                    {
                        canDoFlagSale = false;
                    }
                    // A side at zero skips the whole round, unless its limit disabled it:
                    // that side's resting order is then cancelled below.
                    if (orderVolBuyFuture == 0 && canDoFlagBuy)
                    {
                        GlobalFunctions.logOperation("个股期货计算出的买挂单数为0，不触发下单！code=" + info.FutureDetail.code);
                        return;
                    }
                    else if (orderVolSaleFuture == 0 && canDoFlagSale)
                    {
                        GlobalFunctions.logOperation("个股期货计算出的卖挂单数为0，不触发下单！code=" + info.FutureDetail.code);
                        return;
                    }
                }
                //下单量计算完毕
                //买一价格开始根据之前的委托记录调用对应的函数进行发送
                if (canDoFlagBuy)
                {
                    // Finds this side's live future order: same code, exchange and side, a
                    // positive size, and a status of requested, queued or partly filled. Records
                    // are inserted at the front of orderedList, so FirstOrDefault picks the most
                    // recently inserted match.
                    WeiTuoInfo wf = info.orderedList.FirstOrDefault(
                        p => p.code == info.FutureDetail.code
                        && p.jiaoyisuo_code == info.FutureDetail.exchangeNo
                        && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY
                        && GlobalFunctions.PaseInt(p.tradeNumber) > 0
                        && (p.status == GlobalConstants.TRADE_STATUS_YIQINGQIU
                        || p.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN
                        )
                        );
                    // A resting order is modified only when it has been acknowledged (status other
                    // than requested) and its size or price differs from the new quote. An order
                    // still in requested status is left alone until the exchange answers. With no
                    // resting order, a new one is placed.
                    if (wf != null)
                    {
                        //前面可能改单失败了
                        if (wf.status != GlobalConstants.TRADE_STATUS_YIQINGQIU && (GlobalFunctions.PaseInt(wf.tradeNumber) != orderVolBuyFuture || GlobalFunctions.PaseDecimal(wf.tradePrice) != orderPriceBuy))
                        {
                            // While modify responses are outstanding, an order already waiting for
                            // one is not modified again. Instead, the new target price and size
                            // are written onto the waiting record under its lock. A fresh modify
                            // is sent only when this order is not in the waiting list.
                            if (GlobalValues.listWaitModifyResponseFutureOrder.Count > 0)//当前还有仍然没有收到改单响应的单子，则记录最新的值
                            {
                                WeiTuoInfo wfLocal = null;
                                lock (GlobalValues.listWaitModifyResponseFutureOrder)
                                {
                                    wfLocal = GlobalValues.listWaitModifyResponseFutureOrder.FirstOrDefault(p => p.orderNo == wf.orderNo);
                                    if (wfLocal != null)
                                    {
                                        lock (wfLocal)
                                        {
                                            wfLocal.marketMakerModifyPrice = orderPriceBuy.ToString();
                                            wfLocal.marketMakerModifyVol = orderVolBuyFuture.ToString();
                                        }
                                    }
                                }
                                if (wfLocal == null)
                                {
                                    if (orderVolBuyFuture > 0)
                                    {
                                        // A failed modify disables the set through
                                        // hasDataException and ends the round before the sell side
                                        // is handled.
                                        if (!this.modifyOrderByNewPriceAndVol(wf, orderPriceBuy.ToString(), orderVolBuyFuture.ToString(), info))
                                        {
                                            GlobalFunctions.logOperation("个股期货买改单失败，不再触发！code=" + info.FutureDetail.code);
                                            info.hasDataException = true;
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no modify response pending anywhere, the order is modified
                                // directly.
                                if (orderVolBuyFuture > 0)
                                {
                                    if (!this.modifyOrderByNewPriceAndVol(wf, orderPriceBuy.ToString(), orderVolBuyFuture.ToString(), info))
                                    {
                                        GlobalFunctions.logOperation("个股期货买改单失败，不再触发！code=" + info.FutureDetail.code);
                                        info.hasDataException = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else//先用个股期货下单
                    {
                        //根据触发时匹配到的对应的个股期货对象、买卖方向来调用下单函数进行下单
                        if (!this.placeOrder(info.marketFuture, GlobalConstants.TRADE_BUYSALE_BUY, orderPriceBuy.ToString(), orderVolBuyFuture.ToString(), info))
                        {
                            // A failed placement disables the set, and the sell side is not
                            // processed this round.
                            GlobalFunctions.logOperation("个股期货买下单失败，不再触发！code=" + info.FutureDetail.code);
                            info.hasDataException = true;
                            return;
                        }
                    }
                }
                else//有效持仓上限为0，没法主动下买单，此时需要撤掉之前的买挂单，否则会导致仍然放在那里
                {
                    // Only queued or partly filled orders are cancelled here. An order still in
                    // requested status does not match, so it stays until a later round finds it
                    // acknowledged.
                    WeiTuoInfo wf = info.orderedList.FirstOrDefault(
                        p => p.code == info.FutureDetail.code
                        && p.jiaoyisuo_code == info.FutureDetail.exchangeNo
                        && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY
                        && GlobalFunctions.PaseInt(p.tradeNumber) > 0
                        && (p.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN
                        )
                        );
                    if (wf != null)
                    {
                        this.cancelOrderByWeiTuoInfo(wf, info);
                    }
                }
                //买一价格完成
                //卖一价格开始根据之前的委托记录调用对应的函数进行发送
                if (canDoFlagSale)
                {
                    // The sell side mirrors the buy side, with the same search, modify, place and
                    // cancel rules, using the sell quote and sell size.
                    WeiTuoInfo wf = info.orderedList.FirstOrDefault(
                    p => p.code == info.FutureDetail.code
                        && p.jiaoyisuo_code == info.FutureDetail.exchangeNo
                        && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE
                        && GlobalFunctions.PaseInt(p.tradeNumber) > 0
                        && (p.status == GlobalConstants.TRADE_STATUS_YIQINGQIU
                        || p.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN
                        )
                    );
                    if (wf != null)
                    {
                        //前面可能改单失败了，status不应该等于已请求的
                        if (wf.status != GlobalConstants.TRADE_STATUS_YIQINGQIU && (GlobalFunctions.PaseInt(wf.tradeNumber) != orderVolSaleFuture || GlobalFunctions.PaseDecimal(wf.tradePrice) != orderPriceSale))
                        {
                            // As on the buy side, a pending modify for this order only has its
                            // target price and size replaced.
                            if (GlobalValues.listWaitModifyResponseFutureOrder.Count > 0)//当前还有仍然没有收到改单响应的单子，则记录最新的值
                            {
                                WeiTuoInfo wfLocal = null;
                                lock (GlobalValues.listWaitModifyResponseFutureOrder)
                                {
                                    wfLocal = GlobalValues.listWaitModifyResponseFutureOrder.FirstOrDefault(p => p.orderNo == wf.orderNo);
                                    if (wfLocal != null)
                                    {
                                        lock (wfLocal)
                                        {
                                            wfLocal.marketMakerModifyPrice = orderPriceSale.ToString();
                                            wfLocal.marketMakerModifyVol = orderVolSaleFuture.ToString();
                                        }
                                    }
                                }
                                if (wfLocal == null)
                                {
                                    if (orderVolSaleFuture > 0)
                                    {
                                        if (!this.modifyOrderByNewPriceAndVol(wf, orderPriceSale.ToString(), orderVolSaleFuture.ToString(), info))
                                        {
                                            GlobalFunctions.logOperation("个股期货卖改单失败，不再触发！code=" + info.FutureDetail.code);
                                            info.hasDataException = true;
                                            return;
                                        }
                                    }
                                }
                                
                            }
                            else
                            {
                                if (orderVolSaleFuture > 0)
                                {
                                    if (!this.modifyOrderByNewPriceAndVol(wf, orderPriceSale.ToString(), orderVolSaleFuture.ToString(), info))
                                    {
                                        GlobalFunctions.logOperation("个股期货卖改单失败，不再触发！code=" + info.FutureDetail.code);
                                        info.hasDataException = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else//先用个股期货下单
                    {
                        //根据触发时匹配到的对应的个股期货对象、买卖方向来调用下单函数进行下单
                        if (!this.placeOrder(info.marketFuture, GlobalConstants.TRADE_BUYSALE_SALE, orderPriceSale.ToString(), orderVolSaleFuture.ToString(), info))
                        {
                            GlobalFunctions.logOperation("个股期货卖下单失败，不再触发！code=" + info.FutureDetail.code);
                            info.hasDataException = true;
                            return;
                        }
                    }
                }
                else//有效持仓上限为0，没法主动下卖单，此时需要撤掉之前的卖挂单，否则会导致仍然放在那里
                {
                    // Cancels a resting sell order when the sell room is zero, following the
                    // buy-side rule.
                    WeiTuoInfo wf = info.orderedList.FirstOrDefault(
                    p => p.code == info.FutureDetail.code
                        && p.jiaoyisuo_code == info.FutureDetail.exchangeNo
                        && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE
                        && GlobalFunctions.PaseInt(p.tradeNumber) > 0
                        && (p.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || p.status == GlobalConstants.TRADE_STATUS_BUFEN
                        )
                    );
                    if (wf != null)
                    {
                        this.cancelOrderByWeiTuoInfo(wf, info);
                    }
                }
                //卖一价格完成
                this.recordOldData(info);
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 触发记录数据
        /// </summary>
        /// <param name="info"></param>
        private void recordOldData(MakerSet info)
        {
            
        }
        #endregion

        #region 交易线程根据情况赋予对应的权限
        /// <summary>
        /// 终止驱动任务
        /// </summary>
        public void taskTrigger_Stop()
        {
            // Clearing triggerFlag lets doTrigger leave its loop at the next loop check. Stopping
            // every set then cancels their resting future quote orders and empties
            // needTriggerList.
            try
            {
                //触发关闭，这样线程就结束了
                triggerFlag = false;
                //然后清理做市商对应的内部数据
                this.clearTriggerData();
               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除所有任务
        /// </summary>
        public void clearTriggerData()
        {
            // Stops every listed set with isPause false. Each call cancels the set's resting
            // future orders and removes it from the list, which is why the walk runs from the last
            // index down.
            try
            {
                //所有做市商设置单子要从持有列表中移除
                for (int i = this.needTriggerList.Count - 1; i >= 0; i--)//只能逆序，正序会跳项
                {
                    this.StopOneMarketSet(this.needTriggerList[i]);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 下单改单撤单
        /// <summary>
        /// 通过做市商设置类和买卖方向、委托价格委托数量生成委托数据
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderNumber"></param>
        /// <param name="makerset"></param>
        private WeiTuoInfo initWeituoInfo(StockInfo stock, string buySale, string orderPrice, string orderNumber, MakerSet makerset)
        {
            // Builds the local record for a new future order: identity fields from the quote,
            // strategyId set to the set's KeyId, requested status, valid for today, nothing filled
            // yet, the price formatted to the quote's decimal places, and a fresh market-maker
            // local number. It returns null on any exception, which placeOrder reports as a failed
            // placement.
            try
            {
                WeiTuoInfo wt = new WeiTuoInfo()
                {
                    name = stock.name,
                    currencyNo = stock.currencyNo,
                    currencyName = stock.currencyName,
                    jiaoyisuo_code = stock.jiaoyisuo,
                    code = stock.code,
                    strategyId = makerset.KeyId,
                    status = GlobalConstants.TRADE_STATUS_YIQINGQIU,
                    orderType = GlobalFunctions.getOrderTypeByCd("1"),
                };
                wt.priceType = GlobalFunctions.getOrderTypeByName(wt.orderType);
                wt.fillType = "1";//全部成交还是不
                wt.tradeType = GlobalFunctions.getTradeTypeNameByCode("C");
                wt.validDate = GlobalConstants.VALIDATE_TODAY;
                wt.okNumber = "0";
                wt.date = GlobalFunctions.getCurrentDate();
                wt.time = GlobalFunctions.getCurrentTime();
                wt.buySale = buySale;
                wt.tradeNumber = orderNumber;
                wt.tradePrice = orderPrice;
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(stock);
                wt.tradePrice = GlobalFunctions.getFormatMoney(wt.tradePrice, moneyDotLength);
                wt.localNo = GlobalFunctions.getNextLocalNumberMarketMaker();
                return wt;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过做市商设置类和对应期货对象的买卖方向、成交量生成正股委托数据
        /// </summary>
        /// <param name="filledBuySale"></param>
        /// <param name="tradeNumber"></param>
        /// <param name="makerset"></param>
        private WeiTuoInfo initWeituoInfoStock(string filledBuySale,string tradeNumber, MakerSet makerset)
        {
            try
            {
                // Builds the hedge stock order for a future fill, on the side opposite the filled
                // future side. Any value other than a future buy leaves the default: a stock buy
                // at the bid plus priceTolerance ticks. A future buy switches to a stock sale at
                // the ask minus priceTolerance ticks. Example: bid 10.00, ask 10.02, tick 0.01 and
                // tolerance 2 give a buy at 10.02 or a sale at 10.00, formatted to the stock's
                // decimal places.
                WeiTuoInfo wt = new WeiTuoInfo();
                wt.name = makerset.marketStock.name;
                wt.currencyNo = makerset.marketStock.currencyNo;
                wt.currencyName = makerset.marketStock.currencyName;
                wt.jiaoyisuo_code = makerset.marketStock.jiaoyisuo;
                wt.code = makerset.marketStock.code;
                wt.strategyId = makerset.KeyId;
                wt.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                wt.orderType = GlobalFunctions.getOrderTypeByCdStockHK("7");
                wt.priceType = "7";
                wt.tradeType = GlobalFunctions.getTradeTypeNameByCode("C");
                wt.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc("C");
                wt.fillType = "1";//全部成交还是不
                wt.validDate = GlobalConstants.VALIDATE_TODAY;
                wt.okNumber = "0";
                wt.date = GlobalFunctions.getCurrentDate();
                wt.time = GlobalFunctions.getCurrentTime();
                //个股期货的买卖和正股的买卖是正好相反的
                wt.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                //计算出对应的买卖对应的价格
                decimal minPriceChangeStock = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(makerset.marketStock));
                string limitPrice = (GlobalFunctions.PaseDecimal(makerset.marketStock.buyPrice) + makerset.StockDetail.priceTolerance * minPriceChangeStock).ToString();
                if (filledBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    wt.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    limitPrice = (GlobalFunctions.PaseDecimal(makerset.marketStock.salePrice) - makerset.StockDetail.priceTolerance * minPriceChangeStock).ToString();
                }
                wt.tradeNumber = tradeNumber;
                wt.tradePrice = limitPrice;
                //然后要调整一下价格的小数位数
                int moneyDotLength = GlobalFunctions.getMoneyDotLength(makerset.marketStock);
                wt.tradePrice = GlobalFunctions.getFormatMoney(wt.tradePrice , moneyDotLength);
                wt.localNo = GlobalFunctions.getNextLocalNumberMarketMaker();
                return wt;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据个股期货成交推送的股票下单
        /// </summary>
        /// <param name="filledBuySale"></param>
        /// <param name="filledNumber"></param>
        /// <param name="makerset"></param>
        /// <param name="weituoFuture"></param>
        /// <returns></returns>
        public bool placeOrderStockByFutureFilled(string filledBuySale, string filledNumber,MakerSet makerset, WeiTuoInfo weituoFuture)
        {
            try
            {
                // Sends the stock hedge for a future fill. filledNumber is the newly filled future
                // quantity, scaled to shares by StockDetail.quantity / FutureDetail.quantity and
                // truncated; for example 2 futures at 1000 shares per future give 2000 shares. The
                // record is cached, logged and inserted into the UI lists before the order event
                // is raised, and a pairing record links the future fill to this stock order.
                int numberT = (int)(GlobalFunctions.PaseInt(filledNumber) * makerset.StockDetail.quantity / makerset.FutureDetail.quantity);
                string tradeNumber = numberT.ToString();
                WeiTuoInfo weituo = this.initWeituoInfoStock(filledBuySale, tradeNumber, makerset);
                if (weituo == null)
                {
                    GlobalFunctions.logOperation("初始化做市商股票委托数据失败！code=" + makerset.marketStock.code + ";filledBuySale=" + filledBuySale + ";filledNumber=" + filledNumber);
                    return false;
                }
                //立刻把数据缓存下来，为了及时接收到成交推送时每次都能找到这个委托数据，不用等到推送到达这里以后
                NetInfo info = null;
                // generateOrderInfoByWeituoInfoStock also fills the record's accountNo, so the
                // record cached next already carries the account.
                info = generateOrderInfoByWeituoInfoStock(weituo);
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderStockBuy, "");
                }
                else
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderStockSale, "");
                }
                // Control.Invoke runs the delegate on the UI thread and waits for it. The order is
                // therefore in the exchange-specific list, the market-maker list and the set's
                // orderedList before the event is raised, and triggerOneMakerSet relies on
                // orderedList to find resting orders. A market type other than the four listed
                // skips only the exchange-specific list.
                this.main.Invoke(new Action(() =>
                {
                    //在进行下单操作，界面持有列RefrshControl要操作，界面操作是在界面管理线程上，要把UI操作
                    //要同步做到RefrshControl才可以，因为请求不是同步不一定请求返回时ItemList有完成的数据
                    if (makerset.marketStock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                        {
                            TradeDataManager.StockHKEX.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        lock (TradeDataManager.StockNASD.WeiTuoDataList)
                        {
                            TradeDataManager.StockNASD.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        lock (TradeDataManager.StockKRX.WeiTuoDataList)
                        {
                            TradeDataManager.StockKRX.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                        {
                            TradeDataManager.StockSGXQ.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    lock (GlobalValues.WeiTuoDataListMarketMaker)
                    {
                        GlobalValues.WeiTuoDataListMarketMaker.Insert(0, weituo);
                    }
                    lock (makerset.orderedList)
                    {
                        makerset.orderedList.Insert(0, weituo);
                    }
                }));

                //将对应的期货成交数据、正股的成交数据设置一下（赋值更新老的值）
                lock (GlobalValues.listFilledFutureStock)
                {
                    // Pairs this hedge with the future fill record. An unmatched entry with the
                    // same future order number, fill amount (compared as the same string) and side
                    // is completed with the stock order's details and marked matched. Without one,
                    // a new record goes into listWaitFilledFuture instead. The stock side stored
                    // is the code opposite the future side's code.
                    FilledDataFutureStock filledData = GlobalValues.listFilledFutureStock.FirstOrDefault(p =>
                                    p.futureOrderNo == weituoFuture.orderNo
                                    && p.futureFilledVol == filledNumber
                                    && p.futureBuySale == GlobalFunctions.getBuySaleByName(filledBuySale)
                                    && p.matchedFlag == false
                                    );
                    if (filledData == null)
                    {
                        //说明期货的成交数据还没来，将数据缓冲
                        FilledDataFutureStock fd = new FilledDataFutureStock();
                        fd.futureBuySale = GlobalFunctions.getBuySaleByName(filledBuySale);
                        fd.futureCode = weituoFuture.code;
                        fd.futureExchange = weituoFuture.jiaoyisuo_code;
                        fd.futureFilledVol = filledNumber;
                        fd.futureOrderNo = weituoFuture.orderNo;
                        fd.stockBuySale = GlobalFunctions.getBuySaleByName(filledBuySale) == "1" ? "2" : "1";
                        fd.stockCode = weituo.code;
                        fd.stockExchange = weituo.jiaoyisuo_code;
                        fd.stockLocalNo = weituo.localNo;
                        lock (GlobalValues.listWaitFilledFuture)
                        {
                            GlobalValues.listWaitFilledFuture.Add(fd);
                        }
                        GlobalFunctions.logTradeData("期货成交数据还没来，生成一条数据到等待列表！futureOrderNo=" + fd.futureOrderNo + ";stockLocalNo=" + fd.stockLocalNo);
                    }
                    else
                    {
                        //数据赋值或覆盖到以前生成的期货成交数据，用最新的股票下单数据的值
                        filledData.stockBuySale = GlobalFunctions.getBuySaleByName(filledBuySale) == "1" ? "2" : "1";
                        filledData.stockCode = weituo.code;
                        filledData.stockExchange = weituo.jiaoyisuo_code;
                        filledData.stockLocalNo = weituo.localNo;
                        filledData.matchedFlag = true;
                        GlobalFunctions.logTradeData("期货成交数据已经来了，更新股票数据部分！stockLocalNo=" + filledData.stockLocalNo);
                    }
                }
                //再调用实现函数
                if (InfoHandler != null)
                {
                    // Sending happens through the InfoHandler subscriber: type 1257 carrying the
                    // NetInfo. Without a subscriber the method returns false, even though the
                    // record is already cached and shown.
                    InfoData data = new InfoData();
                    data.InfoType = 1257;//新下单
                    data.Info = info;
                    this.InfoHandler(this, new InfoEvent(data));
                    return true;
                }
                else
                {
                    GlobalFunctions.logTradeData("触发类没有设置抛出事件，无法下单！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据正股成交推送的股票下单
        /// </summary>
        /// <param name="filledBuySale"></param>
        /// <param name="tradeNumber"></param>
        /// <param name="makerset"></param>
        /// <returns></returns>
        public bool placeOrderStockByStockFilled(string filledBuySale, string tradeNumber, MakerSet makerset)
        {
            try
            {
                // Sends a stock order for a given share quantity without pairing it to a future
                // fill. tradeNumber is used as it is, not scaled by the ratio. Otherwise it
                // follows placeOrderStockByFutureFilled: cache, log, insert into the UI lists
                // through main.Invoke, then raise the 1257 event.
                WeiTuoInfo weituo = this.initWeituoInfoStock(filledBuySale, tradeNumber, makerset);
                if (weituo == null)
                {
                    GlobalFunctions.logOperation("初始化做市商股票委托数据失败！code=" + makerset.marketStock.code + ";filledBuySale=" + filledBuySale + ";tradeNumber=" + tradeNumber);
                    return false;
                }
                //立刻把数据缓存下来，为了及时接收到成交推送时每次都能找到这个委托数据，不用等到推送到达这里以后
                NetInfo info = null;
                info = generateOrderInfoByWeituoInfoStock(weituo);
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderStockBuy, "");
                }
                else
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderStockSale, "");
                }
                this.main.Invoke(new Action(() =>
                {
                    //在进行下单操作，界面持有列RefrshControl要操作，界面操作是在界面管理线程上，要把UI操作
                    //要同步做到RefrshControl才可以，因为请求不是同步不一定请求返回时ItemList有完成的数据
                    if (makerset.marketStock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                        {
                            TradeDataManager.StockHKEX.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        lock (TradeDataManager.StockNASD.WeiTuoDataList)
                        {
                            TradeDataManager.StockNASD.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        lock (TradeDataManager.StockKRX.WeiTuoDataList)
                        {
                            TradeDataManager.StockKRX.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    else if (makerset.marketStock.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                        {
                            TradeDataManager.StockSGXQ.WeiTuoDataList.Insert(0, weituo);
                        }
                    }
                    lock (GlobalValues.WeiTuoDataListMarketMaker)
                    {
                        GlobalValues.WeiTuoDataListMarketMaker.Insert(0, weituo);
                    }
                    lock (makerset.orderedList)
                    {
                        makerset.orderedList.Insert(0, weituo);
                    }
                }));

                //再调用实现函数
                if (InfoHandler != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 1257;//新下单
                    data.Info = info;
                    this.InfoHandler(this, new InfoEvent(data));
                    return true;
                }
                else
                {
                    GlobalFunctions.logTradeData("触发类没有设置抛出事件，无法下单！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 通过做市商设置类和买卖方向、委托价格委托数量进行下单
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <param name="orderNumber"></param>
        /// <param name="makerset"></param>
        public bool placeOrder(StockInfo stock, string buySale, string orderPrice, string orderNumber, MakerSet makerset)
        {
            try
            {
                // Places a new future quote order, in the same order of steps as the stock hedge.
                // It builds the record, generates the message (which sets accountNo), caches the
                // record by local number, logs, inserts into the futures order list, the
                // market-maker list and orderedList on the UI thread, then raises the 1257 event.
                // It returns true once the event is raised; the exchange's answer comes later
                // through the status queues.
                WeiTuoInfo weituo = this.initWeituoInfo(stock, buySale, orderPrice, orderNumber, makerset);
                if (weituo == null)
                {
                    GlobalFunctions.logOperation("初始化做市商委托数据失败！code=" + stock.code + ";buySale=" + buySale + ";orderPrice=" + orderPrice + ";orderNumber=" + orderNumber);
                    return false;
                }
                //立刻把数据缓存下来，为了及时接收到成交推送时每次都能找到这个委托数据，不用等到推送到达这里以后
                NetInfo info = null;
                info = generateOrderInfoByWeituoInfoFuture(weituo);
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderFutureBuy, "");
                }
                else
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.PlaceOrderFutureSale, "");
                }
                this.main.Invoke(new Action(() =>
                {
                    //在进行下单操作，界面持有列RefrshControl要操作，界面操作是在界面管理线程上，要把UI操作
                    //要同步做到RefrshControl才可以，因为请求不是同步不一定请求返回时ItemList有完成的数据
                    lock (GlobalValues.WeiTuoDataList)
                    {
                        GlobalValues.WeiTuoDataList.Insert(0, weituo);
                    }
                    lock (GlobalValues.WeiTuoDataListMarketMaker)
                    {
                        GlobalValues.WeiTuoDataListMarketMaker.Insert(0, weituo);
                    }
                    lock (makerset.orderedList)
                    {
                        makerset.orderedList.Insert(0, weituo);
                    }
                }));

                //再调用实现函数
                if (InfoHandler != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 1257;//新下单
                    data.Info = info;
                    this.InfoHandler(this, new InfoEvent(data));
                    return true;
                }
                else
                {
                    GlobalFunctions.logTradeData("触发类没有设置抛出事件，无法下单！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

       

        /// <summary>
        /// Serialises a future order for the ORDER command. The account is the first futures funds
        /// entry with the order's currency that is not the base account; with none, accountNo stays
        /// unset. The record itself is updated too: its accountNo is set, and addReduce is cleared
        /// for exchanges that fail both the inner futures and the energy checks. It returns null on
        /// any exception.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfoFuture(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo info = new NetInfo();
                OrderInfo data = new OrderInfo();
                data.userId = GlobalValues.CurrentUserFutures;
                data.FIsRiskOrder = "C";
                data.strategyId = weituo.strategyId;
                data.htsType = "MARKETMAKER";
                //按币种取对应的资金账号
                ZiJinInfo zijin = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                if (zijin != null)
                {
                    data.accountNo = zijin.accountNo;
                }
                data.exchangeCode = weituo.jiaoyisuo_code;
                data.code = weituo.code;
                data.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                data.orderNumber = weituo.tradeNumber;
                data.orderPrice = weituo.tradePrice;
                //类型设置
                data.tradeType = weituo.fillType;
                data.priceType = weituo.priceType;
                data.triggerPrice = weituo.triggerPrice;
                data.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                data.MaxShow = weituo.MaxShow;
                data.MinQty = weituo.MinQty;

                info.code = CommandCode.ORDER;
                info.localSystemCode = weituo.localNo;
                info.accountNo = data.accountNo;
                info.exchangeCode = data.exchangeCode;
                info.todayCanUse = "0";

                // For price types "2" and "4" the local record's price is blanked.
                if (weituo.priceType == "2" || weituo.priceType == "4")
                {
                    weituo.tradePrice = "";
                }
                weituo.accountNo = data.accountNo;
                //加仓减仓处理
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
                {
                    data.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                }
                else
                {
                    weituo.addReduce = ""; //解决切换账户后，如果是下单账户刷新了加减仓，然后再下单时，下单数据包含了加减仓数据的问题
                }
                info.infoT = data.MyToString();
                return info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Stock counterpart of the future message builder. It uses the stock user and the stock
        /// funds list to pick the account, the OrderStockHK command and todayCanUse "1". The
        /// price-type, accountNo and addReduce handling is the same as for futures.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfoStock(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo info = new NetInfo();
                OrderInfo data = new OrderInfo();
                data.userId = GlobalValues.CurrentUserStockHK;
                data.FIsRiskOrder = "C";
                data.strategyId = weituo.strategyId;
                data.htsType = "MARKETMAKER";

                //按币种取对应的资金账号
                ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                if (zijin != null)
                {
                    data.accountNo = zijin.accountNo;
                }
                data.exchangeCode = weituo.jiaoyisuo_code;
                data.code = weituo.code;
                data.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                data.orderNumber = weituo.tradeNumber;
                data.orderPrice = weituo.tradePrice;
                //类型设置
                data.tradeType = weituo.fillType;
                data.priceType = weituo.priceType;
                data.triggerPrice = weituo.triggerPrice;
                data.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                data.MaxShow = weituo.MaxShow;
                data.MinQty = weituo.MinQty;

                info.code = CommandCode.OrderStockHK;
                info.localSystemCode = weituo.localNo;
                info.accountNo = data.accountNo;
                info.exchangeCode = data.exchangeCode;
                info.todayCanUse = "1";

                if (weituo.priceType == "2" || weituo.priceType == "4")
                {
                    weituo.tradePrice = "";
                }
                weituo.accountNo = data.accountNo;
                //加仓减仓处理
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
                {
                    data.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                }
                else
                {
                    weituo.addReduce = ""; //解决切换账户后，如果是下单账户刷新了加减仓，然后再下单时，下单数据包含了加减仓数据的问题
                }
                info.infoT = data.MyToString();
                return info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过委托类对象撤单
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="makerset"></param>
        /// <param name="writeLog"></param>
        public bool cancelOrderByWeiTuoInfo(WeiTuoInfo weituo, MakerSet makerset, bool writeLog = true)
        {
            try
            {
                // Requests a cancel by raising InfoType 1259 with the order record itself rather
                // than a NetInfo. The log entry always uses the future cancel actions, chosen by
                // the order's side, and writeLog false suppresses it. It returns false only when
                // no subscriber exists or an exception occurs, so true means the request was
                // handed on, not that it succeeded.
                if (writeLog)
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.logOrder(makerset, weituo, MarketMakerActionType.CancelOrderFutureBuy, "");
                    }
                    else
                    {
                        this.logOrder(makerset, weituo, MarketMakerActionType.CancelOrderFutureSale, "");
                    }
                }
                if (InfoHandler != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = 1259;//撤单
                    data.Info = weituo;
                    this.InfoHandler(this, new InfoEvent(data));
                    return true;
                }
                else
                {
                    GlobalFunctions.logTradeData("触发类没有设置抛出事件，无法撤单！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a MODIFY message carrying both the current and the requested price and size, and
        /// logs the modify. It then tracks the order in listWaitModifyResponseFutureOrder: an
        /// existing entry with the same orderNo gets the new target price and size, otherwise the
        /// record is added. triggerOneMakerSet checks that list so it does not send a second modify
        /// while one awaits a response. Tracking and sending happen only when a subscriber exists.
        /// </summary>
        public bool modifyOrderByNewPriceAndVol(WeiTuoInfo weituo, string modifyPrice, string modifyVol, MakerSet makerset)
        {
            try
            {
                #region 改单
                ModifyInfo modifyData = new ModifyInfo();
                modifyData.accountNo = weituo.accountNo;
                modifyData.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                modifyData.code = weituo.code;
                modifyData.exchangeCode = weituo.jiaoyisuo_code;
                modifyData.filledNumber = weituo.okNumber;
                modifyData.FIsRiskOrder = GlobalFunctions.getTradeTypeCodeByName(weituo.tradeType);
                modifyData.modifyNumber = modifyVol;
                modifyData.modifyPrice = modifyPrice;
                modifyData.modifyTriggerPrice = weituo.triggerPrice;
                modifyData.orderNo = weituo.orderNo;
                modifyData.orderNumber = weituo.tradeNumber;
                modifyData.orderPrice = weituo.tradePrice;
                modifyData.priceType = weituo.priceType;
                modifyData.tradeType = "1";
                modifyData.triggerPrice = weituo.triggerPrice;
                modifyData.userId = weituo.userId;

                NetInfo ni = new NetInfo();
                ni.infoT = modifyData.MyToString();
                ni.code = CommandCode.MODIFY;
                ni.exchangeCode = weituo.jiaoyisuo_code;
                ni.localSystemCode = weituo.localNo;
                ni.systemCode = weituo.systemNo;
                ni.accountNo = weituo.accountNo;
                ni.todayCanUse = "0";
                #endregion
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.ModifyOrderFutureBuy, modifyPrice, modifyVol);
                }
                else
                {
                    this.logOrder(makerset, weituo, MarketMakerActionType.ModifyOrderFutureSale, modifyPrice, modifyVol);
                }
                if (InfoHandler != null)
                {
                    //再记录本地数据（本地记录的委托数据给对应的界面展示用的）
                    WeiTuoInfo tmp = GlobalValues.listWaitModifyResponseFutureOrder.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                    if (tmp != null)
                    {
                        tmp.marketMakerModifyPrice = modifyPrice;
                        tmp.marketMakerModifyVol = modifyVol;
                    }
                    else
                    {
                        GlobalValues.listWaitModifyResponseFutureOrder.Add(weituo);
                    }
                    InfoData data = new InfoData();
                    data.InfoType = 1258;//改单
                    data.Info = ni;
                    this.InfoHandler(this, new InfoEvent(data));
                    return true;
                }
                else
                {
                    GlobalFunctions.logTradeData("触发类没有设置抛出事件，无法下单改单！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 日志操作
        /// <summary>
        /// 生成运行日志
        /// </summary>
        /// <param name="makerset"></param>
        /// <param name="weituo"></param>
        /// <param name="actionType"></param>
        /// <param name="modifyPrice"></param>
        /// <param name="modifyNum"></param>
        public void logOrder(MakerSet makerset, WeiTuoInfo weituo, int actionType, string modifyPrice = "", string modifyNum = "")
        {
            try
            {
                // Builds one run-log line. A base message is chosen by actionType and filled with
                // the strategy name and a local number, taken from the linked strategy order when
                // strategyWeituoInfo is set. Place, cancel and modify actions then add details
                // from weituo, which must be non-null for them. Start, Stop and Fail add no
                // details, and an unknown actionType leaves the content empty.
                StrategyRunLogInfo log = new StrategyRunLogInfo();
                log.logTime = DateTime.Now.ToString("HH:mm:ss");
                bool isDO = false;
                bool isCancel = false;
                bool isModify = false;
                string strategyName = makerset.Name;
                string localNoStock = "";
                if (weituo != null)
                {
                    if (weituo.strategyWeituoInfo != null)
                    {
                        localNoStock = weituo.strategyWeituoInfo.localNo;
                    }
                    else
                    {
                        localNoStock = weituo.localNo;
                    }
                }
                string[] param = new string[] { strategyName, localNoStock };
                string[] paramStrategy = new string[] { strategyName };
                if (actionType == MarketMakerActionType.PlaceOrderFutureBuy)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100787", param);
                    isDO = true;
                }
                else if (actionType == MarketMakerActionType.PlaceOrderFutureSale)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100787", param);
                    isDO = true;
                }
                else if (actionType == MarketMakerActionType.PlaceOrderStockBuy)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100787", param);
                    isDO = true;
                }
                else if (actionType == MarketMakerActionType.PlaceOrderStockSale)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100787", param);
                    isDO = true;
                }
                else if (actionType == MarketMakerActionType.ModifyOrderFutureBuy)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100788", param);
                    isModify = true;
                }
                else if (actionType == MarketMakerActionType.ModifyOrderFutureSale)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100788", param);
                    isModify = true;
                }
                else if (actionType == MarketMakerActionType.CancelOrderFutureBuy)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100789", param);
                    isCancel = true;
                }
                else if (actionType == MarketMakerActionType.CancelOrderFutureSale)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100789", param);
                    isCancel = true;
                }
                else if (actionType == MarketMakerActionType.CancelOrderStockBuy)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100789", param);
                    isCancel = true;
                }
                else if (actionType == MarketMakerActionType.CancelOrderStockSale)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100789", param);
                    isCancel = true;
                }
                else if (actionType == MarketMakerActionType.Start)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100792", paramStrategy);
                }
                else if (actionType == MarketMakerActionType.Stop)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100793", paramStrategy);
                }
                else if (actionType == MarketMakerActionType.Fail)
                {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100794", paramStrategy);
                }
                if (isDO)
                {
                    // Place details are the code, price and size, with the buy or sell text chosen
                    // by the order's side.
                    string[] param1 = new string[] { weituo.code, weituo.tradePrice, weituo.tradeNumber };
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100587", param1);
                    }
                    else
                    {
                        log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100589", param1);
                    }
                }
                else if (isCancel)
                {
                    string[] param2 = new string[] { weituo.code, weituo.orderNo };
                    log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100595", param2);
                }
                else if (isModify)
                {
                    // Modify details name the order, then the old and new values in the order
                    // tradePrice, modifyPrice, tradeNumber, modifyNum.
                    string[] param3 = new string[] { weituo.code, weituo.orderNo };
                    log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100595", param3);
                    string[] param4 = new string[] { weituo.tradePrice, modifyPrice, weituo.tradeNumber, modifyNum };
                    log.logContent += ", " + GlobalFunctions.getTxtByKey("Msg_Content_100596", param4);
                }
                // MarketMakerRunLogList is changed only on the UI thread. Invoke waits for the
                // insert, so the file write below always follows it.
                if (this.main.InvokeRequired)
                {
                    this.main.Invoke(
                        new Action(() =>
                        {
                            GlobalValues.MarketMakerRunLogList.Insert(0, log);
                        })
                    );
                }
                else
                {
                    GlobalValues.MarketMakerRunLogList.Insert(0, log);
                }
                //最后写重要的日志文件
                GlobalFunctions.logMarketMakerRunLog(log);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
