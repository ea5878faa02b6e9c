/*
 * Builds strategy order records from incoming order messages and decides whether a contract is
 * inside its trading session right now. A strategy order data check is started by
 * doStrategyOrderDataCheck, which raises a set of flags and may refresh order data, and is cleared
 * again by resetStrategyOrderDataCheckData. For session times, checkFuturesTradeTime narrows the
 * global DST and trade-time tables with getSingeDstInfo and getSingeTradeTime.
 * getSingleTradeTimeInfoBySW then picks the summer, winter or no-DST sessions, and
 * calcTradeSessionForCrossDay rewrites sessions past midnight as hours of 24 or more before the
 * current time is compared. checkInnerTradeTimeForStrategy uses fixed windows per exchange and
 * product code. generateWeiTuoInfoByOrderInfoStrategy calls it to block inner triggering outside
 * those windows, and shares state through GlobalValues and main.
 */
using System;
using System.Collections.Generic;
using BaseLib;
using CommonClassLib;
using System.Windows.Forms;
using System.Collections.Concurrent;
using CommonFunction;
using System.Linq;
using BaseLib.Bean;
using HPSocketCS;
using DevExpress.XtraGrid.Columns;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.Mail;
using DevExpress.XtraGrid.Views.Layout;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Services;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        /// <summary>
        /// Host form; this class reaches main.mainLogicObj and main.frontServerConnectionObj_CITT
        /// through it.
        /// </summary>
        public FormMain main;   //存放了控制范围主程序

        /// <summary>
        /// 最新逻辑止损止赢触发列表
        /// </summary>
        public List<StrategyWeiTuoLogic> strategyWeituoLogicList = new List<StrategyWeiTuoLogic>();

        #region 策略止损止盈触发装置


        /// <summary>
        /// 触发开始标志
        /// </summary>
        public bool hasStartTriggerFlag = false;
        public event Action StrategyOrderDetailRefreshCallBack;

        /// <summary>
        /// 是否正在进行策略委托数据比对
        /// </summary>
        public bool isOnDoingStrategyOrderDataCheck = false;

        /// <summary>
        /// 策略整体委托处理机制是否正常
        /// </summary>
        public bool IsStrategyOrderDataChecking = false;

        /// <summary>
        /// 策略整体委托明细处理机制是否正常
        /// </summary>
        public bool IsStrategyOrderDetailDataChecking = false;

        /// <summary>
        /// Set when a check starts, from whether the outer (Futures) and inner (FuturesCN) accounts
        /// are logged in.
        /// </summary>
        public bool isNeedCheckFuturesOut = false;
        public bool isNeedCheckFuturesInner = false;
        /// <summary>
        /// Cleared together with the other check flags by resetStrategyOrderDataCheckData.
        /// </summary>
        public bool isDataCheckedFuturesOut = false;
        public bool isDataCheckedFuturesInner = false;

        /// <summary>
        /// 策略委托数据校对：开始时间（30 秒未完成即复位）与完成后是否提示
        /// </summary>
        public DateTime checkBeginDateTime = DateTime.Now;
        public bool needConfirm = true;

        /// <summary>
        /// 开始策略委托数据校对（已在校对中则不再开始）：置校对标志，本地策略时先刷新外盘委托，
        /// 内盘已登录时接着刷新内盘委托，回报齐后由 updateStrategyOrderDataByDataCheck 比对；
        /// 策略服务器的委托与明细两路回报各自清除自己的标志
        /// </summary>
        public void doStrategyOrderDataCheck()
        {
            // Re-entry guard: this flag is not cleared here, so no new check can start until
            // resetStrategyOrderDataCheckData runs.
            if (isOnDoingStrategyOrderDataCheck)
            {
                return;
            }
            // Start time of the check, so that its elapsed time can be measured from here.
            checkBeginDateTime = DateTime.Now;
            isOnDoingStrategyOrderDataCheck = true;
            IsStrategyOrderDataChecking = true;
            IsStrategyOrderDetailDataChecking = true;
            // The login states are recorded at the start of the check and are not read again while
            // it runs.
            isNeedCheckFuturesOut = AccountManager.Futures.IsLoggedIn;
            isNeedCheckFuturesInner = AccountManager.FuturesCN.IsLoggedIn;
            if (GlobalValues.isStrategyOnLocalFlag)
            {
                // The refresh is only requested when the strategy runs locally; otherwise the
                // method just sets the flags and returns.
                main.mainLogicObj.doFreshOrderDataListFutures();
            }
        }

        /// <summary>
        /// 策略委托数据校对结束或失败后复位所有校对标志
        /// </summary>
        public void resetStrategyOrderDataCheckData()
        {
            // Clears every flag that doStrategyOrderDataCheck sets, plus the two isDataChecked
            // flags, so the next call to doStrategyOrderDataCheck is not blocked.
            isOnDoingStrategyOrderDataCheck = false;
            IsStrategyOrderDataChecking = false;
            IsStrategyOrderDetailDataChecking = false;
            isNeedCheckFuturesOut = false;
            isNeedCheckFuturesInner = false;
            isDataCheckedFuturesOut = false;
            isDataCheckedFuturesInner = false;
        }


        /// <summary>
        /// Parses the serialized order in obj.infoT into a new WeiTuoInfo with status
        /// TRADE_STATUS_WEICHUFA and okNumber "0", and registers it in the local dictionary, in
        /// both strategy order lists (newest first) and in the contract's strategyOrderList. It
        /// then logs it and may mark the contract for a new market subscription. Any exception is
        /// logged and swallowed, so entries already added before the failure stay where they are.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoStrategy(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.MyReadString(obj.infoT);

                // The order is keyed by obj.localSystemCode; the same code is later used as the
                // dictionary key.
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = orderInfo.code;
                // Submit, date and time stamps come from the local clock at the moment the message
                // is handled, not from the message.
                weituo.submitTime = GlobalFunctions.getCurrentDateTime("yyyy-MM-dd HH:mm:ss");
                weituo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                weituo.time = GlobalFunctions.getCurrentTime();
                StockInfo stock = GlobalFunctions.GetStockInfoStrategy(orderInfo.code);
                // Price decimal places default to 0 when the contract is not found; otherwise they
                // come from the contract.
                int dotNumber = 0;
                if (stock != null)
                {
                    dotNumber = GlobalFunctions.getMoneyDotLength(stock);
                    weituo.currencyName = stock.currencyName;
                    weituo.currencyNo = stock.currencyNo;
                    weituo.strategyInfo = stock.strategyInfo;
                    weituo.strategyId = stock.strategyInfo.fKeyId;
                }
                weituo.name = stock.name;
                weituo.jiaoyisuo_code = orderInfo.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(orderInfo.buySale);
                weituo.orderType = FrontServerLogic.getOrderTypeByCd(orderInfo.priceType);
                weituo.priceType = orderInfo.priceType;
                // A limit price is only written for priceType "1" or "3"; for any other type
                // tradePrice keeps whatever value the passed-in object already had.
                if ((weituo.priceType == "1") || (weituo.priceType == "3"))
                {
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(orderInfo.orderPrice, dotNumber);
                }
                weituo.tradeNumber = orderInfo.orderNumber;
                weituo.xiadanUser = orderInfo.userId;
                weituo.tradeType = FrontServerLogic.getTradeTypeNameByCode(orderInfo.FIsRiskOrder);      //0 普通 1 风险
                weituo.status = GlobalConstants.TRADE_STATUS_WEICHUFA;   //委托状态
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(orderInfo.validDate);
                weituo.MaxShow = orderInfo.MaxShow;
                weituo.MinQty = orderInfo.MinQty;
                // An empty trigger price is formatted as "0" with the contract's decimal places,
                // e.g. "0.00" when dotNumber is 2.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(orderInfo.triggerPrice) ? "0" : orderInfo.triggerPrice, dotNumber);

                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // Only for strategies with an inner contract: a numeric addReduce is mapped
                // through getAddReduceByCode, and a non-numeric one is copied as is.
                if (GlobalFunctions.hasInnerContract(stock.strategyInfo))
                {
                    if (GlobalFunctions.IsInteger(orderInfo.addReduce))
                    {
                        weituo.addReduce = GlobalFunctions.getAddReduceByCode(orderInfo.addReduce);
                    }
                    else
                    {
                        weituo.addReduce = orderInfo.addReduce;
                    }
                    // The parsed order is written back to obj.infoT, so the caller's message
                    // carries the re-serialized OrderInfo after this call.
                    obj.infoT = orderInfo.MyToString();
                }
                // The first record for a localSystemCode is kept; a duplicate code does not
                // replace it.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // Each list is locked separately and the new record goes to index 0, so the newest
                // order is always first.
                lock (GlobalValues.WeiTuoDataListStrategyAll)
                {
                    GlobalValues.WeiTuoDataListStrategyAll.Insert(0, weituo);
                }
                lock (GlobalValues.WeiTuoDataListStrategy)
                {
                    GlobalValues.WeiTuoDataListStrategy.Insert(0, weituo);
                }
                // The display list is rebuilt after the inserts, and the top row, which is the
                // newest order, is then selected.
                GlobalFunctions.LoadWeituoDataListStrategyShow();

                if (GlobalValues.StrategyOrderView.Rows.Count > 0)
                {
                    GlobalValues.StrategyOrderView.Rows[0].Selected = true;
                }

                // Duration protection: for each detail of codeType "2", when the config flag is
                // "1", an inner contract outside its trading window disables inner triggering for
                // this order. The loop stops at the first such contract.
                foreach (StrategyDetailDef strategy in stock.strategyInfo.selfList)
                {
                    if (strategy.codeType == "2")
                    {
                        StockInfo tmpStock = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategy);
                        if (GlobalFunctions.getIniValueFromDic(
                                                "common",
                                                "common_strategyset_duration_protection_flag",
                                                GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!checkInnerTradeTimeForStrategy(tmpStock))
                            {
                                weituo.canTriggerFlagInner = false;
                                break;
                            }
                        }
                    }
                }

                // The contract keeps its own list of strategy orders in addition to the global
                // lists.
                stock.strategyOrderList.Add(weituo);   //加入对应合约中的df

                logOrder(weituo, stock.strategyInfo, null, StrategyActionType.StrategyOrder, "", "");

                // The flag is set on a separate task, so the method returns without waiting for
                // it; only productType "D" contracts are flagged.
                new System.Threading.Tasks.Task(() =>
                {
                    if (stock.productType == "D")
                    {
                        stock.hasNewMarketNeedUpdate = true;   //触发产品服务器再次行情订阅
                    }
                }).Start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Replaces the contents of singleDstinfo with the DST entries whose exchangeCode equals
        /// commodityNo or, when commodityNo is empty, equals exChangeNo. Null entries are skipped.
        /// A non-empty commodityNo is the only key tried even if it matches nothing. If the source
        /// list is null or empty, or nothing matches, singleDstinfo is left untouched.
        /// </summary>
        public void getSingeDstInfo(string exChangeNo, string commodityNo, List<DstInfo> dstinfo, ref List<DstInfo> singleDstinfo)
        {
            if (dstinfo != null && dstinfo.Count > 0)
            {
                if (!string.IsNullOrEmpty(commodityNo))
                {
                    List<DstInfo> listNweDstinfo = dstinfo.FindAll(p =>
                    {
                        if (p == null)
                        {
                            return false;
                        }
                        return p.exchangeCode == commodityNo;
                    });
                    if (listNweDstinfo != null && listNweDstinfo.Count > 0)
                    {
                        singleDstinfo.Clear();
                        singleDstinfo.AddRange(listNweDstinfo);
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(exChangeNo))
                {
                    List<DstInfo> listNweDstinfo = dstinfo.FindAll(p =>
                    {
                        if (p == null)
                        {
                            return false;
                        }
                        return p.exchangeCode == exChangeNo;
                    });
                    if (listNweDstinfo != null && listNweDstinfo.Count > 0)
                    {
                        singleDstinfo.Clear();
                        singleDstinfo.AddRange(listNweDstinfo);
                    }
                }
            }
        }

        /// <summary>
        /// When the inputs are usable, the ref argument is replaced by a new list holding every
        /// session whose commodityNo matches. Otherwise the caller's list stays as it was, which is
        /// empty for the callers in this class.
        /// </summary>
        public void getSingeTradeTime(string commodityNo, List<CommodityTradeTimeInfo> tardeTimeinfo, ref List<CommodityTradeTimeInfo> singleTradeTimeinfo)
        {
            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0 && !string.IsNullOrEmpty(commodityNo))
            {
                // FindAll returns an empty list when nothing matches, so the result is never null
                // on this path.
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.commodityNo == commodityNo);
            }
        }

        /// <summary>
        /// Returns true when the current local time is strictly inside one of the contract's
        /// sessions for the trade day. It returns false for a null contract, when no sessions are
        /// found, or on any exception.
        /// </summary>
        public bool checkFuturesTradeTime(StockInfo stock)
        {
            try
            {
                bool isOrganizedWork = false;    //交易状态

                if (stock == null)
                {
                    return false;
                }

                //解析的时间
                DateTime currentTime = GlobalValues.tradeDay.AddDays(0);
                // Session dates are built from GlobalValues.tradeDay rather than today's date.
                DateTime stopTime = GlobalValues.tradeDay.AddDays(0);

                List<DstInfo> lstCheckDstinfo = new List<DstInfo>();
                // Only the exchange code is passed, so DST entries are matched against
                // stock.jiaoyisuo.
                getSingeDstInfo(stock.jiaoyisuo, "", GlobalValues.lstDstInfo, ref lstCheckDstinfo);

                string symbol = stock.commodityNo;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // For inner futures, the commodity code is converted with
                    // changeInnerCommondityNoFromUpToZd before the trade-time table is searched.
                    symbol = GlobalFunctions.changeInnerCommondityNoFromUpToZd(symbol, stock.jiaoyisuo);
                }
                List<CommodityTradeTimeInfo> lstCheckTradeTimeInfo = new List<CommodityTradeTimeInfo>();
                getSingeTradeTime(symbol, GlobalValues.lstTradeTimeInfo, ref lstCheckTradeTimeInfo);

                //交易时间
                List<CommodityTradeTimeInfo> lstTradeTimeInfo = this.getSingleTradeTimeInfoBySW(currentTime, lstCheckDstinfo, lstCheckTradeTimeInfo);
                if (lstTradeTimeInfo != null && lstTradeTimeInfo.Count > 0)
                {
                    currentTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);  //保证每到0点时算出来的开市时间是当天的开市时间
                    // Session times are "HHmm" strings; the first session's open gives the day's
                    // opening time.
                    currentTime = currentTime.AddHours(int.Parse(lstTradeTimeInfo[0].open.Substring(0, 2)));
                    currentTime = currentTime.AddMinutes(int.Parse(lstTradeTimeInfo[0].open.Substring(2, 2)));

                    // For sessions flagged isNextDay, if the computed open is 10 minutes or more
                    // after now, the open moves back to the previous weekday. Example: trade day
                    // Monday, open 21:00, now Monday 01:00, so Monday 21:00 is at or after 01:10;
                    // stepping back gives Sunday, then Saturday, then Friday 21:00.
                    if (lstTradeTimeInfo[0].isNextDay == "1")
                    {
                        DateTime tmpTime = DateTime.Now;
                        //开市时间晚于当前时间10分钟以上，则开市日期往前推一天（跳过周末）
                        if (currentTime.CompareTo(tmpTime.AddMinutes(10)) >= 0)
                        {
                            currentTime = currentTime.AddDays(-1);
                            while (currentTime.DayOfWeek == DayOfWeek.Saturday || currentTime.DayOfWeek == DayOfWeek.Sunday)
                            {
                                currentTime = currentTime.AddDays(-1);
                            }
                        }
                    }

                    // The close is built on the same date as the (possibly moved) open, using the
                    // last session's close; for isNextDay sessions it is pushed forward past a
                    // weekend.
                    stopTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);  //保证每到0点时算出来的闭市时间是当天的闭市时间
                    stopTime = stopTime.AddHours(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(0, 2)));
                    stopTime = stopTime.AddMinutes(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(2, 2)));
                    if (lstTradeTimeInfo[0].isNextDay == "1")
                    {
                        while (stopTime.DayOfWeek == DayOfWeek.Saturday || stopTime.DayOfWeek == DayOfWeek.Sunday)
                        {
                            stopTime = stopTime.AddDays(1);
                        }
                    }

                    List<DateTime[]> listTradeTimeRange = new List<DateTime[]>();
                    DateTime nowTime = DateTime.Now;
                    for (int i = 0; i < lstTradeTimeInfo.Count; i++)
                    {
                        CommodityTradeTimeInfo time = lstTradeTimeInfo[i];
                        // Each session range is [open, close] on the open date. Hours of 24 or
                        // more from calcTradeSessionForCrossDay roll into the next day, e.g.
                        // "2630" becomes 02:30 the following day.
                        DateTime[] item = new DateTime[]
                        {
                            DateTime.MinValue ,
                            DateTime.MaxValue
                        };
 
                        item[0] = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);
                        item[1] = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);

                        item[0] = item[0].AddHours(int.Parse(time.open.Substring(0, 2)));
                        item[0] = item[0].AddMinutes(int.Parse(time.open.Substring(2, 2)));

                        item[1] = item[1].AddHours(int.Parse(time.close.Substring(0, 2)));
                        item[1] = item[1].AddMinutes(int.Parse(time.close.Substring(2, 2)));
                        listTradeTimeRange.Add(item);

                        // Both bounds are exclusive: exactly at the open or close minute the
                        // contract counts as not trading. The loop stops at the first matching
                        // session.
                        if (nowTime.CompareTo(item[0]) > 0 && nowTime.CompareTo(item[1]) < 0)   //在交易时段中
                        {
                            isOrganizedWork = true;  //交易时间
                            break;
                        }
                    }
                }

                return isOrganizedWork;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }


        /// <summary>
        /// 按夏令时/冬令时取当前适用的交易时段
        /// </summary>
        /// <param name="marketTime"></param>
        /// <param name="singleDstinfo"></param>
        /// <param name="singleTradeTimeinfo"></param>
        /// <returns></returns>
        public List<CommodityTradeTimeInfo> getSingleTradeTimeInfoBySW(DateTime marketTime,
                 List<DstInfo> singleDstinfo, List<CommodityTradeTimeInfo> singleTradeTimeinfo)
        {
            try
            {
                List<CommodityTradeTimeInfo> singleTradeTimeinfoRes = null;
                List<CommodityTradeTimeInfo> tmpListsingleTradeTimeinfo = null;
                DstInfo curDstInfo = null;
                string summerType = MarketConst.DST_NONE;
                if (singleDstinfo != null && singleDstinfo.Count > 0)
                {
                    curDstInfo = singleDstinfo.FirstOrDefault(a => { return a.year.Equals(marketTime.Year.ToString()); });
                }

                if (singleTradeTimeinfo != null && singleTradeTimeinfo.Count > 0)
                {
                    // LastOrDefault depends on the list's order, not on the smallest or largest
                    // expireDate.
                    CommodityTradeTimeInfo lastTimeInfo = singleTradeTimeinfo.LastOrDefault(a => { return a.expireDate.CompareTo(marketTime) >= 0; });
                    if (lastTimeInfo != null)
                    {
                        singleTradeTimeinfoRes = singleTradeTimeinfo.FindAll(a => { return a.expireDate.CompareTo(lastTimeInfo.expireDate) == 0; });
                        if (singleTradeTimeinfoRes != null && singleTradeTimeinfoRes.Count > 0)
                        {
                            tmpListsingleTradeTimeinfo = new List<CommodityTradeTimeInfo>();
                            foreach (CommodityTradeTimeInfo item in singleTradeTimeinfoRes)
                            {
                                // Clones are used because calcTradeSessionForCrossDay rewrites
                                // open and close on the items it receives.
                                tmpListsingleTradeTimeinfo.Add((CommodityTradeTimeInfo)item.Clone());
                            }
                        }
                        else
                        {
                            return tmpListsingleTradeTimeinfo;
                        }

                        // Clears only the FindAll result list; the clones in
                        // tmpListsingleTradeTimeinfo are what the method goes on to use.
                        singleTradeTimeinfoRes.Clear();
                        if (tmpListsingleTradeTimeinfo != null && tmpListsingleTradeTimeinfo.Count > 0)
                        {
                            // The season type of the first session decides how the rest are
                            // filtered.
                            if (tmpListsingleTradeTimeinfo[0].summerType == int.Parse(MarketConst.DST_NONE))
                            {
                                summerType = MarketConst.DST_NONE;
                            }
                            else if (tmpListsingleTradeTimeinfo[0].summerType == int.Parse(MarketConst.DST_SUMMER) || tmpListsingleTradeTimeinfo[0].summerType == int.Parse(MarketConst.DST_WINTER))
                            {
                                if (curDstInfo != null)
                                {//取DST判断条件
                                    // Season boundaries are the year's summerFrom and winterFrom
                                    // dates at the first session's opening time. The winter
                                    // boundary is shifted by one hour.
                                    DateTime sSummer = DateTime.Parse(curDstInfo.year + "-" + curDstInfo.summerFrom + " " + tmpListsingleTradeTimeinfo[0].open.Substring(0, 2) + ":" + tmpListsingleTradeTimeinfo[0].open.Substring(2, 2));
                                    DateTime sWinter = DateTime.Parse(curDstInfo.year + "-" + curDstInfo.winterFrom + " " + tmpListsingleTradeTimeinfo[0].open.Substring(0, 2) + ":" + tmpListsingleTradeTimeinfo[0].open.Substring(2, 2)).AddHours(1);
                                    // When the winter start comes first in the year, marketTime
                                    // between winter and summer start is winter and everything
                                    // else is summer. Otherwise the range between summer and
                                    // winter start is summer.
                                    if (sWinter.CompareTo(sSummer) < 0)
                                    {
                                        if (marketTime.CompareTo(sWinter) >= 0 && marketTime.CompareTo(sSummer) < 0)
                                        {
                                            summerType = MarketConst.DST_WINTER;
                                        }
                                        else
                                        {
                                            summerType = MarketConst.DST_SUMMER;
                                        }
                                    }
                                    else
                                    {
                                        if (marketTime.CompareTo(sSummer) >= 0 && marketTime.CompareTo(sWinter) < 0)
                                        {
                                            summerType = MarketConst.DST_SUMMER;
                                        }
                                        else
                                        {
                                            summerType = MarketConst.DST_WINTER;
                                        }
                                    }
                                }
                            }
                            // If there is no DST entry for the year, summerType is still DST_NONE
                            // here, so only sessions of type DST_NONE are kept.
                            tmpListsingleTradeTimeinfo = tmpListsingleTradeTimeinfo.FindAll(o => { return o.summerType == int.Parse(summerType); });
                            calcTradeSessionForCrossDay(tmpListsingleTradeTimeinfo);
                        }
                    }
                }
                return tmpListsingleTradeTimeinfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 交易时段(跨日处理）
        /// </summary>
        private void calcTradeSessionForCrossDay(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            try
            {
                for (int i = 0; i < lstTradeTimeInfo.Count; i++)
                {
                    CommodityTradeTimeInfo item = lstTradeTimeInfo[i];
                    if (item.crossday > 0)
                    {
                        //crossday  跨日天数
                        string strHour = item.closeUncalc.Substring(0, 2);
                        string strMinute = item.closeUncalc.Substring(2, 2);
                        strHour = ((item.crossday * 24) + GlobalFunctions.PaseInt(strHour)).ToString().PadLeft(2, '0');
                        item.close = strHour + strMinute;
                    }
                    else if (item.stage != "a" && i > 0)
                    {
                        //前一时段已跨过零点时，本时段的开市和收市时间都加24小时
                        if (lstTradeTimeInfo[i - 1].close.Substring(0, 2).CompareTo("24") >= 0
                            || lstTradeTimeInfo[i - 1].close.CompareTo(lstTradeTimeInfo[i].open) >= 0)
                        {
                            // The close is rebuilt from closeUncalc, while the open is rebuilt
                            // from the current open value.
                            string strHour = item.closeUncalc.Substring(0, 2);
                            string strMinute = item.closeUncalc.Substring(2, 2);
                            strHour = (24 + GlobalFunctions.PaseInt(strHour)).ToString().PadLeft(2, '0');
                            item.close = strHour + strMinute;
                            strHour = item.open.Substring(0, 2);
                            strMinute = item.open.Substring(2, 2);
                            strHour = (24 + GlobalFunctions.PaseInt(strHour)).ToString().PadLeft(2, '0');
                            item.open = strHour + strMinute;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Checks a domestic contract against fixed session windows for its exchange, plus night
        /// windows by product code. It returns false for a null contract, and also when
        /// InnerTradeFlag is off and there is no inner trade connection. Any exception is logged
        /// and the method returns false.
        /// </summary>
        public bool checkInnerTradeTimeForStrategy(StockInfo heyue)
        {
            bool inTradeTime = false;
            try
            {
                if (heyue == null)
                {
                    return false;
                }
                if (!GlobalValues.InnerTradeFlag)
                {
                    if (main.frontServerConnectionObj_CITT == null || main.frontServerConnectionObj_CITT.tradeInnerObj == null)
                    {
                        return false;
                    }
                }
                string last_trade_day = heyue.FLastTradeDay;//最后交易日
                string exchange = heyue.jiaoyisuo;       //交易所编码
                // Product codes are lowercased so that they match the lowercase names in the
                // night-session lists.
                string symbol = heyue.commodityNo.ToLower();      //合约编码
                string server_date = DateTime.Now.ToString("yyyyMMdd");
                // With InnerTradeFlag on, both times are the local time of day with no offset, and
                // only time1 is cut to "HH:mm:ss" below.
                string time1 = DateTime.Now.TimeOfDay.ToString();
                string time2 = DateTime.Now.TimeOfDay.ToString();


                if (!GlobalValues.InnerTradeFlag)
                {
                    // With InnerTradeFlag off, the inner server's clock is used. time1 is 60
                    // seconds ahead and time2 is 50 seconds behind, so the window
                    // "09:01:00"–"10:14:00" accepts server times from 09:00:00 to 10:14:50.
                    DateTime datetime = GlobalFunctions.getInnerServerTradeDateTime();

                    server_date = datetime.ToString("yyyyMMdd");
                    try
                    {
                        time1 = datetime.AddSeconds(60).ToString("HH:mm:ss");
                        time2 = datetime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                    catch (Exception ex)
                    {
                        // If formatting fails, the times fall back to the local clock with the
                        // same offsets.
                        GlobalFunctions.logOperation("checkInnerTradeTimeForStrategy datetime=" + datetime.ToString("yyyy-MM-dd HH:mm:ss"));
                        GlobalFunctions.logException(ex);
                        datetime = DateTime.Now;
                        time1 = datetime.AddSeconds(60).ToString("HH:mm:ss");
                        time2 = datetime.AddSeconds(-50).ToString("HH:mm:ss");
                    }
                }
                time1 = time1.Substring(0, 8);
                // On a contract's last trading day, the code "CFFEX" uses an afternoon window
                // ending at 14:59:00 instead of 15:14:00.
                if (last_trade_day == server_date && exchange == "CFFEX")
                {
                    if (((time1.CompareTo("09:16:00") >= 0) && (time2.CompareTo("11:29:00") <= 0)) ||
                            ((time1.CompareTo("13:01:00") >= 0) && (time2.CompareTo("14:59:00") <= 0)))
                    {
                        inTradeTime = true;
                    }
                }
                else
                {
                    // isSHINEExchange, "DCE" and "CZCE" all use the same three day windows;
                    // "CFFEX" has two windows.
                    if (GlobalFunctions.isSHINEExchange(exchange))
                    {
                        if (((time1.CompareTo("09:01:00") >= 0) && (time2.CompareTo("10:14:00") <= 0)) ||
                            ((time1.CompareTo("10:31:00") >= 0) && (time2.CompareTo("11:29:00") <= 0)) ||
                            ((time1.CompareTo("13:31:00") >= 0) && (time2.CompareTo("14:59:00") <= 0)))
                        {
                            inTradeTime = true;
                        }
                    }
                    else if (exchange == "DCE")
                    {
                        if (((time1.CompareTo("09:01:00") >= 0) && (time2.CompareTo("10:14:00") <= 0)) ||
                            ((time1.CompareTo("10:31:00") >= 0) && (time2.CompareTo("11:29:00") <= 0)) ||
                            ((time1.CompareTo("13:31:00") >= 0) && (time2.CompareTo("14:59:00") <= 0)))
                        {
                            inTradeTime = true;
                        }
                    }
                    else if (exchange == "CZCE")
                    {
                        if (((time1.CompareTo("09:01:00") >= 0) && (time2.CompareTo("10:14:00") <= 0)) ||
                            ((time1.CompareTo("10:31:00") >= 0) && (time2.CompareTo("11:29:00") <= 0)) ||
                            ((time1.CompareTo("13:31:00") >= 0) && (time2.CompareTo("14:59:00") <= 0)))
                        {
                            inTradeTime = true;
                        }
                    }
                    else if (exchange == "CFFEX")
                    {
                        if (((time1.CompareTo("09:16:00") >= 0) && (time2.CompareTo("11:29:00") <= 0)) ||
                            ((time1.CompareTo("13:01:00") >= 0) && (time2.CompareTo("15:14:00") <= 0)))
                        {
                            inTradeTime = true;
                        }
                    }

                    // Night windows are only tried when no day window matched, whatever the
                    // exchange.
                    if (!inTradeTime)
                    {
                        if (symbol == "au" || symbol == "ag"
                            || symbol == "sc")
                        {
                            // Because every "HH:mm:ss" string is at or after "00:00:00", the
                            // second clause reduces to time2 at or before the window end. A check
                            // at 23:59:30 with the server offset makes time1 "00:00:30", which is
                            // still accepted by that clause.
                            if (((time1.CompareTo("21:01:00") >= 0) && (time1.CompareTo("24:00:00") <= 0)) ||
                                ((time1.CompareTo("00:00:00") >= 0) && (time2.CompareTo("02:29:00") <= 0)))
                            {
                                inTradeTime = true;
                            }
                        }
                        else if (symbol == "cu" || symbol == "al" || symbol == "zn" || symbol == "pb"
                            || symbol == "ni" || symbol == "sn")
                        {
                            if (((time1.CompareTo("21:01:00") >= 0) && (time1.CompareTo("24:00:00") <= 0)) ||
                                ((time1.CompareTo("00:00:00") >= 0) && (time2.CompareTo("00:59:00") <= 0)))
                            {
                                inTradeTime = true;
                            }
                        }
                        else if (symbol == "sr" || symbol == "cf" || 
                            symbol == "rm" || symbol == "me"
                            || symbol == "ma" || symbol == "ta" 
                            || symbol == "fg" || symbol == "oi" 
                            || symbol == "zc" || symbol == "p"
                            || symbol == "j" || symbol == "jm"
                            || symbol == "m" || symbol == "y"
                            || symbol == "a" || symbol == "b"
                            || symbol == "i")
                        {
                            // These codes have no after-midnight window; night trading counts only
                            // from "21:01:00" to "23:29:00", compared on the offset times.
                            if ((time1.CompareTo("21:01:00") >= 0) && (time2.CompareTo("23:29:00") <= 0))
                            {
                                inTradeTime = true;
                            }
                        }
                        else if (symbol == "ru" || symbol == "bu"
                            || symbol == "rb" || symbol == "hc")
                        {
                            if ((time1.CompareTo("21:01:00") >= 0) && (time2.CompareTo("22:59:00") <= 0))
                            {
                                inTradeTime = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return inTradeTime;
        }
        #endregion
    }
}
