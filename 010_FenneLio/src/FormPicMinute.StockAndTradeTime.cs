/*
 * Prepares the minute price chart for one instrument and resets it when the instrument changes.
 * initDataByStockInfo takes one of two paths depending on useNewPicFlag. In the kTime1 path it
 * resets the day totals and asks calTradeTime to turn the session list into tradePeriods. It then
 * hands those periods, with getText and getStyle output, to kTime1 in one TimeArg. In the other
 * path it loads market-specific session tables into marketDataAnalysis and gives myMinuteCanvas a
 * begin time, an end time and rest times. Both paths share the form fields todayfrom, todayTo,
 * tradingDayToday, summerWinter and indexOfTradingDay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using Chart;
using CommonClassLib;
using FenneLio.FormMarket;
using WpfPicture.Minute;
namespace FenneLio
{
    /// <summary>
    /// 股票分时图
    /// </summary>
    public partial class FormPicMinute : FormMarketBaseForm, FormInterface
    {
        #region 订单相关

        /// <summary>
        /// Loads the chart settings for a newly selected instrument; any exception is logged and
        /// the chart is left as far as it got.
        /// </summary>
        private void initDataByStockInfo(StockInfo stockInfo)
        {
            try
            { if (stockInfo == null) return;
                GlobalFunctions.logOperation("开始初始化分时图数据，setKLineInfoByStockInfo:"+this.stockInfo.code);

                setKLineInfoByStockInfo(stockInfo);

                // Chart ordering is turned on only for futures, and only when both global switches
                // are set; otherwise it stays off for this instrument.
                canLineOrder = false;
                if (this.stockInfo.TradeType == TradeType.Futures &&
                    GlobalValues.canUseYingSunFlag &&
                    GlobalValues.CanUseLineOrderFlag)
                {
                    canLineOrder = true;
                }

                if (useNewPicFlag)
                {
                    GlobalFunctions.logOperation("开始初始化分时图数据，隐藏画线下单:" + this.stockInfo.code);
                    // kTime1 is a control, so work on it is marshalled to the UI thread when this
                    // runs on another thread; the same pattern is repeated for Switch below.
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            if (kTime1 != null && isShowLineOrderFlag)
                            { kTime1.HideOrderBox(); }
                        }));
                    }
                    else
                    {
                        if (kTime1 != null && isShowLineOrderFlag)
                        { kTime1.HideOrderBox(); }
                    }


                    // Per-day totals and the last bar are reset so values from the previously
                    // shown instrument don't carry into the new one.
                    totalMoneyToday = 0.0;

                    totalVolToday = 0;
                    indexOfTradingDay = "0y";
                    lastBar = new Bar();

                    tradingDayToday = DateTime.Now;


                    List<Bar> lstBar = new List<Bar>();
                    List<DateTime[]> lstPointTimeInfos = new List<DateTime[]>();


                    setOldClosePrice();

                    GlobalFunctions.logOperation("开始初始化分时图数据，setTradeTime:" + this.stockInfo.code);

                    setTradeTime();
                    // AddDays(0) just copies the DateTime value; setTradeTime must run first
                    // because it sets todayfrom.
                    tradingDayToday = todayfrom.AddDays(0);

                    GlobalFunctions.logOperation("开始初始化分时图数据，getSingleTradeTimeInfoBySW:" + this.stockInfo.code);

                    // Each entry's open and close are read as "HHMM" text: the first two
                    // characters are hours and the next two are minutes, so an open of "2100" puts
                    // todayfrom at 21:00 on its date.
                    var lst = marketDataAnalysis.getSingleTradeTimeInfoBySW(todayfrom);
                    // tradePeriods is cleared here so a failed lookup can't leave the previous
                    // instrument's sessions in place.
                    tradePeriods = null;
                    if (lst != null && lst.Count > 0)
                    {
                        todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                        todayfrom = todayfrom.AddHours(int.Parse(lst[0].open.Substring(0, 2)));
                        todayfrom = todayfrom.AddMinutes(int.Parse(lst[0].open.Substring(2, 2)));
                        calTradeTime(lst);
                        // If the East-8 clock plus 15 minutes is still at or before the first
                        // open, the chart shows the previous day instead. With a 09:00 open, 08:40
                        // gives 08:55 ≤ 09:00 and switches back a day, while 08:50 gives 09:05 and
                        // keeps today.
                        if (UTCTime.getCurrentUTCTimeEast8().AddMinutes(15) <= todayfrom)
                        {
                            GlobalFunctions.logOperation("在开盘前15分钟以前，切换至前一交易日,todayfrom:" +
                                                         todayfrom.ToString("yyyy-MM-dd HH:mm:ss") + ";DateTime.Now:" +
                                                         DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                            tradingDayToday = tradingDayToday.AddDays(-1);
                            todayfrom = todayfrom.AddDays(-1);

                            // indexOfTradingDay is reset before calTradeTime runs again so the new
                            // pass can set it from scratch.
                            indexOfTradingDay = "0y";
                            calTradeTime(lst);
                        }

                        var timeText = getText();
                        var style = getStyle();
                        // tailSystem is unit / 10^getDotLen(0), for example unit 5 with two
                        // decimals gives 0.05, but it is forced to 1 for every market type except
                        // outer futures.
                        var tailSystem = stockInfo.unit/
                                         (Math.Pow(10, stockInfo.getDotLen(0)));
                        // tickPrice is one step of the last decimal: dotLength 2 gives 0.01.
                        var tickPrice = 1.0/Math.Pow(10, this.stockInfo.dotLength);
                        if ((this.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut))
                        {
                            tailSystem = 1;
                        }

                        uint volumeUnit = (uint) stockInfo.getMinOrderVolSize();
                        // Bars starts empty and ShowDays is 1. TradingTimeOfADay is whatever
                        // calTradeTime left, which is null if it threw.
                        TimeArg arg = new TimeArg
                        {
                            Instrument = this.stockInfo.code,
                            TradingDateToday = tradingDayToday.Date,
                            TailSystem = tailSystem,
                            IsSupportMarketType = GlobalFunctions.checkIsSupportOrderType(
                                this.stockInfo.jiaoyisuo, this.stockInfo.commodityNo, "2", "1"),
                            IsDrawCloseImage = BaseForm.IsDefaultLayoutForm,
                            TickPrice = tickPrice,
                            LastSettlementPrice = yClose,
                            ShowDays = 1,
                            MouseEnterGetFocus = BaseForm.IsDefaultLayoutForm,
                            TradingTimeOfADay = tradePeriods,
                            Text = timeText,
                            Style = style,
                            Bars = lstBar.ToArray(),
                            VolumeUnit =
                                volumeUnit
                        };

                        GlobalFunctions.logOperation("开始初始化分时图数据，Switch:");
                        if (InvokeRequired)
                        {
                            Invoke(new Action(() =>
                            {
                                // Switch loads the new instrument first, so chart ordering, the
                                // hold line and the pending-order line are applied to the chart
                                // already set up for it.
                                kTime1.Switch(arg);
                                if (canLineOrder)
                                {
                                    kTime1.TurnOnChartOrder();
                                }

                                DrawHoldLine(this.stockInfo);
                                DrawWeiTuoLine(this.stockInfo);
                            }));
                        }
                        else
                        {
                            kTime1.Switch(arg);
                            if (canLineOrder)
                            {
                                kTime1.TurnOnChartOrder();
                            }

                            DrawHoldLine(this.stockInfo);
                            DrawWeiTuoLine(this.stockInfo);
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("合约" + this.stockInfo.code + "(" + this.stockInfo.name + ")无交易时间段数据，无法显示分时图！");
                        // tradePeriods is always null on this branch, since it was cleared above
                        // and calTradeTime did not run.
                        showEmpty(tradePeriods);
                    }
                }
                else
                {
                    // The legacy canvas path; the StockAM display name leaves out the exchange
                    // prefix.
                    if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        myMinuteCanvas.YueName = stockInfo.name + "(" + stockInfo.code + ")";
                    }
                    else
                    {
                        myMinuteCanvas.YueName = stockInfo.name + "(" + stockInfo.jiaoyisuo + ":" + stockInfo.code + ")";
                    }
                    myMinuteCanvas.HeYuCode = stockInfo.code;
                    myMinuteCanvas.DotLen = stockInfo.dotLength;
                    myMinuteCanvas.FiveDotLen = stockInfo.dotLength;
                    myMinuteCanvas.ComUnit = stockInfo.unit;
                    // ComUnit takes the instrument unit but is overridden with fixed values for
                    // the HK and AM stock markets.
                    if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        myMinuteCanvas.ComUnit = 1000;
                    }
                    else if(this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        myMinuteCanvas.ComUnit = 10000;
                    }
                    // If parsing fails, TryParse sets tOpen and yClose to 0. For futures, yClose
                    // is then replaced by oldTradePrice.
                    float.TryParse(stockInfo.open, out tOpen);
                    float.TryParse(stockInfo.oldClose, out yClose);
                    // This overrides the dotLength assigned to DotLen a few lines above.
                    myMinuteCanvas.DotLen = stockInfo.getDotLen(0);
                    // Each market branch loads its own DST and session tables into
                    // marketDataAnalysis. getSingleTradeTimeInfoBySW below reads these tables, so
                    // the branch must run first.
                    if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut |
                        this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        float.TryParse(stockInfo.oldTradePrice, out yClose);
                        todayfrom = GlobalValues.tradeDay;
                        marketDataAnalysis.setSingeDstInfo(klInfo.exChangeNo, "", GlobalValues.lstDstInfo);

                        string CommodityNo = this.stockInfo.commodityNo;
                        if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            // Inner futures convert the commodity number with
                            // changeInnerCommondityNoFromUpToZd before the session lookup; outer
                            // futures use it unchanged.
                            CommodityNo =
                                GlobalFunctions.changeInnerCommondityNoFromUpToZd(CommodityNo, stockInfo.jiaoyisuo);
                        }
                        marketDataAnalysis.setSingeTradeTime(CommodityNo, GlobalValues.lstTradeTimeInfo);

                        myMinuteCanvas.setTimeStepMinutes(60);
                    }
                    else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                        marketDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);

                        myMinuteCanvas.setTimeStepMinutes(30);
                    }
                    else if (this.stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        // KRX and SGQ take the HK trade day and don't set a time step, so the
                        // canvas keeps whatever step it already had.
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                        marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                    }
                    else if (this.stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                        marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                    }
                    else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        todayfrom = GlobalValues.tradeDayStockAM;
                        marketDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                        marketDataAnalysis.setSingeTradeTimeStockAM(GlobalValues.lstTradeTimeInfoStockAM);

                        myMinuteCanvas.setTimeStepMinutes(30);
                    }

                    var tradeTimeInfo1 = DateTime.Now;
                    // Sessions are looked up for the current clock time here, not for todayfrom as
                    // in the kTime1 path. If nothing comes back, TradeBeginTime still gets
                    // todayfrom and todayTo keeps its earlier value.
                    var lst = marketDataAnalysis.getSingleTradeTimeInfoBySW(tradeTimeInfo1);
                    if (lst != null && lst.Count > 0)
                    {
                        todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                        todayfrom = todayfrom.AddHours(int.Parse(lst[0].open.Substring(0, 2)));
                        todayfrom = todayfrom.AddMinutes(int.Parse(lst[0].open.Substring(2, 2)));
                        // For sessions flagged as starting the evening before, an open that is
                        // still at least 10 minutes away means the previous trading day. Example:
                        // a 21:00 open seen Monday at 10:00 is 10:10 or later, so todayfrom steps
                        // back to Sunday, then Saturday, then Friday 21:00.
                        if (lst[0].isNextDay == "1")
                        {
                            if (todayfrom.CompareTo(DateTime.Now.AddMinutes(10))>=0)
                            {
                                todayfrom = todayfrom.AddDays(-1);

                                while (todayfrom.DayOfWeek == DayOfWeek.Saturday ||
                                       todayfrom.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    todayfrom = todayfrom.AddDays(-1);
                                }
                            }
                        }

                        // The end is the last close on todayfrom's date. If that is not after the
                        // start it moves to the next day: a 21:00 open with a 0230 close gives
                        // 02:30 the following morning.
                        todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                        todayTo = todayTo.AddHours(int.Parse(lst[lst.Count - 1].close.Substring(0, 2)));
                        todayTo = todayTo.AddMinutes(int.Parse(lst[lst.Count - 1].close.Substring(2, 2)));
                        if (todayTo.CompareTo(todayfrom) <= 0)
                        {
                            todayTo = todayTo.AddDays(1);
                        }
                        if (lst[0].isNextDay == "1")
                        {
                            // For evening-start sessions an end that lands on a weekend moves
                            // forward, so Friday 21:00 to Saturday 02:30 becomes Monday 02:30.
                            while (todayTo.DayOfWeek == DayOfWeek.Saturday || todayTo.DayOfWeek == DayOfWeek.Sunday)
                            {
                                todayTo = todayTo.AddDays(1);
                            }
                        }

                        summerWinter = lst[0].summerType;
                        // The rest-time dictionary and the canvas stop lists are cleared before
                        // CreateRestTime runs, so reselecting an instrument doesn't add its breaks
                        // twice.
                        dicRestTime.Clear();
                        myMinuteCanvas.self_Value.stopBeginList.Clear();
                        myMinuteCanvas.self_Value.stopEndList.Clear();
                        CreateRestTime(lst, todayfrom);
                        if (dicRestTime != null && dicRestTime.Count > 0)
                        {
                            // Each rest-time key is passed to the canvas as text cut to the
                            // minute, with seconds always written as 00.
                            foreach (var item in dicRestTime)
                                myMinuteCanvas.AddStopExchangeTime(item.Key.ToString("yyyy-MM-dd HH:mm:00"), item.Value);
                        }
                    }
                    myMinuteCanvas.TradeBeginTime = todayfrom;
                    myMinuteCanvas.TradeEndTime = todayTo;
                    // Runs after the begin and end times are set, since it works from the day's
                    // span.
                    myMinuteCanvas.setDataCountOneDay();
                }
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }
        /// <summary>
        /// Builds tradePeriods, one [start, end] pair per session, all placed on todayfrom's date.
        /// It also sets todayTo, tradingDayToday, summerWinter and indexOfTradingDay. On an
        /// exception it logs the error and tradePeriods stays null.
        /// </summary>
        private void calTradeTime(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            try
            {
                tradePeriods = null;
                times = new List<DateTime[]>();
                tradingDayToday = DateTime.Now;
                // A todayfrom on Saturday or Sunday strictly after 05:00 rolls back to Friday:
                // Saturday 09:00 becomes Friday 09:00, while Saturday 05:00 or 04:00 stays where
                // it is.
                if (todayfrom.DayOfWeek == DayOfWeek.Saturday ||
                    todayfrom.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (todayfrom.Hour >= 6 || (todayfrom.Hour == 5 && todayfrom.Minute > 0))
                    {
                        while (todayfrom.DayOfWeek == DayOfWeek.Saturday ||
                               todayfrom.DayOfWeek == DayOfWeek.Sunday)
                        {
                            todayfrom = todayfrom.AddDays(-1);
                        }
                    }
                }

                todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                todayTo = todayTo.AddHours(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(0, 2)));
                todayTo = todayTo.AddMinutes(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(2, 2)));
                // The end uses the same after-05:00 weekend test, but rolls forward to Monday
                // instead of back.
                if (todayTo.DayOfWeek == DayOfWeek.Saturday ||
                    todayTo.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (todayTo.Hour >= 6 || (todayTo.Hour == 5 && todayTo.Minute > 0))
                    {
                        while (todayTo.DayOfWeek == DayOfWeek.Saturday ||
                               todayTo.DayOfWeek == DayOfWeek.Sunday)
                        {
                            todayTo = todayTo.AddDays(1);
                        }
                    }
                }

                // This default is replaced below if a session carries an isTradeDay flag.
                tradingDayToday = todayfrom.AddDays(0);
                summerWinter = lstTradeTimeInfo[0].summerType;

                GlobalFunctions.logOperation("开始初始化分时图数据，todayfrom:"+todayfrom.ToString("yyyy-MM-dd HH:mm:ss") + ";todayTo:" +
                                 todayTo.ToString("yyyy-MM-dd HH:mm:ss")+";summerWinter:"+ summerWinter);

                for (int index = 0; index < lstTradeTimeInfo.Count; index++)
                {
                    var crow = lstTradeTimeInfo[index];
                    DateTime[] s1 = new DateTime[2];
                    //判断开始日期

                    var h1 = GlobalFunctions.PaseInt(crow.open.Substring(0, 2));
                    var min1 = GlobalFunctions.PaseInt(crow.open.Substring(2, 2));
                    var h2 = GlobalFunctions.PaseInt(crow.close.Substring(0, 2));
                    var min2 = GlobalFunctions.PaseInt(crow.close.Substring(2, 2));
                    // A close hour more than 24 above the open hour is cut by 24. Smaller
                    // overshoots are kept, and AddHours then carries them into the next day: open
                    // 21 with close 26 gives 02:00 the following day.
                    if (h2 - h1 > 24)
                        h2 = h2 - 24;

                    s1[0] = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                    s1[0] = s1[0].AddHours(h1);
                    s1[0] = s1[0].AddMinutes(min1);
                    // Session starts strictly after 05:00 that land on a weekend move forward to
                    // Monday, unlike todayfrom, which moved back.
                    if (s1[0].Hour >= 6 || (s1[0].Hour == 5 && s1[0].Minute > 0))
                    {
                        while (s1[0].DayOfWeek == DayOfWeek.Saturday ||
                               s1[0].DayOfWeek == DayOfWeek.Sunday)
                        {
                            s1[0] = s1[0].AddDays(1);
                        }
                    }


                    s1[1] = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                    s1[1] = s1[1].AddHours(h2);
                    s1[1] = s1[1].AddMinutes(min2);

                    if (s1[1].DayOfWeek == DayOfWeek.Saturday ||
                        s1[1].DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (s1[1].Hour >= 6 || (s1[1].Hour == 5 && s1[1].Minute > 0))
                        {
                            // Ends of sessions marked crossday 1 are left on the weekend date
                            // instead of being moved forward.
                            if (crow.crossday != 1 )
                            {
                                while (s1[1].DayOfWeek == DayOfWeek.Saturday ||
                                       s1[1].DayOfWeek == DayOfWeek.Sunday)
                                {
                                    s1[1] = s1[1].AddDays(1);
                                }
                            }
                        }
                    }
                    times.Add(s1);

                    // indexOfTradingDay is the session index joined as text with the flag text,
                    // and tradingDayToday becomes that session's start. A later flagged session
                    // overwrites an earlier one.
                    if (!string.IsNullOrEmpty(crow.isTradeDay))
                    {
                        indexOfTradingDay = index + GlobalFunctions.nvl(crow.isTradeDay);
                        tradingDayToday = s1[0].AddDays(0);
                    }

                    GlobalFunctions.logOperation("合约"+stockInfo.code+"("+stockInfo.name+")交易时间段数据" + (index + 1) + ":" + "开始时间=" + s1[0] + " 结束时间=" + s1[1]);
                }

                // For inner futures with no flagged session, the last session is used: with 3
                // sessions, indexOfTradingDay becomes "2y" and tradingDayToday becomes the start
                // of the third session.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    if (indexOfTradingDay == "0y")
                    {
                        indexOfTradingDay = (lstTradeTimeInfo.Count - 1) + "y";
                        tradingDayToday = times[times.Count - 1][0]
                            .AddDays(0);
                    }
                }
                tradePeriods = times.ToArray();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Builds the chart's localized labels. The title keeps the {Code} and {Days} tokens as
        /// literal text, and any exception returns null.
        /// </summary>
        private Chart.TimeText getText()
        {
            try
            {
                var titleBar = "";
                var market = "";
                var title = "";
                if (stockInfo != null)
                {
                    // The exchange prefix is left out for StockAM, in line with the display name
                    // used by the canvas path.
                    titleBar = stockInfo.jiaoyisuo + ":";
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        titleBar = "";
                    }
                    market = stockInfo.name;
                    title = market + "(" + titleBar + "{Code})   {Days} " + GlobalFunctions.getTxtByKey("tabPageSystem_lblAnyDay2");
                }
                // Both futures market types use the futures unit label; every other type,
                // including the case where stockInfo is null, uses the stock label except that
                // null keeps the futures label.
                string unitName = GlobalFunctions.getTxtByKey("Common_UnitName_Futures");
                if (stockInfo != null && stockInfo.MarketType != GlobalConstants.MarketType_FuturesInner && stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    unitName = GlobalFunctions.getTxtByKey("Common_UnitName_Stock");
                }
                return new TimeText()
                {
                    Title = title,
                    Title_Main = GlobalFunctions.getTxtByKey("FormPicMinute_Title"),
                    Title_TradedVol = GlobalFunctions.getTxtByKey("FormPicMinute_filledVol"),
                    Text_CrossBox_AvgPrice = GlobalFunctions.getTxtByKey("FormPicMinute_avgPrice"),
                    Text_CrossBox_Hold = GlobalFunctions.getTxtByKey("FormPicMinute_holdVol"),
                    Text_CrossBox_Price = GlobalFunctions.getTxtByKey("FormPicMinute_price"),
                    Text_CrossBox_Time = GlobalFunctions.getTxtByKey("FormPicMinute_time"),
                    Text_CrossBox_TradedVol = GlobalFunctions.getTxtByKey("FormPicMinute_filledVol"),
                    Text_CrossBox_UpdownRange = GlobalFunctions.getTxtByKey("FormPicMinute_upDown"),
                    Text_CrossBox_UpdownRatio = GlobalFunctions.getTxtByKey("FormPicMinute_upDownPercent"),
                    Text_OrderBox_Delete_Confirm_Title = GlobalFunctions.getTxtByKey("Common_confirm"),
                    Text_OrderBox_Delete_Confirm_Text =GlobalFunctions.getTxtByKey("Msg_Content_100200"),
                    Text_Order_Unit = unitName,
                    Text_Position_Unit = unitName,
                    Text_Position_Long = GlobalFunctions.getTxtByKey("Common_Hold_Long"),
                    Text_Position_Short = GlobalFunctions.getTxtByKey("Common_Hold_Short"),
                    Text_Position_Net = GlobalFunctions.getTxtByKey("Common_Hold_Net")
                };
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
                return null;
            }
        }
        /// <summary>
        /// Fills pen and brush colors from the current color settings. If an exception occurs, the
        /// partly filled style is still returned.
        /// </summary>
        private Chart.TimeStyle getStyle()
        {
            var style = new TimeStyle();
            try
            {

                style.Font_Text = GlobalValues.MainFontYaHeiNomal;
                style.Color_Background_MutilDays = new SolidBrush(GlobalValues.MultiBackColor);
                style.Color_Background_SingleDay = new SolidBrush(GlobalValues.SystemColorConfig.ChartConfig.BackColor);
                style.Color_Background_CrossBox = new SolidBrush(Color.FromArgb(180, GlobalValues.MainBackColor));
                style.Color_TitleText = new SolidBrush(GlobalValues.MainFontColor);
                
                System.Drawing.Brush pClosePrice = new SolidBrush(GlobalValues.SystemColorConfig.ChartConfig.TrendLineColor);
                style.Pen_ClosePrice = new Pen(pClosePrice, 1.2f);
                System.Drawing.Brush pAvgPrice = new SolidBrush(GlobalValues.SystemColorConfig.ChartConfig.AverageLineColor);
                style.Pen_AvgPrice = new Pen(pAvgPrice, 1.2f);

                style.Pen_AxisLine_Dot.Color = GlobalValues.DataGridGridColor;
                // Skins 1 and 2 replace the grid-based axis color with a fixed HTML color, passing
                // the grid color as the second argument.
                if (GlobalValues.currentSkinNo == 1 || GlobalValues.currentSkinNo == 2)
                    style.Pen_AxisLine_Dot.Color = GlobalFunctions.getHtmlColor("#840000",
                        GlobalValues.DataGridGridColor);
                // The wide and plain axis pens copy the dotted pen's final color, so all three
                // axis lines always match.
                style.Pen_AxisLine_Wide.Color = style.Pen_AxisLine_Dot.Color;
                style.Pen_AxisLine.Color = style.Pen_AxisLine_Dot.Color;
                style.Pen_DealVol.Color = GlobalValues.filledForeColor;
                style.Pen_CrossLine.Color = GlobalValues.MainFontColor;
                style.Pen_TitleButton.Color = GlobalValues.MainFontColor;
                style.Pen_TitleButton_OnHover.Color = GlobalValues.MainFontColor;
                style.Pen_Order.Color = GlobalValues.MainFontColor;
                // Each channel moves 100 away from the main font color so the hovered order line
                // stands out: R 200 becomes 100 and R 50 becomes 150. The result stays in 0–255
                // because values above 100 are lowered and values of 100 or less are raised.
                style.Pen_OrderOnHover.Color = Color.FromArgb(GlobalValues.MainFontColor.A,
                    GlobalValues.MainFontColor.R > 100 ? GlobalValues.MainFontColor.R - 100 : GlobalValues.MainFontColor.R + 100,
                    GlobalValues.MainFontColor.G > 100 ? GlobalValues.MainFontColor.G - 100 : GlobalValues.MainFontColor.G + 100,
                    GlobalValues.MainFontColor.B > 100 ? GlobalValues.MainFontColor.B - 100 : GlobalValues.MainFontColor.B + 100
                    );
                style.Pen_OrderHold.Color = GlobalValues.MainFontColor;

                style.Pen_Position_Net.Color = GlobalValues.SystemColorConfig.PositionLineForeColor;
                style.Pen_Position_Long.Color = GlobalValues.SystemColorConfig.PositionLineForeColor;
                style.Pen_Position_Short.Color = GlobalValues.saleForeColor;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            return style;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 切换股票界面，要把界面数据都清空
        /// </summary>
        public void clearAllData()
        { 
            // Only the legacy canvas is emptied and redrawn; the request flags are reset in both
            // chart modes.
            try
            {
            
                if (!useNewPicFlag)
                {
                    myMinuteCanvas.YueName = "";
                    myMinuteCanvas.HeYuCode = "";
                    myMinuteCanvas.ClearPicData();
                    redrawPic();
                }
                needRequestData = false;
                needRequestStock = null;
                
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion
    }
}
