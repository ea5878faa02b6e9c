/*
 * Decides from the clock whether inner-market futures legs of strategy orders are in the minute
 * before a session close or a midday break, and uses that to cancel, pause or resume strategy
 * orders. It also updates strategy order records after the server answers modify, order and cancel
 * requests. The time checks read the server trade time, shifted back 50 seconds, when
 * InnerTradeFlag is false, and the local clock otherwise. The periodic routines walk
 * GlobalValues.WeiTuoDataListStrategyAll, find each order's strategy combination by code, and act
 * when any inner leg qualifies. The response handlers clear the in-progress flags so new actions
 * can start, and send cancel acknowledgements on to follow-ups such as chasing, closing the active
 * leg, or ReorderZhuDong, which reprices the active leg and resubmits the unfilled quantity.
 */
using System;
using System.Linq;
using BaseLib;
using CommonFunction;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using System.Diagnostics;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace IxviVel
{
    /// <summary>
    /// 策略触发逻辑相关功能接口类
    /// </summary>
    public partial class StrategyTriggerLogic
    {
        //判断是否为内盘的收盘前一分钟
        public bool isInnerTradeCloseTimeForStrategy(StockInfo heyue)
        {
            // Returns true only when the derived clock string falls inside a closing window that
            // fits the contract's exchange or, for night sessions, its commodity code. Any
            // exception is logged and the value reached so far is returned, so a failure never
            // counts as closing unless a window had already matched.
            bool isClose = false;
            try
            {
                if (heyue == null)
                {
                    return false;
                }
                // When InnerTradeFlag is false, the check needs the CITT front-server connection
                // and its tradeInnerObj. If either is missing, no contract is reported as closing.
                if (GlobalValues.InnerTradeFlag == false)
                {
                    if (this.main.frontServerConnectionObj_CITT == null || this.main.frontServerConnectionObj_CITT.tradeInnerObj == null)
                    {
                        return false;
                    }
                }
                // FLastTradeDay is compared with the current yyyyMMdd date further down. Equality
                // moves a CFFEX contract to the 14:59:00–15:00:00 window instead of
                // 15:14:00–15:15:00.
                string heyueCode = heyue.FLastTradeDay;
                string heyueJiaoYiSuo = heyue.jiaoyisuo;
                string heyueCommodityNo = heyue.commodityNo.ToLower();
                // With InnerTradeFlag true, the prefix from getInnerContractPreCode is removed
                // from the lower-cased commodity number so it can match the bare codes in the
                // night-session lists. Replace removes every occurrence of the prefix, not only a
                // leading one.
                if (GlobalValues.InnerTradeFlag == true)
                {
                    heyueCommodityNo = heyueCommodityNo.Replace(GlobalFunctions.getInnerContractPreCode(heyueJiaoYiSuo).ToLower(), "");
                }
                //判断是否为内盘的收盘前一分钟，如果是就自动撤所有当前合约的可撤策略委托，仅撤消未成交的，已成交的不处理
                string date = System.DateTime.Now.ToString("yyyyMMdd");
                // On the local clock, TimeOfDay.ToString() gives hh:mm:ss followed by fractional
                // seconds when they are non-zero. The Substring(0, 8) below cuts off the fraction.
                string time = System.DateTime.Now.TimeOfDay.ToString();
                if (GlobalValues.InnerTradeFlag == false)
                {
                    // On the server clock, the date comes from the unshifted server time, but the
                    // time is moved back 50 seconds. Each window therefore opens and closes 50
                    // seconds later in server time. For example, server 15:00:40 gives "14:59:50",
                    // which is still inside 14:59:00–15:00:00, while 15:00:51 gives "15:00:01",
                    // which is outside.
                    DateTime serverTime = GlobalFunctions.getInnerServerTradeDateTime();
                    date = serverTime.ToString("yyyyMMdd");

                    try
                    {
                        // AddSeconds throws when the result would fall before DateTime.MinValue,
                        // for example if serverTime is the default value. The catch logs the
                        // server value and falls back to the local clock, still shifted back by 50
                        // seconds.
                        time = serverTime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logOperation("isInnerTradeCloseTimeForStrategy datetime=" + serverTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        GlobalFunctions.logException(ex);
                        serverTime = System.DateTime.Now;
                        time = serverTime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                }
                // Both paths now hold a zero-padded "HH:mm:ss" string, so the ordinal-style
                // CompareTo calls below follow clock order. Every window includes both of its
                // bounds, so "15:00:00" itself still matches.
                time = time.Substring(0, 8);
                // A CFFEX contract whose FLastTradeDay equals today only gets the afternoon
                // window. This branch never reaches the night-session checks.
                if (heyueCode == date && heyueJiaoYiSuo == "CFFEX")
                {
                    if (time.CompareTo("14:59:00") >= 0 && time.CompareTo("15:00:00") <= 0)
                    {
                        isClose = true;
                    }
                }
                else
                {
                    // Exchanges accepted by isSHINEExchange, DCE and CZCE all share the same
                    // 14:59:00–15:00:00 day window. Each is tested in its own branch, so changing
                    // one leaves the others as they are.
                    if (GlobalFunctions.isSHINEExchange(heyueJiaoYiSuo))
                    {
                            if (time.CompareTo("14:59:00") >= 0 && time.CompareTo("15:00:00") <= 0)
                            {
                                isClose = true;
                            }
                    }
                    else if (heyueJiaoYiSuo == "DCE")
                    {
                            if (time.CompareTo("14:59:00") >= 0 && time.CompareTo("15:00:00") <= 0)
                            {
                                isClose = true;
                            }
                    }
                    else if (heyueJiaoYiSuo == "CZCE")
                    {
                        if (time.CompareTo("14:59:00") >= 0 && time.CompareTo("15:00:00") <= 0)
                        {
                            isClose = true;
                        }
                    }
                    else if (heyueJiaoYiSuo == "CFFEX" && time.CompareTo("15:14:00") >= 0 && time.CompareTo("15:15:00") <= 0)
                    {
                        isClose = true;
                    }
                    //再检查夜盘的
                    if (isClose == false)
                    {
                        if (time.CompareTo("22:59:00") >= 0 && time.CompareTo("23:00:00") <= 0)
                        {
                            if (heyueCommodityNo == "ru" || heyueCommodityNo == "bu" || heyueCommodityNo == "rb" || heyueCommodityNo == "hc")
                            {
                                isClose = true;
                            }
                        }
                        else if (time.CompareTo("23:29:00") >= 0 && time.CompareTo("23:30:00") <= 0)
                        {
                            if (heyueCommodityNo == "sr" || heyueCommodityNo == "cf" || heyueCommodityNo == "rm" || heyueCommodityNo == "me" || heyueCommodityNo == "ma" || heyueCommodityNo == "ta" || heyueCommodityNo == "fg" || heyueCommodityNo == "oi" || heyueCommodityNo == "zc" || heyueCommodityNo == "p" || heyueCommodityNo == "j" || heyueCommodityNo == "jm" || heyueCommodityNo == "m" || heyueCommodityNo == "y" || heyueCommodityNo == "a" || heyueCommodityNo == "b" || heyueCommodityNo == "i")
                            {
                                isClose = true;
                            }
                        }
                        else if (time.CompareTo("00:59:00") >= 0 && time.CompareTo("01:00:00") <= 0)
                        {
                            if (heyueCommodityNo == "cu" || heyueCommodityNo == "al" || heyueCommodityNo == "zn" || heyueCommodityNo == "pb" || heyueCommodityNo == "ni" || heyueCommodityNo == "sn")
                            {
                                isClose = true;
                            }
                        }
                        else if (time.CompareTo("02:29:00") >= 0 && time.CompareTo("02:30:00") <= 0)
                        {
                            if (heyueCommodityNo == "au" || heyueCommodityNo == "ag" || heyueCommodityNo == "sc")
                            {
                                isClose = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return isClose;
        }
        //判断是否为内盘的休盘前一分钟
        public bool isInnerTradeRestTimeForStrategy(StockInfo heyue)
        {
            // Uses the same clock derivation and connection precondition as the close check, but
            // tests only the morning break windows; there is no night-session test. An exception
            // is logged and the result stays false unless a window had already matched.
            bool isReset = false;
            try
            {
                if (heyue == null)
                {
                    return false;
                }
                if (GlobalValues.InnerTradeFlag == false)
                {
                    if (this.main.frontServerConnectionObj_CITT == null ||
                        this.main.frontServerConnectionObj_CITT.tradeInnerObj == null)
                    {
                        return false;
                    }
                }
                string heyueCode = heyue.FLastTradeDay;
                string heyueJiaoYiSuo = heyue.jiaoyisuo;
                string heyueCommodityNo = heyue.commodityNo.ToLower();
                if (GlobalValues.InnerTradeFlag == true)
                {
                    heyueCommodityNo = heyueCommodityNo.Replace(GlobalFunctions.getInnerContractPreCode(heyueJiaoYiSuo).ToLower(), "");
                }
                string date = System.DateTime.Now.ToString("yyyyMMdd");
                string time = System.DateTime.Now.TimeOfDay.ToString();
                if (GlobalValues.InnerTradeFlag == false)
                {
                    DateTime serverTime = GlobalFunctions.getInnerServerTradeDateTime();
                    date = serverTime.ToString("yyyyMMdd");

                    try
                    {
                        time = serverTime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logOperation("isInnerTradeRestTimeForStrategy datetime=" + serverTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        GlobalFunctions.logException(ex);
                        serverTime = System.DateTime.Now;
                        time = serverTime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                }
                time = time.Substring(0, 8);
                // A CFFEX contract on its FLastTradeDay date and any other CFFEX contract both end
                // up with the same 11:29:00–11:30:00 window, through different branches.
                if (heyueCode == date && heyueJiaoYiSuo == "CFFEX")
                {
                    if (time.CompareTo("11:29:00") >= 0 && time.CompareTo("11:30:00") <= 0)
                    {
                        isReset = true;
                    }
                }
                else
                {
                    if (GlobalFunctions.isSHINEExchange(heyueJiaoYiSuo))
                    {
                        // && binds tighter than ||, so the condition reads as the
                        // 10:14:00–10:15:00 range or the 11:29:00–11:30:00 range, both inclusive.
                        // SHINE, DCE and CZCE contracts therefore match either break.
                        if (time.CompareTo("10:14:00") >= 0 && time.CompareTo("10:15:00") <= 0 ||
                            time.CompareTo("11:29:00") >= 0 && time.CompareTo("11:30:00") <= 0)
                        {
                            isReset = true;
                        }
                    }
                    else if (heyueJiaoYiSuo == "DCE")
                    {
                        if (time.CompareTo("10:14:00") >= 0 && time.CompareTo("10:15:00") <= 0 ||
                            time.CompareTo("11:29:00") >= 0 && time.CompareTo("11:30:00") <= 0)
                        {
                            isReset = true;
                        }
                    }
                    else if (heyueJiaoYiSuo == "CZCE")
                    {
                        if (time.CompareTo("10:14:00") >= 0 && time.CompareTo("10:15:00") <= 0 ||
                            time.CompareTo("11:29:00") >= 0 && time.CompareTo("11:30:00") <= 0)
                        {
                            isReset = true;
                        }
                    }
                    else if (heyueJiaoYiSuo == "CFFEX" && time.CompareTo("11:29:00") >= 0 && time.CompareTo("11:30:00") <= 0)
                    {
                        isReset = true;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return isReset;
        }
        //判断收盘前一分钟自动撤销策略委托
        public void doAutoCancelStrategyOrder()
        {
            try
            {

                // Every strategy order is examined, but isInnerCloseAutoCanceled makes sure each
                // order is acted on at most once by this method. Once set, it is never cleared
                // here.
                foreach (WeiTuoInfo weituo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (weituo.isInnerCloseAutoCanceled == false)
                    {
                        
                        bool canCacel = false;
                        //判断是否为内盘，且为内盘的收盘前1分钟
                        StrategyCombination strategy = GlobalValues.strategySelfDefineList.FirstOrDefault(m => m.fCode == weituo.code);
                        if (strategy != null)
                        {
                            // One inner futures leg in its close window is enough, so the loop
                            // breaks at the first match. Legs whose StockInfo cannot be resolved,
                            // or that are not inner futures, are skipped.
                            foreach (StrategyDetailDef selfInfoDetail in strategy.selfList)
                            {
                                StockInfo selfInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfInfoDetail);
                                if (selfInfo == null)
                                {
                                    continue;
                                }
                                if (GlobalFunctions.isInnerFuturesContract(selfInfo))
                                {
                                    if (isInnerTradeCloseTimeForStrategy(selfInfo))
                                    {
                                        canCacel = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Untriggered, triggered and partially filled orders are cancelled. Orders
                        // in any other status get no cancel but are still marked as handled, so
                        // this method never looks at them again.
                        if (canCacel == true)
                        {
                            if (weituo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                            {
                                //未触发，自动撤销
                                doCancelOrderStrategy(weituo);
                            }
                            else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHUFA || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //已触发或部分成交，自动撤销
                                doCancelOrderStrategy(weituo);
                            }
                            weituo.isInnerCloseAutoCanceled = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop for the remaining orders. Those not yet marked are
                // picked up on the next call.
                GlobalFunctions.logException(e);
            }
        }
        //判断休盘前一分钟自动暂停策略委托的触发
        public void doAutoCancelStrategyOrderZhuDong()
        {
            try
            {
                // Only orders whose canTriggerFlagInner is still true are checked. Clearing the
                // flag pauses triggering during a break, and doAutoRestartStrategyOrderZhuDong
                // later sets it back.
                foreach (WeiTuoInfo weituo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (weituo.canTriggerFlagInner == true)
                    {
                        bool canCacel = false;
                        //判断是否为内盘，且为内盘的休盘前1分钟
                        StrategyCombination strategy = GlobalValues.strategySelfDefineList.FirstOrDefault(m => m.fCode == weituo.code);
                        if (strategy != null)
                        {
                            foreach (StrategyDetailDef selfInfoDetail in strategy.selfList)
                            {
                                StockInfo selfInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfInfoDetail);
                                if (selfInfo == null)
                                {
                                    continue;
                                }
                                if (GlobalFunctions.isInnerFuturesContract(selfInfo))
                                {
                                    if (isInnerTradeRestTimeForStrategy(selfInfo))
                                    {
                                        canCacel = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (canCacel == true && weituo.canTriggerFlagInner == true)
                        {
                            // Orders in a status other than the three handled here keep the flag
                            // true. They are checked again on every call while the break window
                            // lasts.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                            {
                                //未触发，暂停触发
                                weituo.canTriggerFlagInner = false;
                            }
                            else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHUFA || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //已触发或部分成交，暂停触发并撤销主动腿委托
                                weituo.canTriggerFlagInner = false;
                                // Only child orders for an active leg are cancelled, meaning a
                                // selfList entry with the same code and model 1. Children flagged
                                // isPingZhuDong are excluded, and only queued or partially filled
                                // children are cancelled.
                                foreach (WeiTuoInfo weituoDetailCancel in weituo.WeiTuoDataList)
                                {
                                    //只停止主动腿委托
                                    if (strategy.selfList.FirstOrDefault(m => m.code == weituoDetailCancel.code && m.model == 1) != null)
                                    {
                                        if (weituoDetailCancel.isPingZhuDong == false)
                                        {
                                            if (weituoDetailCancel.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituoDetailCancel.status == GlobalConstants.TRADE_STATUS_BUFEN)
                                            {
                                                //已排队或部分成交，自动撤销
                                                StockInfo strategyInfo = GlobalFunctions.GetStockInfoStrategy(strategy.fCode);
                                                this.doCancelOrderStrategyDetail(weituoDetailCancel, strategyInfo);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        //判断当前合约如果是内盘，如果开启了非交易时段禁止修改状态，且为非交易时间，将马上开盘的，开启修改
        public void doAutoRestartStrategyOrderZhuDong()
        {
            try
            {
                foreach (WeiTuoInfo weituo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    // Reverses the break pause. An order whose canTriggerFlagInner is false is
                    // turned back on once any of its inner legs passes
                    // checkInnerTradeTimeForStrategy. Orders in other statuses stay paused, and
                    // orders without a matching strategy are never resumed here.
                    if (weituo.canTriggerFlagInner == false)
                    {
                        bool canCacel = false;
                        //判断是否为内盘，且为内盘的交易时间
                        StrategyCombination strategy = GlobalValues.strategySelfDefineList.FirstOrDefault(m => m.fCode == weituo.code);
                        if (strategy != null)
                        {
                            foreach (StrategyDetailDef selfInfoDeail in strategy.selfList)
                            {
                                StockInfo selfInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfInfoDeail);
                                if (selfInfo == null)
                                {
                                    continue;
                                }
                                if (GlobalFunctions.isInnerFuturesContract(selfInfo))
                                {
                                    if (checkInnerTradeTimeForStrategy(selfInfo))
                                    {
                                        canCacel = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (canCacel == true)
                        {
                            if (weituo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                            {
                                //在交易日的9点开盘的时候判断，如果是未触发，自动打开
                                weituo.canTriggerFlagInner = true;
                            }
                            else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHUFA || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //在交易日的9点开盘的时候判断，如果是已触发或部分成交，自动打开
                                weituo.canTriggerFlagInner = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void doAfterModifyFailed(WeiTuoInfo weituo)
        {
            try
            {
                // Re-enables modification so a new modify request can be sent after the failure.
                weituo.canModifyFlag = true;

                // Only a failed stop-loss chase is turned into a passive-leg stop-loss. A plain
                // chase keeps isZhuiDan set after this method.
                if (weituo.isZhuiDan)
                {
                    if (weituo.isZhiSunZhuiDan)
                    {
                        weituo.isZhuiDan = false;
                        //如果自动追单止损改单失败，则设置被动腿止损为自动止损
                        doAutoZhiSunZhuiDanFail(weituo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        //修改成功后调用
        public void doAfterModifySuccess(WeiTuoInfo weituo)
        {
            try
            {
                // Clears the modify and chase flags so later automatic actions can start again.
                // isZhuiDan is deliberately left out of the reset, because the check below still
                // needs it.
                weituo.canModifyFlag = true;
                //如果程序进行了撤改单操作，应该去掉撤改单过程中的几个标志
                weituo.BeiDongDealedFlag = false;
                weituo.isZhiSunZhuiDan = false;
                weituo.isZhuiDanOrdered = false;
                weituo.isAutoModify = false;//标记的是自动控制的撤单
                weituo.isAutoTimerZhuiDan = false;
                weituo.isPingZhuDong = false;
                weituo.isPingZhuDongAutoTimer = false;
                weituo.isAutoTimerZhuiJia = false;
                weituo.isZhuiJia = false;
                weituo.isZhuiJiaOrdered = false;
                weituo.isAutoTimerZhuiJia = false;
                weituo.BeiDongZhuiJiaFlag = false;

                // A successful chase modification is queued on the strategy contract's
                // ZhuiDanOrderIsFilledList. The contract is found through strategyWeituoInfo's
                // code and exchange, so a chase order must carry strategyWeituoInfo. The Add
                // happens under a lock on the list itself.
                if (weituo.isZhuiDan)
                {

                    weituo.isZhuiDan = false;
                    //添加到自动追单溢价超过的策略委托列表中
                    StockInfo heyue = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.strategyWeituoInfo.code, weituo.strategyWeituoInfo.jiaoyisuo_code);
                    if (heyue != null)
                    {
                        lock (heyue.ZhuiDanOrderIsFilledList)
                        {
                            heyue.ZhuiDanOrderIsFilledList.Add(weituo);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        //下单失败后调用
        public void doAfterOrderFailed(WeiTuoInfo weituo)
        {
            try
            {
                // Only an order still in the requested state is moved to the failed state. Any
                // other status is left alone, but the parent strategy order is refreshed in both
                // cases.
                if (weituo.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                {
                    weituo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL; //有异

                }
                //如果是策略组合策略，且在明细列表里面
                main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                // The alarm sounds only when the config value is exactly "1" and
                // ZDToolTip.IsNeddTip is true. Playback goes through main.Invoke, which blocks
                // until main's thread has run it.
                string alarmFlag = GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_order_failure_flag", GlobalValues.SelfParamSetConfig);
                if (alarmFlag == "1" && GlobalValues.ZDToolTip.IsNeddTip)
                {
                    this.main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile); }));
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //自动追单价格出界，止损改单失败后
        public void doAutoZhiSunZhuiDanFail(WeiTuoInfo weituo)
        {
            try
            {
                // isZhiSunZhuiDan is cleared first so the fallback runs once. Only a partially
                // filled order gets a passive-leg stop-loss.
                weituo.isZhiSunZhuiDan = false;
                //仅部分成交再做止损
                //必须是部分成交的情况下才设置被动腿为止损价
                if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    StockInfo heyue = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                    // Both strategy settings must be usable: autoZhiSunDot above 0 and the chase
                    // slip dots at least 0. For example, autoZhiSunDot 5 with slip 0 sets
                    // ZhiSunOrder to 5 and queues the order. Otherwise nothing is queued, but the
                    // contract is still flagged below.
                    if (weituo.strategyInfo.autoZhiSunDot > 0 && weituo.strategyInfo.autoZhiSunZhuiBeiDongDots >= 0)
                    {
                        //止损点数使用策略的自动止损点数
                        weituo.ZhiSunOrder = weituo.strategyInfo.autoZhiSunDot;
                        //先加入列表，再刷新行情，如果找不到，则不会刷新合约的行情数据，也不会再触发被动腿的处理了
                        lock (heyue.zhisunOrderList)
                        {
                            heyue.zhisunOrderList.Add(weituo);
                        }
                        GlobalFunctions.logTradeData("自动止损追单撤单改单失败后重新设置被动腿止损追单：止损点数=" + weituo.strategyInfo.autoZhiSunDot + "；滑点数=" + weituo.strategyInfo.autoZhiSunZhuiBeiDongDots, null, null);
                    }
                    // Setting hasNewMarketNeedUpdate makes the next market pass process this
                    // contract, which is where the queued stop-loss order is picked up. That is
                    // why the Add above comes before this flag.
                    heyue.hasNewMarketNeedUpdate = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        //自动止损平主动改单，止损改单失败后
        public void doAutoZhiSunPingZhuDongFail(WeiTuoInfo weituo)
        {
            try
            {

                // Same fallback as for the chase case, but for closing the active leg by
                // stop-loss. The order goes into zhisunPingZhuDongList, and its slip setting is
                // autoZhiSunPingZhuDongDots.
                weituo.isPingZhuDongAutoZhiSun = false;
                //仅部分成交再做止损
                //必须是部分成交的情况下才设置被动腿为止损价
                if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    StockInfo heyue = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                    if (weituo.strategyInfo.autoZhiSunDot > 0 && weituo.strategyInfo.autoZhiSunPingZhuDongDots >= 0)
                    {
                        //止损点数使用策略的自动止损点数
                        weituo.ZhiSunOrder = weituo.strategyInfo.autoZhiSunDot;
                        //先加入列表，再刷新行情，如果找不到，则不会刷新合约的行情数据，也不会再触发被动腿的处理了
                        lock (heyue.zhisunPingZhuDongList)
                        {
                            heyue.zhisunPingZhuDongList.Add(weituo);
                        }
                        GlobalFunctions.logTradeData("自动止损平主动撤单失败后重新设置被动腿止损平主动：止损点数=" + weituo.strategyInfo.autoZhiSunDot + "；滑点数=" + weituo.strategyInfo.autoZhiSunPingZhuDongDots, null, null);
                    }
                    heyue.hasNewMarketNeedUpdate = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        //撤消失败后
        public void doAfterCancelFailed(WeiTuoInfo weituo)
        {
            try
            {
                // Re-enables cancelling. The manualCancelFlag test runs before isZhuiDan and
                // isPingZhuDong are cleared below, so it still sees their values from the failed
                // request.
                weituo.canCancelFlag = true;
                if (!weituo.isZhuiDan && !weituo.isPingZhuDong)
                {
                    //非策略追单单的撤单失败时  
                    weituo.manualCancelFlag = false;
                }
                if (weituo.isZhuiDan)
                {
                    weituo.isZhuiDan = false;
                    // If a stop-loss chase cancel fails, the order falls back to a passive-leg
                    // stop-loss. doAutoZhiSunZhuiDanFail also clears isZhiSunZhuiDan.
                    if (weituo.isZhiSunZhuiDan)
                    {
                        doAutoZhiSunZhuiDanFail(weituo);
                    }
                }
                if (weituo.isPingZhuDong)
                {
                    weituo.isPingZhuDong = false;
                    // A failed cancel for a stop-loss close of the active leg falls back the same
                    // way. The handler clears isPingZhuDongAutoZhiSun.
                    if (weituo.isPingZhuDongAutoZhiSun)
                    {
                        doAutoZhiSunPingZhuDongFail(weituo);
                    }
                }
                if (weituo.isAutoZhudongCancelAndReorder)
                {
                    weituo.isAutoZhudongCancelAndReorder = false;
                }
                if (weituo.isAutoTimerZhuiJia)
                {
                    weituo.isAutoTimerZhuiJia = false;
                }
                if (weituo.BeiDongDealedFlag)
                {
                    weituo.BeiDongDealedFlag = false;
                }
                // A failed cancel that was driven by automatic modification also frees
                // canModifyFlag.
                if (weituo.isAutoModify)
                {
                    weituo.isAutoModify = false;
                    weituo.canModifyFlag = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 服务器撤单应答后的窗口数据更新
        /// </summary>
        /// <param name="updateInfo"></param>
        public void doAfterCancelResponsed(WeiTuoInfo updateInfo)
        {
            try
            {
                // The branches are exclusive and checked in this order, so the chase flag wins
                // even when other flags are also set. Each of the first three branches clears its
                // own flag before the follow-up call, so a repeated response does not repeat the
                // action.
                if (updateInfo.isZhuiDan)
                {
                    updateInfo.isZhuiDan = false;
                    updateInfo.isZhuiDanOrdered = true;
                    //被动腿撤单应答时，检查是否要对主动腿进行响应操作
                    //处理自动追单
                    main.strategyTriggerLogic.BeiDongZhuiDanInnerCanceledOrder(updateInfo);
                }
                else if (updateInfo.isPingZhuDong)
                {
                    updateInfo.isPingZhuDong = false;
                    // The PingCangZhuDong mode is chosen by flag: 1 when isPingZhuDongAutoTimer is
                    // set, 2 when isPingZhuDongAutoZhiSun is set, and 3 for any other close of the
                    // active leg.
                    if (updateInfo.isPingZhuDongAutoTimer)
                    {
                        main.strategyTriggerLogic.PingCangZhuDong(updateInfo, 1);
                    }
                    else if (updateInfo.isPingZhuDongAutoZhiSun)
                    {
                        main.strategyTriggerLogic.PingCangZhuDong(updateInfo, 2);
                    }
                    else
                    {
                        //平主动腿的在这里处理：应该是在主动撤单后再平仓
                        main.strategyTriggerLogic.PingCangZhuDong(updateInfo, 3);
                    }
                }
                else if (updateInfo.isAutoZhudongCancelAndReorder)
                {
                    //如果是自动追单止损时，撤消主动腿委托后发出的，重新下单
                    updateInfo.isAutoZhudongCancelAndReorder = false;

                    main.strategyTriggerLogic.ReorderZhuDong(updateInfo);
                }
                else if (updateInfo.isAutoTimerZhuiJia)
                {
                    // isZhuiJia is cleared and isZhuiJiaOrdered is set before
                    // BeiDongZhuiJiaInnerCanceledOrder runs, so the follow-up sees the chase as
                    // already ordered.
                    updateInfo.isZhuiJia = false;
                    updateInfo.isZhuiJiaOrdered = true;
                    //被动腿撤单应答时，检查是否要对主动腿进行响应操作
                    //处理自动追单
                    main.strategyTriggerLogic.BeiDongZhuiJiaInnerCanceledOrder(updateInfo);
                }
                else
                {

                    // For an ordinary cancel, a child linked to an active-leg order is marked with
                    // BeiDongDealedFlag. The parent strategy order's status is then recalculated
                    // from its children.
                    if (updateInfo.zhudongWeituoInfo != null)
                    {
                        if (updateInfo.BeiDongDealedFlag == false)
                        {
                            updateInfo.BeiDongDealedFlag = true;
                        }

                    }
                    //更新子单的状态
                    updateStrategyOrderStatus(updateInfo.strategyWeituoInfo);
                }
                // closeDanTuiWin runs after every branch. The only exception is when one of the
                // calls above throws, in which case the exception is logged instead.
                closeDanTuiWin(updateInfo);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 追单撤单后的重新下单
        /// </summary>
        /// <param name="weituo"></param>
        public void ReorderZhuDong(WeiTuoInfo weituo)
        {
            try
            {
                // Leaves silently, without resubmitting, when the parent strategy order, its
                // StockInfo, or the StockInfo of legs 0 or 1 cannot be found.
                if (weituo.strategyWeituoInfo == null)
                {
                    return;
                }
                StockInfo heyue = GlobalFunctions.GetStockInfoStrategy(weituo.strategyWeituoInfo.code);
                if (heyue == null)
                {
                    return;
                }
                // Leg layout: selfList[0] is the active leg that is priced and resubmitted,
                // selfList[1] supplies the base quote, and selfList[2], in a three-leg strategy,
                // supplies a second base. The strategy therefore needs at least two legs.
                StrategyCombination strategy = heyue.strategyInfo;
                StrategyDetailDef selfDef = strategy.selfList[0];
                // The resubmitted quantity is the unfilled remainder. For example, tradeNumber 10
                // with okNumber 4 gives 6.
                int reorderNumber = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                //重新计算主动腿的下单价格
                decimal reorderPrice = 0;
                StockInfo futuresInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategy.selfList[1]);
                StockInfo selfInfoZhu = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategy.selfList[0]);
                if (futuresInfo == null || selfInfoZhu == null)
                {
                    return;
                }
                decimal minPriceChange_zhu = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selfInfoZhu));
                //现在的主动腿的基础价格
                decimal jichuPrice = 0;
                // selfTimeSecond is always 0, so the base price is just the quote. Types 1/3 and
                // 2/4 compute the same value, and for a priceTypeDetailTypeReal outside 1–4
                // jichuPrice stays 0.
                decimal selfTimeSecond = 0;
                // A buy takes leg 1's buyPrice and a sell takes its salePrice. Both pass through
                // getMarketHideData and PaseDecimal first.
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    //买的跟买一 （委买十档最高价），主动腿的超价在原来的价格追加
                    if (strategy.priceTypeDetailTypeReal == 1 || strategy.priceTypeDetailTypeReal == 3)
                    {
                        jichuPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(futuresInfo.buyPrice)) - selfTimeSecond;
                    }
                    else if (strategy.priceTypeDetailTypeReal == 2 || strategy.priceTypeDetailTypeReal == 4)
                    {
                        jichuPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(futuresInfo.buyPrice)) - selfTimeSecond;
                    }
                }
                else
                {
                    //卖的跟卖一 （委卖十档最低价），主动腿的超价在原来的价格追加
                    if (strategy.priceTypeDetailTypeReal == 1 || strategy.priceTypeDetailTypeReal == 3)
                    {
                        jichuPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(futuresInfo.salePrice)) + selfTimeSecond;
                    }
                    else if (strategy.priceTypeDetailTypeReal == 2 || strategy.priceTypeDetailTypeReal == 4)
                    {

                        jichuPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(futuresInfo.salePrice)) + selfTimeSecond;
                    }
                }

                //当双腿的时候，只需要计算当前主动腿的价格了
                if (strategy.selfList.Count == 2)
                {
                    // With two legs, calStrategyZhuDongOrderPrice writes reorderPrice through ref
                    // from one base price. With three legs, calStrategyZhuDongOrderPrice2 uses two
                    // base prices. With any other leg count, reorderPrice stays 0 until the
                    // tolerance is added.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    calStrategyZhuDongOrderPrice(ref reorderPrice, weituo.strategyWeituoInfo, strategy, jichuPrice, selfInfoZhu, weituo.buySale, minPriceChange_zhu);
                    sw.Stop();
                    TimeSpan ts1 = sw.Elapsed;
                }
                else if (strategy.selfList.Count == 3)
                {

                    // The third leg's base price is taken the same way from its own quotes.
                    // selfSeconds2 is 0, so no offset is applied.
                    StockInfo selfInfoDaowei = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategy.selfList[2]);
                    decimal jichuPrice2 = 0;
                    decimal selfSeconds2 = 0;
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //买的跟买一 （委买十档最高价），主动腿的超价在原来的价格追加
                        if (strategy.priceTypeDetailTypeReal == 1 || strategy.priceTypeDetailTypeReal == 3)
                        {
                            jichuPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoDaowei.buyPrice)) - selfSeconds2;
                        }
                        else if (strategy.priceTypeDetailTypeReal == 2 || strategy.priceTypeDetailTypeReal == 4)
                        {
                            jichuPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoDaowei.buyPrice)) - selfSeconds2;
                        }
                    }
                    else
                    {
                        //卖的跟卖一 （委卖十档最低价），主动腿的超价在原来的价格追加
                        if (strategy.priceTypeDetailTypeReal == 1 || strategy.priceTypeDetailTypeReal == 3)
                        {
                            jichuPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoDaowei.salePrice)) + selfSeconds2;
                        }
                        else if (strategy.priceTypeDetailTypeReal == 2 || strategy.priceTypeDetailTypeReal == 4)
                        {

                            jichuPrice2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoDaowei.salePrice)) + selfSeconds2;
                        }
                    }
                    Stopwatch sw1 = new Stopwatch();
                    sw1.Start();
                    //执行公式
                    calStrategyZhuDongOrderPrice2(ref reorderPrice, weituo.strategyWeituoInfo, strategy, jichuPrice, jichuPrice2, selfInfoZhu, weituo.buySale, minPriceChange_zhu);
                    sw1.Stop();
                    TimeSpan ts1 = sw1.Elapsed;
                }
                //判断是否主动腿容忍度
                //主动  容忍度判断
                if (selfDef != null && selfDef.priceTolerance != 0)
                {
                    // The tolerance moves the price by priceTolerance ticks: up for a buy, down
                    // for a sell. For example, tolerance 2 with a tick of 0.2 adds 0.4 to a buy
                    // price.
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        reorderPrice += selfDef.priceTolerance * minPriceChange_zhu;
                    }
                    else
                    {
                        reorderPrice -= selfDef.priceTolerance * minPriceChange_zhu;
                    }

                }
                //策略追单，最终委托价格
                decimal final_self_Price_left = 0;// 上限
                decimal final_self_Price_right = 0;//下限
                decimal finalSelfPrice = 0;//委托下单价格
                //目前：防守腿的上板下板都改成用主动腿的行情的买1卖1了
                decimal jichuPrice_fangshoutui_zhudong = 0;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    jichuPrice_fangshoutui_zhudong = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoZhu.buyPrice));

                }
                else
                {
                    jichuPrice_fangshoutui_zhudong = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoZhu.salePrice));
                }
                // With a non-zero mainRange, the bounds form a band around the active leg's
                // same-side quote. For example, buy1 3500, mainRange 3 and tick 1 give left 3503
                // and right 3497. Both bounds are passed to do_order_for_selfstrategy as strings,
                // right before left.
                if (heyue.strategyInfo.mainRange != 0)
                {
                    final_self_Price_left = jichuPrice_fangshoutui_zhudong + heyue.strategyInfo.mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selfInfoZhu));
                    final_self_Price_right = jichuPrice_fangshoutui_zhudong - heyue.strategyInfo.mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selfInfoZhu));
                }
                else
                {
                    // With mainRange 0, both bounds collapse to the active leg's opposite-side
                    // quote: salePrice for a buy and buyPrice for a sell.
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        jichuPrice_fangshoutui_zhudong = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoZhu.salePrice));
                        
                    }
                    else
                    {
                        jichuPrice_fangshoutui_zhudong = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(selfInfoZhu.buyPrice));
                        
                    }
                    final_self_Price_right = jichuPrice_fangshoutui_zhudong;
                    final_self_Price_left = jichuPrice_fangshoutui_zhudong;
                }
                //-----------------------------------------

                do_order_for_selfstrategy(heyue, heyue.strategyInfo, selfDef, weituo.strategyWeituoInfo, reorderPrice, reorderNumber, null, false, true, false, null, final_self_Price_right.ToString(), final_self_Price_left.ToString(), 0);
                // The log records the old and recalculated prices, the quantity, the tolerance,
                // leg 1's quotes and tick, and the strategy formula.
                GlobalFunctions.logTradeData("主动腿撤单后再下单：合约=" + weituo.code + ";买卖=" + weituo.buySale + ";原价格=" + weituo.tradePrice + ";价格=" + reorderPrice + ";数量=" + reorderNumber + ";容忍度=" + selfDef.priceTolerance + ";行情买价=" + futuresInfo.buyPrice + ";行情卖价=" + futuresInfo.salePrice + ";安全深度=" + selfDef.safeDeep + ";最小跳点=" + futuresInfo.minPriceChange + ";策略公式=" + strategy.price, null, null);

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
