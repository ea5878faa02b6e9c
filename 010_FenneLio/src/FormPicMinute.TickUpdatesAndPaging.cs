/*
 * Drives the minute chart of a quote form. It requests ten days of history and turns the cached
 * records in lstAll into per-day MinuteData for the canvas. It applies live trade ticks and pages
 * the chart back to earlier trading sessions, and it copies style colours and fonts onto the
 * chart. useNewPicFlag picks one of two renderers: the legacy myMinuteCanvas, fed through
 * lstCurrent, queMarket and isCreate, or the newer kTime1, fed one Bar at a time from running
 * totals (totalVolToday, totalMoneyToday, lastBar). A reload runs doRequestMinuteData, then
 * initDataByStockInfo, then changeContractNo, which clears the legacy canvas before
 * sendMessageBeforeLoad.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using WpfPicture;
using WpfPicture.Minute;
using CommonClassLib;
using CommonFunction;
using Chart;
using FenneLio.FormMarket;

namespace FenneLio
{
    public partial class FormPicMinute : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Sends one history request per KLineInfo. Keys already present in tenDayDataDic are
        /// skipped. The request ID is recorded in tenDayDataRequestIDDic so the reply can be
        /// matched back to its KLineInfo. The message goes out as an InfoData of type 2008 through
        /// DummyDoc.TriggerEvent. Exceptions, including a duplicate key on Add, are only logged.
        /// </summary>
        private void requestTenDayData(KLineInfo klInfo)
        {
            try
            {
                if (klInfo == null || this.tenDayDataDic.ContainsKey(klInfo)) return;
                // The shared counter is bumped once, so tenDayDataRequestID and myMessageID carry
                // the same value and msgID matches the key stored in the dictionary.
                GlobalValues.messageID++;
                tenDayDataRequestID = GlobalValues.messageID.ToString();
                this.tenDayDataRequestIDDic.Add(tenDayDataRequestID, klInfo);

                myMessageID = GlobalValues.messageID.ToString();

                ZDMessage m = new ZDMessage();
                m.insertTime = MarketConst.SEND_MESSAGE_TT;
                m.msgTitle = GlobalValues.messageReq;
                // The default detail is "exchange,commodity+contract,ktype". The two branches
                // below keep that three-field shape but replace the exchange or code part.
                m.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                if (this.klInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    //内盘
                    m.msgDetail = klInfo.exChangeNo + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                }
                else if (klInfo.exChangeNo == "DL-DCE")
                {
                    //大商所
                    m.msgDetail = "DCE,DS-i" + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                }

                // The quantity is appended after the branch is chosen, so every request ends in a
                // fourth field with the record count.
                int count = getTenDayNeedRequestDataQuantity();
                m.msgDetail += "," + count;

                m.msgID = myMessageID.ToString();
                m.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(klInfo);
                InfoData historyRequest = new InfoData();
                historyRequest.InfoType = 2008;
                historyRequest.Info = m;
                GlobalFunctions.logOperation("开始请求10天分时数据：合约=" + klInfo.commodityNo + klInfo.contactNo + ";请求内容=" + m.MyToString());
                DummyDoc.TriggerEvent(this, new InfoEvent(historyRequest));
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }

        /// <summary>
        /// Rebuilds the whole legacy chart from lstAll. It walks the records newest-first and
        /// numbers the trading days they belong to, dayNum 1 being the session that starts at
        /// todayfrom. It keeps at most ten days, then hands only days up to DisPlayDays to the
        /// canvas and redraws.
        /// </summary>
        private void showDisplayDaysData()
        {
            try
            {
                myMinuteCanvas.ClearPicData();

                #region 根据天数显示多个图形

                //根据天数计算分时图
                MinuteData md = null;
                int dayNum = 1;
                DateTime dtimeFrom = todayfrom.AddDays(0);
                DateTime dtimeTo = todayTo.AddDays(0);

                List<MinuteData> lstMd = new List<MinuteData>();
                #region 计算分时数据
                // Trace with todayfrom at 09:00 on day D. A record at D 10:00 is not earlier than
                // dtimeFrom, so it gets dayNum 1. A record at D-1 14:00 is earlier: dayNum becomes
                // 2 and dtimeFrom steps back to D-1 09:00. The next record at D-1 10:00 then takes
                // the first branch with dayNum 2.
                for (int i = this.lstAll.Count - 1; i >= 0; i--)
                {
                    MarketDataForAly mData = lstAll[i];
                    if (mData.marketTime.CompareTo(dtimeFrom) >= 0)
                    {
                        md = convertMDataToKdata(mData, dayNum, lstAll);
                        md.tradeDay = dtimeFrom.ToShortDateString();
                        // Inserting at the front turns the newest-first walk into an oldest-first
                        // list, which is the order the canvas receives.
                        if (lstMd.Count == 0)
                        {
                            lstMd.Add(md);
                        }
                        else
                        {
                            lstMd.Insert(0, md);
                        }
                        continue;
                    }

                    // dayNum rises once per day that has data, not once per calendar day: a
                    // weekend gap moves dtimeFrom back several days but adds only one to dayNum.
                    dayNum++;
                    // Leaves the loop when an eleventh day would begin, so lstMd never spans more
                    // than ten days.
                    if (dayNum > 10) break; //最多显示10天的数据

                    // Steps back whole days until the record is at or after the session start.
                    // This keeps the session's time of day, so dtimeFrom always sits at the
                    // todayfrom clock time.
                    while (mData.marketTime.CompareTo(dtimeFrom) < 0)
                    {
                        dtimeFrom = dtimeFrom.AddDays(-1);
                        dtimeTo = dtimeTo.AddDays(-1);
                    }

                    md = convertMDataToKdata(mData, dayNum, lstAll);
                    md.tradeDay = dtimeFrom.ToShortDateString();
                    if (lstMd.Count == 0)
                    {
                        lstMd.Add(md);
                    }
                    else
                    {
                        lstMd.Insert(0, md);
                    }

                }
                #endregion 计算分时数据

                #region 向canvas中插入显示的数据
                // One day is loaded with InitMinuteData, while several days go through
                // AddMinuteDataMultiDays. In both cases the dayNum filter drops days beyond
                // DisPlayDays.
                if (DisPlayDays == 1)
                {
                    for (int i = 0; i < lstMd.Count; i++)
                    {
                        MinuteData dayMd = lstMd[i];
                        if (dayMd.dayNum <= this.DisPlayDays)
                        {
                            myMinuteCanvas.InitMinuteData(dayMd);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < lstMd.Count; i++)
                    {
                        MinuteData dayMd = lstMd[i];
                        if (dayMd.dayNum <= this.DisPlayDays)
                        {
                            myMinuteCanvas.AddMinuteDataMultiDays(dayMd);
                        }
                    }
                }

                #endregion 想canvas中插入数据
                #region 数据处理完成 绘图

                // Drawing happens once, after all points are loaded, rather than per point.
                redrawPic();

                #endregion 数据处理完成 绘图

                #endregion 根据天数显示多个图形
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }


        /// <summary>
        /// Returns true when drawTime lies in a break. A break here means after the i-th
        /// stopBeginList time and at or before the i-th stopEndList time, or past marketEndTime.
        /// The end-of-market test sits inside the loop, so with an empty stopBeginList the result
        /// is false even after the close. stopEndList needs at least as many entries as
        /// stopBeginList. Unparseable entries make DateTime.Parse throw out of this method.
        /// </summary>
        public bool TimeIsStop(DateTime drawTime)
        {
            bool result = false;
            for (int i = 0; i < myMinuteCanvas.self_Value.stopBeginList.Count(); i++)
            {
                string stopBegin = myMinuteCanvas.self_Value.stopEndList[i].DateValue;
                string stopEnd = myMinuteCanvas.self_Value.stopBeginList[i].DateValue;
                DateTime fromTime = DateTime.Parse(stopBegin);
                DateTime toTime = DateTime.Parse(stopEnd);
                if ((DateTime.Compare(drawTime, toTime) > 0 && DateTime.Compare(drawTime, fromTime) <= 0) || DateTime.Compare(drawTime, myMinuteCanvas.self_Value.marketEndTime) > 0)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        //更新摆盘数据
        private void updateTickData(MarketInfo marketlInfo)
        {
            try
            {
                // Ticks are ignored while updates are disabled. They are also ignored while the
                // form sits in a PanelPane whose active content is another form.
                if (!(this.canUpdateMarketData && !(this.PanelPane != null && this.PanelPane.ActiveContent != this))) return;

                // newPrice and tradeVol are stored before the type filter, so non-trade messages
                // still update them.
                newPrice = marketlInfo.currPrice;
                tradeVol = marketlInfo.filledNum;

                // Only TRADE messages and type "Y" feed the chart.
                if (!MarketTypeConst.TRADE.Equals(marketlInfo.type) && marketlInfo.type != "Y") return;

                #region 排除垃圾数据
                // With no tradePeriods configured, every time is accepted. Otherwise a tick
                // outside the periods is logged with all periods joined and dropped.
                if (!(tradePeriods == null || GlobalFunctions.isInTradeTime(marketlInfo, tradePeriods)))
                {
                    string strTradeTime = "";
                    foreach (DateTime[] dt in tradePeriods)
                    {
                        strTradeTime += string.Join(";", dt);
                    }

                    GlobalFunctions.logOperation("收到数据不在交易时间内：" + marketlInfo.MyToString() + ";tradetime=" + strTradeTime);
                    return;
                }
                float price = GlobalFunctions.PaseFloat(marketlInfo.currPrice);
                uint vol = GlobalFunctions.PaseUInt(marketlInfo.currNumber);
                DateTime mTime = GlobalFunctions.PaseDateTime(marketlInfo.time);
                // A zero price, zero volume or a time equal to DateTime.MinValue marks the tick as
                // unusable.
                if (price == 0 || vol == 0 || mTime == DateTime.MinValue)
                {
                    GlobalFunctions.logOperation("》》》收到数据不对的垃圾分时数据：" + marketlInfo.MyToString());
                    return;
                }
                if (marketlInfo.tradeFlag == "D" || marketlInfo.tradeFlag == "X" || marketlInfo.tradeFlag == "P")
                {
                    GlobalFunctions.logOperation("》》》收到DXP垃圾分时数据：" + marketlInfo.MyToString());
                    return;
                }

                // Drops ticks priced below a tenth of the last known price. Example: with
                // currPrice 100, a tick at 9.5 gives 95 < 100 and is dropped. It also drops a
                // single tick whose volume exceeds today's running total once that total is
                // non-zero.
                if (price * 10 < GlobalFunctions.PaseFloat(this.stockInfo.currPrice) || (vol > totalVolToday && totalVolToday != 0))
                {
                    GlobalFunctions.logOperation("》》》收到量价太离谱垃圾分时数据：" + marketlInfo.MyToString());
                    return;
                }

                #endregion 排除垃圾数据

                //最新交易日通讯和上个交易日通讯，行情时间不一样
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // This is an ordinal string comparison, so it orders correctly only when
                    // marketlInfo.time uses the same "yyyy-MM-dd HH:mm:ss" layout. A tick later
                    // than the session end triggers a full reload, and the tick itself is not
                    // applied.
                    if (todayTo.ToString("yyyy-MM-dd HH:mm:ss").CompareTo(marketlInfo.time) < 0)
                    {
                        //换交易日的时候重新绘制分时图
                        GlobalFunctions.logOperation("》》》换交易日的时候重新绘制分时图：" + marketlInfo.MyToString() + ";todayTo=" + todayTo.ToString("yyyy-MM-dd HH:mm:ss"));
                        doRequestMinuteData();
                        return;
                    }
                }

                if (!useNewPicFlag)
                {
                    if (myMinuteCanvas != null)
                    {
                        // The raw trade goes to the canvas before the lock, whether or not the
                        // chart has been created yet.
                        myMinuteCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                    }

                    // lockUpdate serialises the check of isCreate with the update of lstCurrent
                    // and the canvas.
                    lock (lockUpdate)
                    {
                        if (isCreate)
                        {
                            #region 资讯数据
                            // Merges the tick into lstCurrent, the per-minute records of the
                            // current session.
                            marketDataAnalysis.getTimeDataFromMarket(ref lstCurrent, marketlInfo, MarketConst.FILE_LOC_MARKET);//数据转换
                            #endregion 分时数据转换处理

                            #region 绘制
                            List<MarketDataForAly> lstNeed = new List<MarketDataForAly>();
                            // Only minutes at or after the canvas's last point are replayed. The
                            // "yyyyMMdd HH:mm:00" pattern is the same one convertMDataToKdata
                            // writes into dateTime, so the string comparisons line up.
                            if (myMinuteCanvas.LastData != null)
                            {
                                string lastTime = myMinuteCanvas.LastData.dateTime;
                                lstNeed = lstCurrent.FindAll(p => p.marketTime.ToString("yyyyMMdd HH:mm:00").CompareTo(lastTime) >= 0);
                            }
                            else
                            {
                                lstNeed = lstCurrent;
                            }

                            foreach (MarketDataForAly m in lstNeed)
                            {
                                if (myMinuteCanvas == null) break;
                                MinuteData klineData = convertMDataToKdata(m, 1, lstNeed);
                                klineData.tradeDay = todayfrom.ToShortDateString();
                                if (myMinuteCanvas.LastData == null)
                                {
                                    myMinuteCanvas.AddMinuteData(klineData);
                                    redrawPic();
                                    continue;
                                }
                                // The same minute as the last point replaces it, and a later
                                // minute is appended. An earlier minute matches neither test and
                                // is skipped.
                                if (m.marketTime.ToString("yyyyMMdd HH:mm:00").CompareTo(myMinuteCanvas.LastData.dateTime) == 0)
                                {
                                    myMinuteCanvas.ModifyLastData(klineData);
                                    redrawPic();
                                    continue;
                                }
                                if (m.marketTime.ToString("yyyyMMdd HH:mm:00").CompareTo(myMinuteCanvas.LastData.dateTime) > 0)
                                {
                                    myMinuteCanvas.AddMinuteData(klineData);
                                    redrawPic();
                                }
                            }
                            #endregion 绘制
                        }
                        else
                        {
                            // Until the chart is created, ticks wait in queMarket; clearData
                            // empties this queue.
                            lock (queMarket)
                            {
                                queMarket.Enqueue(marketlInfo);
                            }
                        }
                    }
                }
                else
                {
                    #region 经价格换算完成后的数值
                    // Starts the running turnover that the average price is derived from.
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        //国际市场的额度是调整后的价格计算出来的
                        totalMoneyToday += GlobalFunctions.getRealPrice(stockInfo, price) * vol;
                    }
                    else
                    {
                        //国内市场方面，额度用实际值来算，这样才平均价才对
                        totalMoneyToday += price * vol;
                    }
                    double avg = 0;
                    // On the first tick of the day the running money is reset to this tick alone,
                    // discarding the addition just made. Example (inner market): price 10, vol 2
                    // gives vol 2, money 20, avg 10. A next tick at 12, vol 2 gives money 44, vol
                    // 4, avg 11.
                    if (totalVolToday == 0)
                    {
                        avg = price;
                        totalVolToday += vol;
                        if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            totalMoneyToday = GlobalFunctions.getRealPrice(stockInfo, price) * vol;
                        }
                        else
                        {
                            totalMoneyToday = price * vol;
                        }
                    }
                    else
                    {
                        totalVolToday += vol;
                        if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            //计算总额的时候，已经换算过价格了，这里直接转成字符串，不需要再换算一次了
                            avg = GlobalFunctions.getDisplayPrice(stockInfo, totalMoneyToday / totalVolToday);
                        }
                        else
                        {
                            avg = totalMoneyToday / totalVolToday;
                        }
                    }
                    #endregion 经价格换算完成后的数值
                    // Seconds are dropped and the bar is stamped with the end of its minute. A
                    // tick at 09:30:15 belongs to the bar timed 09:31.
                    mTime = new DateTime(mTime.Year, mTime.Month, mTime.Day, mTime.Hour, mTime.Minute, 0);
                    DateTime time = mTime.AddMinutes(1);
                    // A tick whose bar time is earlier than the current bar is logged and dropped.
                    if (lastBar != null && lastBar.MarketTime > time)
                    {
                        GlobalFunctions.logOperation("》》》行情小于最后一根bar的时间分时数据：" + marketlInfo.MyToString() + ";lastbar time=" + lastBar.MarketTime);
                        return;
                    }
                    // A new bar starts when the tick falls at least one minute after the current
                    // bar. Otherwise the tick updates the current bar.
                    if (lastBar != null && (time - lastBar.MarketTime).TotalMinutes >= 1)
                    {
                        lastBar = new Bar();
                        lastBar.MarketTime = time;
                    }
                    // Open, High, Low and Close are all overwritten with the latest price, while
                    // Vol accumulates over the minute.
                    lastBar.Open = price;
                    lastBar.Close = price;
                    lastBar.High = price;
                    lastBar.Low = price;
                    lastBar.MarketTime = time;
                    lastBar.Vol += vol;
                    lastBar.Avg = avg;
                    lastBar.TradingTime = GlobalFunctions.GetTradingTime(time, tradePeriods, indexOfTradingDay, holidays, "");
                    lastBar.Pos = 0;
                    // Each tick pushes the whole current bar to kTime1.
                    kTime1.SetLastBar(lastBar);
                }
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }

        /// <summary>
        /// Marshals the five-level quote update onto the UI thread with Invoke when it is called
        /// from another thread. Otherwise it applies the update directly.
        /// </summary>
        public void updateFiveData(FiveMarketData fiveData)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        myMinuteCanvas.ModifyFiveInfo(fiveData);
                    }));
                }
                else
                {
                    myMinuteCanvas.ModifyFiveInfo(fiveData);
                }
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }

        /// <summary>
        /// Reloads the chart for the current instrument. It clears listNeedDrawData and the
        /// wait-for-close flag, then falls back to the globally selected stockInfo when none is
        /// set. With an instrument it runs initDataByStockInfo and then changeContractNo(true);
        /// without one it shows an empty chart. updateTickData also calls this on a trading-day
        /// rollover.
        /// </summary>
        public void doRequestMinuteData()
        {
            try
            {
                listNeedDrawData = null;
                needWaitClosePrice = false;
                if (this.ContextMenuStrip != null) this.ContextMenuStrip.Tag = (Object)this;
                if (stockInfo == null && GlobalValues.currSelectedStockInfo != null) stockInfo = GlobalValues.currSelectedStockInfo;
                if (stockInfo != null)
                {
                    initDataByStockInfo(stockInfo);
                    changeContractNo(true);
                }
                else
                {
                    stockInfo = null;
                    showEmpty(null);
                }
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }

        /// <summary>
        /// Resets the legacy chart. The tick queue is emptied under its own lock, and isCreate is
        /// set to false, so later ticks are queued again until the chart is rebuilt.
        /// </summary>
        public void clearData()
        {
            try
            {
                lock (queMarket)
                {
                    queMarket.Clear();
                }
                myMinuteCanvas.ClearPicData();

                isCreate = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On the legacy chart this clears and redraws before loading, so stale points do not show
        /// while the request is pending. Both chart types then go through sendMessageBeforeLoad.
        /// </summary>
        private void changeContractNo(Boolean isLoad)
        {
            try
            {
                if (!useNewPicFlag)
                {
                    clearData();
                    redrawPic();
                }

                sendMessageBeforeLoad(isLoad);
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }

        //将实体类转换成绘图类对象
        private MinuteData convertMDataToKdata(MarketDataForAly marketData, int dayNum, List<MarketDataForAly> lstData)
        {
            // Builds one chart point from a minute record. dateTime is the minute string the rest
            // of the form compares against. The reference price is yClose, or tOpen when yClose is
            // 0. Prices pass through getRealPrice. On an exception it returns null after logging.
            try
            {
                MinuteData md = new MinuteData();
                md.dateTime = marketData.marketTime.ToString("yyyyMMdd HH:mm:00");
                md.newPrice = GlobalFunctions.getRealPrice(stockInfo, marketData.close);
                md.tradeVol = (double)marketData.tradeVol;

                if (yClose == 0)
                {
                    md.yesDayPrice = GlobalFunctions.getRealPrice(stockInfo, tOpen);
                }
                else
                {
                    md.yesDayPrice = GlobalFunctions.getRealPrice(stockInfo, yClose);
                }
                md.holdVol = 0;
                md.dayNum = dayNum;
                return md;
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
                return null;
            }
        }

        #region 将K线图页面向前翻
        /// <summary>
        /// Extends the legacy chart one trading session further back. It starts from the first
        /// point on screen, or from the newest record when ScreenFirstData throws. It asks
        /// getBeforDate for the previous session's records and inserts them with the next dayNum.
        /// It always returns true.
        /// </summary>
        private bool pageBefore()
        {
            try
            {
                #region 资讯数据
                if (lstAll != null && lstAll.Count > 0)
                {
                    MinuteData firstMd = null;

                    // lstAll is ordered oldest to newest, so the last element is the newest
                    // record.
                    DateTime firstTime = lstAll[lstAll.Count - 1].marketTime;
                    try
                    {
                        firstMd = myMinuteCanvas.ScreenFirstData;
                    }
                    catch
                    {
                        firstMd = new MinuteData();
                        firstMd.dateTime = firstTime.ToString("yyyyMMdd HH:mm:00");
                        firstMd.dayNum = 1;
                    }

                    if (firstMd != null)
                    {
                        // Parses the "yyyyMMdd HH:mm:00" string by offsets: year at 0, month at 4,
                        // day at 6, hour at 9, minute at 12 and second at 15.
                        firstTime = new DateTime(int.Parse(firstMd.dateTime.Substring(0, 4)),
                         int.Parse(firstMd.dateTime.Substring(4, 2)),
                         int.Parse(firstMd.dateTime.Substring(6, 2)),
                             int.Parse(firstMd.dateTime.Substring(9, 2)),
                         int.Parse(firstMd.dateTime.Substring(12, 2)),
                         int.Parse(firstMd.dateTime.Substring(15, 2)));
                    }

                    List<MarketDataForAly> lstBefore = null;
                    DateTime tradeTimeFrom = firstTime.AddMinutes(-1);
                    DateTime tradeTimeTo = firstTime.AddMinutes(-1);
                    // Repeats while getBeforDate returns true without records. That happens when
                    // it moves firstTime back past an empty session window. The loop stops when
                    // records are found or getBeforDate returns false.
                    while (lstBefore == null || lstBefore.Count == 0)//一直找，直到找到
                    {
                        //根据当前日期，向前找数据
                        if (!getBeforDate(ref firstTime, ref lstBefore, ref tradeTimeFrom, ref tradeTimeTo)) break;
                    }

                    if (lstBefore != null && lstBefore.Count > 0)
                    {
                        lstBefore = marketDataAnalysis.getTimeDataFromMessage(lstBefore);

                        // Records are inserted newest-first, one dayNum above the current first
                        // point, and tagged with the session start found by getBeforDate.
                        for (int i = lstBefore.Count - 1; i >= 0; i--)
                        {
                            MarketDataForAly mData = lstBefore[i];

                            MinuteData minuteData = convertMDataToKdata(mData, firstMd.dayNum + 1, lstBefore);
                            minuteData.tradeDay = tradeTimeFrom.ToShortDateString();
                            myMinuteCanvas.InsertMinuteData(minuteData);
                        }

                        redrawPic();
                    }
                    #endregion 资讯数据
                }
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }

            return true;

        }

        //获取上一个时间段的时间范围(由于可能介入考虑结束分钟的办法)
        private bool getBeforDate(ref DateTime firstTime, ref List<MarketDataForAly> lstBefore, ref DateTime tradeTimeFrom, ref DateTime tradeTimeTo)
        {
            // Finds the session window that holds the last record before firstTime. It fills
            // lstBefore with the records in that window. It returns true when records were found,
            // or when older data exists and firstTime was moved back so the caller retries. It
            // returns false when nothing older exists or on an exception.
            try
            {
                //往前先判断最近的时间
                DateTime temp = firstTime;
                MarketDataForAly last = lstAll.LastOrDefault(p => p.marketTime.CompareTo(temp) < 0);
                if (last == null) return false;

                #region 根据最近数据的时间，上下推一个时间范围
                DateTime lastTime = last.marketTime;
                // Default window: from the trade-start hour on the record's day up to the record
                // itself, used when no session table is available.
                DateTime frontTime = last.marketTime.Date.AddHours(GlobalFunctions.getTradeTimeFrom(lastTime));
                DateTime tailTime = lastTime;

                List<CommodityTradeTimeInfo> lstTradeTime = marketDataAnalysis.getSingleTradeTimeInfoBySW(lastTime);
                if (lstTradeTime != null && lstTradeTime.Count > 0)
                {
                    // open and close are read as "HHmm" strings. The window runs from the first
                    // segment's open to the last segment's close on the record's date.
                    frontTime = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day,
                        int.Parse(lstTradeTime[0].open.Substring(0, 2)), int.Parse(lstTradeTime[0].open.Substring(2, 2)), 0);
                    DateTime temp1 = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day);
                    temp1 = temp1.AddHours(int.Parse(lstTradeTime[lstTradeTime.Count - 1].close.Substring(0, 2)));

                    tailTime = temp1.AddMinutes(int.Parse(lstTradeTime[lstTradeTime.Count - 1].close.Substring(2, 2)));
                    // A record earlier in the day than the open belongs to a session that began
                    // the previous evening, so both ends move back a day.
                    if (lastTime.ToString("HHmm").CompareTo(frontTime.ToString("HHmm")) < 0)
                    {
                        frontTime = frontTime.AddDays(-1);
                        tailTime = tailTime.AddDays(-1);
                        // Example with open 2100 and a record on Monday at 01:00. The front
                        // becomes Sunday 21:00 and moves back to Friday 21:00. The tail, shifted
                        // to Sunday, moves forward to Monday.
                        if (lstTradeTime[0].isNextDay == "1")
                        {
                            while (frontTime.DayOfWeek == DayOfWeek.Saturday || frontTime.DayOfWeek == DayOfWeek.Sunday)
                            {
                                frontTime = frontTime.AddDays(-1);
                            }
                            while (tailTime.DayOfWeek == DayOfWeek.Saturday || tailTime.DayOfWeek == DayOfWeek.Sunday)
                            {
                                tailTime = tailTime.AddDays(1);
                            }
                        }
                    }
                }
                else
                {
                    // Without a session table, a record before the trade-start hour is treated as
                    // part of the session that opened the day before.
                    if (lastTime.Hour >= 0 && lastTime.Hour < GlobalFunctions.getTradeTimeFrom(lastTime))
                    {
                        frontTime = frontTime.AddDays(-1);
                    }
                }
                #endregion 根据最近数据的时间，上下推一个时间范围

                lstBefore = lstAll.FindAll(p => p.marketTime.CompareTo(frontTime) >= 0 && p.marketTime.CompareTo(tailTime) <= 0);
                if (lstBefore != null && lstBefore.Count > 0)
                {
                    tradeTimeFrom = frontTime;
                    tradeTimeTo = tailTime;
                    return true;//找到数据
                }
                else
                {
                    // When the window is empty but older data exists, firstTime jumps to the
                    // window start so the next call searches before it.
                    last = lstAll.LastOrDefault(p => p.marketTime.CompareTo(frontTime) < 0);
                    if (last != null)//还有数据，不过不在标准的交易时间内，为了绘图，修改标准时间
                    {
                        firstTime = frontTime;
                        tradeTimeFrom = frontTime;
                        tradeTimeTo = tailTime;
                        return true;//继续找
                    }

                    tradeTimeFrom = frontTime;
                    tradeTimeTo = tailTime;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return false;
        }
        #endregion 将K线图页面向前翻

        /// <summary>
        /// Turns crosshair drawing on the legacy canvas on or off.
        /// </summary>
        public void setPDrawTenCursor(bool isView)
        {
            myMinuteCanvas.PDrawTenCursor = isView;
        }

        /// <summary>
        /// Applies the selected style. The new chart gets one TimeArg carrying the instrument code
        /// and style, and takes focus on mouse enter only in the default layout form. The legacy
        /// canvas instead gets each colour copied from GlobalValues and converted from
        /// System.Drawing to WPF colour channel by channel.
        /// </summary>
        private void setKlineColor()
        {
            try
            {
                if (useNewPicFlag)
                {
                    var style = this.getStyle();
                    if (this.stockInfo != null)
                    {
                        TimeArg arg = new TimeArg
                        {
                            Instrument = this.stockInfo.code,
                            MouseEnterGetFocus = this.BaseForm.IsDefaultLayoutForm,
                            Style = style
                        };
                        kTime1.Refresh(arg);
                    }
                    return;
                }
                //趋势线的字体颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR");
                Color colorBrush = GlobalValues.MainFontColor;
                System.Windows.Media.Color fontColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);
                myMinuteCanvas.TopTxtFontColor = myMinuteCanvas.CursorColor = myMinuteCanvas.TimeFontColor = fontColor;

                //趋势线的字体及大小 
                string[] fontClass = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(',');
                // The size is the third comma-separated field of the font setting. The family is
                // always Microsoft YaHei, and size 11 is used when the setting has fewer than
                // three fields. A non-numeric size makes float.Parse throw into the catch, leaving
                // later colours unset.
                if (fontClass.Length >= 3)
                {
                    string fontFamilyName = "Microsoft YaHei";
                    string fontSize = fontClass[2];
                    myMinuteCanvas.FontFamilyName = fontFamilyName;
                    myMinuteCanvas.FontSize = float.Parse(fontSize);
                }
                else
                {
                    myMinuteCanvas.FontFamilyName = "Microsoft YaHei";
                    myMinuteCanvas.FontSize = float.Parse("11");
                }
                myMinuteCanvas.CanvasFontSize = 14;
                myMinuteCanvas.PerPicTxtSize = 14;

                //趋势线背景颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR");
                colorBrush = GlobalValues.MainBackColor;
                myMinuteCanvas.BackBrushColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);
                myMinuteCanvas.SelectDataRectColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //趋势线的价格线颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "MIN_LINE1_COLOR");
                colorBrush = GlobalValues.SystemColorConfig.ChartConfig.TrendLineColor;
                myMinuteCanvas.TickLineColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //趋势线的均线颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "MIN_LINE2_COLOR");
                colorBrush = GlobalValues.SystemColorConfig.ChartConfig.AverageLineColor;
                myMinuteCanvas.PerLineColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //——比昨日涨的颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR");
                colorBrush = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                myMinuteCanvas.UpdateColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //——比昨日跌的颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR");
                colorBrush = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                myMinuteCanvas.DownColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //昨日价格线的价格颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_NO_CHANGE_COLOR");
                colorBrush = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                myMinuteCanvas.YesterDayColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //坐标轴颜色  
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR");
                colorBrush = GlobalValues.PicGridColor;
                myMinuteCanvas.GridLineColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);
                myMinuteCanvas.GapLineColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //十字光标的颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "CROSS_COLOR");
                colorBrush = GlobalValues.MainFontColor;
                myMinuteCanvas.TenCursorColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //十字光标字体颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR");
                colorBrush = GlobalValues.MainFontColor;
                myMinuteCanvas.SelectedDataColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //十字光标框框颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_TIPS_COLOR");
                colorBrush = GlobalValues.MainBackColor;
                myMinuteCanvas.TenCursorRectColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);

                //分时线成交量颜色
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "TRADE_VOL_COLOR");
                colorBrush = GlobalValues.filledForeColor;
                myMinuteCanvas.TradeColor = System.Windows.Media.Color.FromArgb(colorBrush.A, colorBrush.R, colorBrush.G, colorBrush.B);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Styles the five-level quote panel from HTML colour strings in the selected style, using
        /// fixed fonts and sizes. The up colour also serves for buy-in and the down colour for
        /// sell-out. FiveHeYueNameColor is set twice; the FIVE_PRICE_TITLE value assigned last is
        /// the one that stays.
        /// </summary>
        private void setFiveColor()
        {
            try
            {
                Color color = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR"));
                myMinuteCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(',');
                string fontName = "Microsoft YaHei";
                myMinuteCanvas.FiveFontName = fontName;
                myMinuteCanvas.FiveTitleFontSize = 18;
                myMinuteCanvas.FiveNewValueFontSize = 14;
                myMinuteCanvas.FivePriceFontSize = 14;
                myMinuteCanvas.FiveBuySaleFontSize = 16;
                myMinuteCanvas.FiveRowGap = 6;

                color = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR"));
                myMinuteCanvas.FiveUpColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                myMinuteCanvas.FiveBuyInColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

                color = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR"));
                myMinuteCanvas.FiveDownColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                myMinuteCanvas.FiveSellOutColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

                color = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "FIVE_PRICE_TITLE"));
                myMinuteCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            catch (Exception ey)
            {
                GlobalFunctions.logException(ey);
            }
        }
    }
}
