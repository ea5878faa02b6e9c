/*
 * Builds and keeps up to date the K-line bar lists shown by this chart form, for a main contract
 * (klInfo, lstAll) and an attached overlay contract (kAttachInfo, lstAttachAll). loadLocalData and
 * loadLocalDataAttach seed those lists from the GlobalFunctions bar cache or, if it is empty, from
 * files read by the analysis objects. When a history message arrives, createKlineData or
 * createAttachKlineData converts it and merges it by marketTime into the list. Each then drains
 * trades waiting in queMarket, pushes the newest bars to kLineCanvas, and saves the raw message on
 * a thread-pool thread. updateKlineData filters each live trade and folds it into the last bar
 * once isCreate is set; before that it parks the trade in queMarket. All lists are read as
 * ascending by marketTime: index 0 is taken as the earliest bar and the last index as the newest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonClassLib;
using CommonFunction;
using System.Threading;
using System.Linq;
using WpfPicture.KLine;
using WpfPicture;
using BaseLib;
using FenneLio.Properties;
using FenneLio.FormMarket;
using FenneLio.TradeForm;
using System.Xml.Linq;
using AxAcroPDFLib;

namespace FenneLio
{
    /// <summary>
    /// 行情K线图
    /// </summary>
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Resets and refills the attached series from the cache or from file, and records its time
        /// span. It checks stockInfo, not AttachStockInfo, and returns before any reset when either
        /// that or kAttachInfo is null, so earlier lists are left as they were.
        /// </summary>
        private void loadLocalDataAttach()
        {
            try
            {
                if (kAttachInfo == null || stockInfo == null)
                {
                    return;
                }
                // The flag is cleared first so that an empty load, or an exception part way
                // through, leaves hasLocalDataAttach false.
                this.hasLocalDataAttach = false;
                this.lstAttachAll.Clear();
                if (this.lstAttachFile != null)
                    this.lstAttachFile.Clear();
                else
                    this.lstAttachFile = new List<MarketDataForAly>();
                // Types listed here are stored ready to use; for all others isCalAttach makes
                // getDataFromFile calculate the bars.
                bool isCalAttach;
                // This ready-to-use list is shorter than the one in loadLocalData, so MIN03,
                // MIN15, MIN30, WEEK, MONTH, YEAR and ANY_MINUTES are calculated for the attached
                // series.
                if (MarketConst.MIN01.Equals(kAttachInfo.klineType) || MarketConst.MIN05.Equals(kAttachInfo.klineType) || MarketConst.MIN60.Equals(kAttachInfo.klineType) || MarketConst.DAY.Equals(kAttachInfo.klineType) || MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                    isCalAttach = false;
                else
                    isCalAttach = true;
                // The cache is asked first; its result replaces the list that was just cleared.
                this.lstAttachFile = GlobalFunctions.getKlineData(kAttachInfo);
                if (this.lstAttachFile == null || this.lstAttachFile.Count == 0)
                {
                    // Files are read only when the cache has nothing; the instrument key is
                    // commodityNo and contactNo joined with no separator.
                    marketDataAnalysis.getDataFromFile(ref lstAttachFile, kAttachInfo.klineType, kAttachInfo.exChangeNo, kAttachInfo.commodityNo + kAttachInfo.contactNo, isCalAttach);
                    if (this.lstAttachFile != null && this.lstAttachFile.Count > 0)
                    {
                        // File bars go through the same addKlineData helper that message bars use,
                        // here with false as the third argument.
                        GlobalFunctions.addKlineData(kAttachInfo, this.lstAttachFile, false, kAttachInfo.klineType);
                    }
                }
                if (this.lstAttachFile != null && this.lstAttachFile.Count > 0)
                {
                    this.hasLocalDataAttach = true;
                    // The span is taken from the first and last bars, which is only correct while
                    // the list is in ascending time order.
                    this.fileStartTimeAttach = this.lstAttachFile[0].marketTime;
                    this.fileEndTimeAttach = this.lstAttachFile[this.lstAttachFile.Count - 1].marketTime;
                    // lstAttachAll gets its own list of the same bar objects, so later merges
                    // change its length without changing lstAttachFile.
                    lstAttachAll.AddRange(lstAttachFile);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers go on with whatever state was
                // reached.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载本地数据
        /// </summary>
        private void loadLocalData()
        {
            // Loads the main series the same way as loadLocalDataAttach, but also sets the isCal
            // field, which createKlineData later reads to choose between copying and calculating
            // message bars. For that choice to match the chart type, this method has to run before
            // createKlineData.
            try
            {
                if (klInfo == null || stockInfo == null)
                {
                    return;
                }
                this.hasLocalData = false;
                this.lstAll.Clear();
                if (this.lstFile != null)
                    this.lstFile.Clear();
                else
                    this.lstFile = new List<MarketDataForAly>();
                // Types in this list are stored as finished bars; any other type, SEC30 among
                // them, is built by calculation.
                if (MarketConst.MIN01.Equals(klInfo.klineType)
                    || MarketConst.MIN03.Equals(klInfo.klineType)
                    || MarketConst.MIN05.Equals(klInfo.klineType)
                    || MarketConst.MIN15.Equals(klInfo.klineType)
                    || MarketConst.MIN30.Equals(klInfo.klineType)
                    || MarketConst.MIN60.Equals(klInfo.klineType)
                    || MarketConst.DAY.Equals(klInfo.klineType)
                    || MarketConst.ANY_DAYS.Equals(klInfo.klineType)
                    || MarketConst.WEEK.Equals(klInfo.klineType)
                    || MarketConst.MONTH.Equals(klInfo.klineType)
                    || MarketConst.YEAR.Equals(klInfo.klineType)
                    || MarketConst.ANY_MINUTES.Equals(klInfo.klineType))
                    this.isCal = false;
                else
                    this.isCal = true;
                this.lstFile = GlobalFunctions.getKlineData(klInfo);
                if (this.lstFile == null || this.lstFile.Count == 0)
                {
                    // Reached only when the cache is empty; the instrument key is built the same
                    // way as for the attached series.
                    marketDataAnalysis.getDataFromFile(ref lstFile, klInfo.klineType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo, this.isCal);
                    if (this.lstFile != null && this.lstFile.Count > 0)
                    {
                        GlobalFunctions.addKlineData(klInfo, this.lstFile, false, klInfo.klineType);
                        GlobalFunctions.logOperation("共从文件中取到类型为" + klInfo.klineType + "的K线数据" + this.lstFile.Count + "条！第一条的时间=" + this.lstFile[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + this.lstFile[this.lstFile.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                else
                {
                    // The cache path logs its count and first/last times, but unlike the file path
                    // it does not write back to the cache.
                    GlobalFunctions.logOperation("共从缓存中取到类型为" + klInfo.klineType + "的K线数据" + this.lstFile.Count + "条！第一条的时间=" + this.lstFile[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + this.lstFile[this.lstFile.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                if (this.lstFile != null && this.lstFile.Count > 0)
                {
                    this.hasLocalData = true;
                    this.fileStartTime = this.lstFile[0].marketTime;
                    this.fileEndTime = this.lstFile[this.lstFile.Count - 1].marketTime;
                    // lstAll is rebuilt from the file bars as a separate list, so merging messages
                    // into it leaves lstFile's count unchanged.
                    lstAll.AddRange(lstFile);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns one history message into bars, merges them into lstAll, applies queued trades, and
        /// fills the canvas. klInfo.klineType drives conversion and calculation, while the
        /// klineType argument drives caching, saving and the SEC30 check at the end. The finally
        /// block sets isCreate and _displayCompleted even when an exception is thrown.
        /// </summary>
        private void createKlineData(List<String> MessageData, String klineType)
        {
            try
            {
                #region variable

                // The bar count before merging, compared at the end to see whether this message
                // changed lstAll.
                int lstAllCount = lstAll.Count;
                if (klInfo != null)
                {
                    int ListCount = MessageData.Count;
                    int CountMessageData = MessageData.Where(x => x.IsNull()).Count();
                }

                List<MarketDataForAly> lstUnCalMessage = null;
                // At most four screens of bars are pushed to the canvas; for example, a
                // DrawScreenCount of 100 gives MAX_DATA 400.
                MAX_DATA = kLineCanvas.DrawScreenCount * 4;

                // The same HK-and-productType test is repeated below to choose which bars are
                // drawn, and its result is given to the canvas as well.
                marketDataAnalysis.isStockIndex = (stockInfo.MarketType == GlobalConstants.MarketType_StockHK && stockInfo.productType == "8");
                kLineCanvas.self_Value.IsStockIndex = marketDataAnalysis.isStockIndex;

                #endregion

                GlobalFunctions.logOperation("开始解析收到K线数据！");

                // Raw message lines become unprocessed bars of the loaded chart type; the log
                // below reports their count and time range.
                lstUnCalMessage = marketDataAnalysis.convertMarketDataFromMessage(MessageData, klInfo.klineType);


                if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                {
                    GlobalFunctions.logOperation("共收到K线数据" + lstUnCalMessage.Count + "条！第一条的时间=" + lstUnCalMessage[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstUnCalMessage[lstUnCalMessage.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    GlobalFunctions.logOperation("共收到K线数据0条！");
                }

                string baseDataType = marketDataAnalysis.getBaseDataType(klInfo.klineType);
                // The file path is computed now because the background save below removes it from
                // the read-file list after writing.
                string dataFile = marketDataAnalysis.createDataPath(baseDataType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo);
                #region
                List<MarketDataForAly> lstData = new List<MarketDataForAly>();
                // isCal comes from loadLocalData; bars of finished types are copied as they are,
                // and others are built by getDataFromMessage.
                if (!isCal)
                {
                    if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                    {
                        lstData.AddRange(lstUnCalMessage);
                    }
                }
                else
                {
                    marketDataAnalysis.getDataFromMessage(ref lstData, lstUnCalMessage, klInfo.klineType);
                }
                if (lstData != null && lstData.Count > 0)
                {
                    GlobalFunctions.addKlineData(klInfo, lstData, true, klineType);
                }
                #endregion

                // Merges lstData into lstAll by time. Example: lstAll 10:00–10:05 and lstData
                // 10:05–10:08. The stored 10:05 matches lstData's first bar and is removed. The
                // trimming loop then finds nothing at or after 10:05, and lstData is appended,
                // giving 10:00–10:08 with the message's version of 10:05.
                bool isInsert = false;
                if (lstData != null && lstData.Count > 0)
                {
                    if (lstAll.Count > 0)
                    {
                        // A stored newest bar that has the same time as the message's first bar is
                        // dropped, so the message's version of that bar is kept.
                        if (lstData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) == 0)
                        {
                            lstAll.RemoveAt(lstAll.Count - 1);
                        }
                        if (lstAll.Count > 0)
                        {
                            // If the message ends exactly at the stored first bar, the message's
                            // copy is dropped and the stored bar is kept.
                            if (lstData[lstData.Count - 1].marketTime.CompareTo(lstAll[0].marketTime) == 0)
                            {
                                lstData.RemoveAt(lstData.Count - 1);
                            }
                        }

                        if (lstAll.Count > 0 && lstData.Count > 0)
                        {
                            // When the message reaches at least as far as the stored tail, stored
                            // bars from the end that start at or after the message's first bar are
                            // removed, so the overlap is taken from the message.
                            if (lstData[lstData.Count - 1].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) >= 0)
                            {
                                while (lstAll.Count > 0 && lstData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) <= 0)
                                {
                                    lstAll.RemoveAt(lstAll.Count - 1);
                                }
                            }
                        }

                        // After trimming, a message that starts after the stored tail is appended.
                        if (lstData.Count > 0 && (lstAll.Count == 0 || lstData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) > 0))
                        {
                            lstAll.AddRange(lstData);
                        }
                        else if (lstData.Count > 0 && lstAll[0].marketTime.CompareTo(lstData[lstData.Count - 1].marketTime) > 0)
                        {
                            while (lstAll.Count > 0 && lstData[lstData.Count - 1].marketTime.CompareTo(lstAll[0].marketTime) >= 0)
                            {
                                lstAll.RemoveAt(0);
                            }
                            if (lstAll.Count > 0)
                            {
                                lstAll.InsertRange(0, lstData);
                            }
                            else
                            {
                                lstAll.AddRange(lstData);
                            }

                            isInsert = true;
                        }
                        else if (lstData.Count > 0 && (lstAll[lstAll.Count - 1].marketTime.CompareTo(lstData[0].marketTime) == 0))
                        {
                            lstAll.RemoveAt(lstAll.Count - 1);
                            lstAll.AddRange(lstData);
                        }

                    }
                    else
                    {
                        lstAll.AddRange(lstData);
                    }
                }

                // holdVol stays 0 except for day-and-longer types; there it takes
                // stockInfo.totalNumber and is added only to the last ANY_DAYS bar pushed below.
                int holdVol = 0;
                lock (queMarket)
                {
                    // Trades queued while the history was being built are applied to the merged
                    // bars.
                    while (queMarket.Count > 0)
                    {
                        MarketInfo queued = queMarket.Dequeue();
                        // ANY_DAYS trades go through calAnyDaysDataFromMarket and other types
                        // through getDataFromMarket, the same split that updateKlineData uses.
                        if (MarketConst.ANY_DAYS.Equals(klInfo.klineType))
                            marketDataAnalysis.calAnyDaysDataFromMarket(ref lstAll, queued);
                        else
                            marketDataAnalysis.getDataFromMarket(ref lstAll, queued, klInfo.klineType);
                    }
                    if (MarketConst.DAY.Equals(klInfo.klineType) || MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.WEEK.Equals(klInfo.klineType) || MarketConst.MONTH.Equals(klInfo.klineType) || MarketConst.YEAR.Equals(klInfo.klineType))
                    {
                        if (stockInfo != null && klInfo != null)
                        {
                            holdVol = GlobalFunctions.PaseInt(stockInfo.totalNumber);
                        }
                    }
                }

                // Only the newest MAX_DATA bars are pushed; for example, with 1000 bars and
                // MAX_DATA 400, the loop covers indexes 600 to 999.
                if (lstAll != null && lstAll.Count > 0)
                {
                    MarketData mkData = null;
                    int startAdd = 0;
                    int countAll = lstAll.Count;
                    if (MAX_DATA > lstAll.Count)
                    {
                        startAdd = 0;
                    }
                    else
                    {
                        startAdd = lstAll.Count - MAX_DATA;
                    }

                    for (int i = startAdd; i < countAll; i++)
                    {
                        MarketDataForAly mdata = lstAll[i];
                        mkData = convertMDataToKdata(mdata, stockInfo);
                        // Only the newest bar gets the date and volume adjustments below.
                        if (i == lstAll.Count - 1)
                        {
                            // 因为会出现周五夜盘数据在时间上属于周一的情况
                            if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.WEEK.Equals(klInfo.klineType) || MarketConst.MONTH.Equals(klInfo.klineType) || MarketConst.YEAR.Equals(klInfo.klineType))
                            {
                                // A last bar dated after tradingDayToday is relabelled with the
                                // trading day and a time of 00:00:00.
                                if (lstAll[i].marketTime.Date.CompareTo(tradingDayToday.Date) > 0)
                                {
                                    mkData.dateTime = tradingDayToday.Date.ToString("yyyyMMdd HH:mm:ss");
                                }
                                if (MarketConst.ANY_DAYS.Equals(klInfo.klineType))
                                {
                                    mkData.tradeVol += holdVol;
                                }
                            }
                        }

                        // For HK bars of productType "8", only openPrice and lowPrice must be
                        // positive; all other bars need a positive tradeVol and lowPrice. Bars
                        // that fail stay in lstAll but are not given to the canvas.
                        if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK && stockInfo.productType == "8")
                        {
                            if (mkData.openPrice > 0 && mkData.lowPrice > 0)
                                kLineCanvas.InitMarketData(mkData);
                        }
                        else
                        {
                            if (mkData.tradeVol > 0 && mkData.lowPrice > 0)
                            {
                                kLineCanvas.InitMarketData(mkData);
                            }
                        }
                    }
                }
                redrawPic();
                if (isInsert)
                {
                    // After a prepend, the view is moved left one step at a time while
                    // picBeforeData is positive and at least lstData.Count - 1.
                    while (kLineCanvas.self_Value.picBeforeData > 0 && kLineCanvas.self_Value.picBeforeData >= lstData.Count - 1)
                    {
                        kLineCanvas.moveToLeft();
                    }
                }
                if (lstAll.Count() == 0)
                {
                    // When no bars remain, the canvas shows its background image instead.
                    kLineCanvas.DrawBackIamge();
                }
                GlobalFunctions.logOperation("K线数据绘制完成！");
                // From here on, updateKlineData applies live trades directly instead of queuing
                // them.
                isCreate = true;
                requested = false;
                // The raw unprocessed message is saved only on refresh or when no file bars were
                // loaded. The save runs on a thread-pool thread that captures lstUnCalMessage and
                // dataFile.
                if (isRefresh || lstFile == null || (lstFile != null && lstFile.Count == 0))
                {
                    try
                    {
                        ThreadPool.QueueUserWorkItem(delegate(object state)
                        {
                            marketDataAnalysis.saveMarketDataToFile(lstUnCalMessage, klineType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo, this.todayfrom, true);
                            GlobalFunctions.removeDateFileFromList(dataFile);    //saveMarketDataToFile使用了更快的方式存储新的分时数据，故需要从已读列表中先去掉，方便下次读取时读取新的分时数据

                        }, null);
                    }
                    catch { }
                }
                #region 提供时间段
                // Raises the canvas info event "16" only when both the loaded type and the
                // argument are SEC30, the merge changed the bar count, and fewer than 200 bars
                // exist.
                if ((this.klInfo.klineType == MarketConst.SEC30) && (this.klInfo.klineType == klineType) && lstAllCount != lstAll.Count && lstAll.Count > 0 && lstAll.Count < 200)
                {
                    kLineCanvas_uInfoEvent(kLineCanvas, new UserControlInfoEvent("16"));
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Set in finally as well, so a failed build does not leave updateKlineData queuing
                // trades forever.
                isCreate = true;
                _displayCompleted = true;
            }
        }

        /// <summary>
        /// Applies one live quote to the main series and the canvas. Only TRADE and "Y" messages
        /// are used. Out-of-trade-time quotes are only logged, while zero price or volume, trade
        /// flags D/X/P, and prices below a tenth of stockInfo.currPrice are logged and dropped. The
        /// lockUpdate section either changes the last bar or queues the quote until createKlineData
        /// has run.
        /// </summary>
        private void updateKlineData(MarketInfo marketlInfo)
        {
            try
            {
                if (MarketTypeConst.TRADE.Equals(marketlInfo.type) || marketlInfo.type == "Y")
                {
                    if (!GlobalFunctions.isInTradeTime(marketlInfo, tradePeriods))
                    {
                        GlobalFunctions.logOperation("收到数据不在交易时间内：" + marketlInfo.MyToString());
                    }
                    // newPrice and tradeVol are updated before the checks below, so quotes that
                    // are then rejected still change them.
                    newPrice = marketlInfo.currPrice;
                    tradeVol = marketlInfo.filledNum;
                    decimal price = GlobalFunctions.PaseDecimal(newPrice);
                    long number = GlobalFunctions.PaseLong(marketlInfo.currNumber);
                    if (price == 0 || number == 0)
                    {
                        GlobalFunctions.logOperation("收到数据不对的垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }
                    if (marketlInfo.tradeFlag == "D" || marketlInfo.tradeFlag == "X" || marketlInfo.tradeFlag == "P")
                    {
                        GlobalFunctions.logOperation("收到DXP垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }
                    // Example: with stockInfo.currPrice 100, a price of 9.5 gives 95, which is
                    // below 100 and is dropped; a price of 10 gives 100 and is kept.
                    if ((price * 10) < GlobalFunctions.PaseDecimal(stockInfo.currPrice))
                    {
                        GlobalFunctions.logOperation("收到量价太离谱垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }
                    if (kLineCanvas != null)
                    {
                        // The canvas gets every accepted quote here, before the lock and whether
                        // or not the bars have been built.
                        kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                    }
                    lock (lockUpdate)
                    {
                        if (isCreate == true)
                        {
                            if (MarketConst.ANY_DAYS.Equals(klInfo.klineType))
                            {
                                // Updates or appends the newest bar in lstAll; what follows reads
                                // lstAll's last element as the bar this quote went into.
                                marketDataAnalysis.calAnyDaysDataFromMarket(ref lstAll, marketlInfo);
                            }
                            else
                            {
                                marketDataAnalysis.getDataFromMarket(ref lstAll, marketlInfo, klInfo.klineType);
                            }
                            if (lstAll == null || (lstAll != null && lstAll.Count == 0))
                            {
                                GlobalFunctions.logOperation("没有K线数据：" + marketlInfo.MyToString());
                                return;
                            }
                            MarketData mkData = convertMDataToKdata(lstAll[lstAll.Count - 1], stockInfo);
                            // 因为会出现周五夜盘数据在时间上属于周一的情况
                            if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.WEEK.Equals(klInfo.klineType) || MarketConst.MONTH.Equals(klInfo.klineType) || MarketConst.YEAR.Equals(klInfo.klineType))
                            {
                                if (lstAll[lstAll.Count - 1].marketTime.Date.CompareTo(tradingDayToday.Date) > 0)
                                {
                                    mkData.dateTime = tradingDayToday.Date.ToString("yyyyMMdd HH:mm:ss");
                                }

                                // For ANY_DAYS, WEEK, MONTH and YEAR, the quote's volume is added
                                // to the converted bar and written back to lstAll's last bar, so
                                // the next quote builds on that total.
                                mkData.tradeVol += GlobalFunctions.PaseFloat(marketlInfo.currNumber);
                                lstAll[lstAll.Count - 1].tradeVol = (float)mkData.tradeVol;
                            }

                            // A DAY bar takes its volume and hold from the stockInfo snapshot. Its
                            // high is raised and its low lowered to the snapshot values (a zero
                            // snapshot low is ignored), and its open is replaced only when the
                            // snapshot open is greater.
                            if (MarketConst.DAY.Equals(klInfo.klineType))
                            {

                                mkData.tradeVol = GlobalFunctions.PaseLong(stockInfo.totalNumber);
                                mkData.holdVol = GlobalFunctions.PaseLong(stockInfo.holdNumber);

                                if (GlobalFunctions.PaseLong(stockInfo.high) > mkData.highPrice)
                                {
                                    mkData.highPrice = GlobalFunctions.PaseLong(stockInfo.high);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.low) > 0 && GlobalFunctions.PaseLong(stockInfo.low) < mkData.lowPrice)
                                {
                                    mkData.lowPrice = GlobalFunctions.PaseLong(stockInfo.low);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.open) > mkData.openPrice)
                                {
                                    mkData.openPrice = GlobalFunctions.PaseLong(stockInfo.open);
                                }
                            }
                            else if (klInfo.klineType == MarketConst.ANY_DAYS || klInfo.klineType == MarketConst.WEEK || klInfo.klineType == MarketConst.MONTH)
                            {
                                // ANY_DAYS, WEEK and MONTH get the same high/low/open adjustment
                                // but keep the volume computed above; YEAR is not adjusted here.
                                if (GlobalFunctions.PaseLong(stockInfo.high) > mkData.highPrice)
                                {
                                    mkData.highPrice = GlobalFunctions.PaseLong(stockInfo.high);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.low) > 0 && GlobalFunctions.PaseLong(stockInfo.low) < mkData.lowPrice)
                                {
                                    mkData.lowPrice = GlobalFunctions.PaseLong(stockInfo.low);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.open) > mkData.openPrice)
                                {
                                    mkData.openPrice = GlobalFunctions.PaseLong(stockInfo.open);
                                }
                            }

                            // A new bar time appends a bar to the canvas, and the same time
                            // changes the canvas's last bar in place.
                            if (kLineCanvas.DataCount > 0)
                            {
                                if (mkData.dateTime != kLineCanvas.LastData.dateTime)
                                {
                                    kLineCanvas.AddMarketData(mkData);
                                    kLineCanvas.DrawHoldInfo(1, 1, 1985, -20);
                                    // Redraws only when the view reaches the end of the data.
                                    // Example: 900 + 99 + 0 + 1 = 1000 against 1000 items redraws;
                                    // if the view is scrolled back so dataIndex is 500, it does
                                    // not.
                                    if (kLineCanvas.self_Value.dataIndex + kLineCanvas.self_Value.kPicCount + kLineCanvas.self_Value.picBeforeData + 1 >= kLineCanvas.self_Value.drawDataList.Count())
                                    {
                                        redrawPic();
                                    }
                                }
                                else
                                {
                                    kLineCanvas.ModifyLastMarketData(mkData);
                                    if (kLineCanvas.self_Value.dataIndex + kLineCanvas.self_Value.kPicCount + kLineCanvas.self_Value.picBeforeData + 1 >= kLineCanvas.self_Value.drawDataList.Count())
                                    {
                                        redrawPic();
                                    }
                                }

                            }
                            else
                            {
                                // On an empty canvas the first bar is added and a redraw always
                                // follows.
                                kLineCanvas.AddMarketData(mkData);
                                kLineCanvas.DrawHoldInfo(1, 1, 1985, -20);
                                redrawPic();
                            }
                        }
                        else
                        {
                            lock (queMarket)
                            {
                                // Trades that arrive before the history is built wait in
                                // queMarket; createKlineData and createAttachKlineData drain this
                                // queue after their merge.
                                queMarket.Enqueue(marketlInfo);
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
        /// Builds the attached overlay from one history message with attachDataAnalysis and merges
        /// it into lstAttachAll. It then drains queMarket, the same queue that createKlineData
        /// drains, so queued trades are applied only by whichever of the two runs first. Finally it
        /// appends bars to the canvas from the main screen's first visible time. There is no
        /// finally block here, so isCreate is set only when the method runs to its end.
        /// </summary>
        private void createAttachKlineData(List<String> MessageData)
        {
            try
            {
                List<MarketDataForAly> lstUnCalMessage = null;
                // MAX_DATA is set the same way as in createKlineData, but the range of attached
                // bars pushed below is chosen by time, not by MAX_DATA.
                MAX_DATA = kLineCanvas.DrawScreenCount * 4;
                //外盘存在需要往上加点的情况
                if (AttachStockInfo != null)
                {
                    kLineCanvas.AppDotLen = AttachStockInfo.getDotLen(0);
                }
                lstUnCalMessage = attachDataAnalysis.convertMarketDataFromMessage(MessageData, kAttachInfo.klineType);

                string baseDataType = attachDataAnalysis.getBaseDataType(kAttachInfo.klineType);
                string dataFile = attachDataAnalysis.createDataPath(baseDataType, kAttachInfo.exChangeNo, kAttachInfo.commodityNo + kAttachInfo.contactNo);

                List<MarketDataForAly> lstData = new List<MarketDataForAly>();
                // Same ready-to-use list as loadLocalDataAttach, tested here inline instead of
                // through a field.
                if (MarketConst.MIN01.Equals(kAttachInfo.klineType) || MarketConst.MIN05.Equals(kAttachInfo.klineType) || MarketConst.MIN60.Equals(kAttachInfo.klineType) || MarketConst.DAY.Equals(kAttachInfo.klineType) || MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                {
                    if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                    {
                        lstData.AddRange(lstUnCalMessage);
                    }
                }
                else
                {
                    attachDataAnalysis.getDataFromMessage(ref lstData, lstUnCalMessage, kAttachInfo.klineType);
                }
                if (lstData != null && lstData.Count > 0)
                {
                    GlobalFunctions.addKlineData(kAttachInfo, lstData, true, kAttachInfo.klineType);
                }

                // A simpler merge than the main series: append when the message is wholly newer,
                // prepend when wholly older, and replace the tail when the tail and the message's
                // first bar share a time. Any other overlap leaves lstAttachAll unchanged.
                if (lstData != null && lstData.Count > 0)
                {
                    if (lstAttachAll.Count > 0)
                    {
                        if (lstAttachAll[lstAttachAll.Count - 1].marketTime.CompareTo(lstData[0].marketTime) < 0)
                        {
                            lstAttachAll.AddRange(lstData);
                        }
                        else if (lstAttachAll[0].marketTime.CompareTo(lstData[lstData.Count - 1].marketTime) > 0)
                        {
                            lstAttachAll.InsertRange(0, lstData);
                        }
                        else if (lstAttachAll[lstAttachAll.Count - 1].marketTime.CompareTo(lstData[0].marketTime) == 0)
                        {
                            lstAttachAll.RemoveAt(lstAttachAll.Count - 1);
                            lstAttachAll.AddRange(lstData);
                        }
                    }
                    else
                    {
                        lstAttachAll.AddRange(lstData);
                    }
                }

                int holdVol = 0;
                lock (queMarket)
                {
                    if ((MarketConst.DAY.Equals(kAttachInfo.klineType) || MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType))
                        && AttachStockInfo != null)
                    {
                        // The current snapshot of the attached contract is queued only if it has a
                        // time and price and belongs to the same trading day as todayfrom; its
                        // filledNum then becomes holdVol. If DateTime.Parse throws, the outer
                        // catch ends the method.
                        MarketInfo minfo = GlobalFunctions.getMarketData(kAttachInfo.commodityNo + kAttachInfo.contactNo, kAttachInfo.exChangeNo);
                        if (minfo.time != null && !String.IsNullOrEmpty(minfo.currPrice) && GlobalFunctions.compareTradeDay(DateTime.Parse(minfo.time), this.todayfrom))
                        {
                            queMarket.Enqueue(minfo);
                            holdVol = GlobalFunctions.PaseInt(minfo.filledNum);
                        }
                    }
                    while (queMarket.Count > 0)
                    {
                        attachDataAnalysis.getDataFromMarket(ref lstAttachAll, queMarket.Dequeue(), kAttachInfo.klineType);
                    }
                }

                if (lstAttachAll != null && lstAttachAll.Count > 0)
                {
                    if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                    {
                        // ANY_DAYS bars are recalculated over the whole merged list, and the
                        // result replaces it.
                        lstAttachAll = attachDataAnalysis.calAnyDaysData(lstAttachAll);
                    }

                    MarketData mkData = null;
                    int startAdd = 0;
                    int countAll = lstAttachAll.Count;
                    // startTime is parsed from the "yyyyMMdd HH:mm:ss" layout by position: year
                    // 0–3, month 4–5, day 6–7, hour 9–10, minute 12–13, second 15–16.
                    MarketData firstData = kLineCanvas.ScreenFirstData;
                    if (firstData != null && !String.IsNullOrEmpty(firstData.dateTime))
                    {
                        DateTime startTime = new DateTime(GlobalFunctions.PaseInt(firstData.dateTime.Substring(0, 4)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(4, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(6, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(9, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(12, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(15, 2)));
                        if (lstAttachAll != null && lstAttachAll.Count > 0)
                        {
                            // Bars at or after the first visible time are counted from the end.
                            // For example, 500 bars with 120 of them at or after startTime give
                            // startAdd 380; if none match, startAdd stays 0 and all bars are
                            // pushed.
                            List<MarketDataForAly> tempList = lstAttachAll.FindAll(p => { return (p.marketTime.CompareTo(startTime) >= 0); });
                            if (tempList != null && tempList.Count > 0)
                            {
                                startAdd = lstAttachAll.Count - tempList.Count;
                            }
                        }
                    }
                    for (int i = startAdd; i < countAll; i++)
                    {
                        MarketDataForAly mdata = lstAttachAll[i];
                        mkData = convertMDataToKdata(mdata, AttachStockInfo);
                        if (i == lstAttachAll.Count - 1)
                        {
                            if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType))
                            {
                                // The attached series uses todayfrom, not tradingDayToday, when it
                                // relabels a last bar dated in the future.
                                if (lstAttachAll[i].marketTime.Date.CompareTo(todayfrom.Date) > 0)
                                    mkData.dateTime = todayfrom.Date.ToString("yyyyMMdd HH:mm:ss");
                                if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                                {
                                    mkData.tradeVol += holdVol;
                                }
                            }
                        }

                        // Every attached bar is appended with MainPicAttach set, and no price or
                        // volume filter is applied, unlike the main series.
                        kLineCanvas.MainPicAttach = true;
                        kLineCanvas.InitAppendMarketData(mkData);
                    }
                }

                redrawPic();
                if (lstAttachAll.Count() == 0)
                {
                    kLineCanvas.DrawBackIamge();
                }
                isCreate = true;
                // Saves the raw message under the same condition as the main series, using the
                // attached contract's type and key.
                if (isRefresh || lstAttachFile == null || (lstAttachFile != null && lstAttachFile.Count == 0))
                {
                    try
                    {
                        ThreadPool.QueueUserWorkItem(delegate(object state)
                        {
                            attachDataAnalysis.saveMarketDataToFile(lstUnCalMessage, kAttachInfo.klineType, kAttachInfo.exChangeNo, kAttachInfo.commodityNo + kAttachInfo.contactNo, this.todayfrom, true);
                            GlobalFunctions.removeDateFileFromList(dataFile);    //saveMarketDataToFile使用了更快的方式存储新的分时数据，故需要从已读列表中先去掉，方便下次读取时读取新的分时数据
                        }, null);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
