/*
 * Builds and maintains the bar lists behind the K-line chart and its overlay instrument.
 * sendMessageToInfoServer sets the session window and trading-time tables for the market, reloads
 * the overlay's stored bars through loadLocalDataAttach, and raises a history request that starts
 * after the newest stored bar. loadLocalData and loadLocalDataAttach fill lstFile/lstAll and
 * lstAttachFile/lstAttachAll from the in-memory cache, falling back to data files, and record
 * whether bars of the type must be computed (isCal). createKlineData merges received rows into
 * lstAll, replays ticks held in queMarket, hands the newest bars to kLineCanvas and sets isCreate.
 * Until isCreate is set, updateKlineData queues each accepted tick; after that it folds ticks
 * straight into the last bar and the canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxAcroPDFLib;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenneLio.FormMarket;
using WpfPicture;
using WpfPicture.KLine;
using BaseLib.ZDTradeHandler;


namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm
    {
        /// <summary>
        /// Requests history for the overlay instrument kAttachInfo. todayfrom, todayTo and
        /// startTime set the requested range. isLoad is only stored, inverted, in isRefresh, which
        /// createKlineData reads when deciding whether to save a reply to file.
        /// </summary>
        private void sendMessageToInfoServer(KLineInfo kAttachInfo, bool isLoad)
        {
            try
            {
                // Each market branch sets todayfrom from that market's trading day and loads its
                // DST and session tables into one of the two analysers. An instrument matching no
                // branch keeps the todayfrom it already had.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDay;
                    this.attachDataAnalysis.setSingeDstInfo(this.klInfo.exChangeNo, "", GlobalValues.lstDstInfo);
                    this.attachDataAnalysis.setSingeTradeTime(this.klInfo.commodityNo, GlobalValues.lstTradeTimeInfo);
                }
                //港交所行情
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    this.attachDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                    this.attachDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                }
                //韩国股票
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    this.marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                    this.marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    this.marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                    this.marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // This branch takes its intraday session list from
                    // TradeHandlerManager.StockNASD rather than from a GlobalValues list.
                    todayfrom = BaseLib.GlobalValues.tradeDayStockAM;
                    this.attachDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                    this.attachDataAnalysis.setSingeTradeTimeStockAM(TradeHandlerManager.StockNASD.TradeTimeIntraday);
                }
                else if (TradeType.Stock.Contains(stockInfo.TradeType) && TradeConfigDataManager.StockInstance.Contains(stockInfo.jiaoyisuo))
                {
                    // Other stocks use their exchange's DST and session lists, but only when
                    // TradeConfigDataManager holds an entry for stockInfo.jiaoyisuo.
                    todayfrom = BaseLib.GlobalValues.tradeDayStockHK;
                    this.marketDataAnalysis.setSingeDstInfoStockHK(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].DstInfoList);
                    this.marketDataAnalysis.SetSingeTradeTimeStock(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].TradeTimeInfoList);
                }

                // Custom-period types need the chosen day, minute and second counts copied into
                // the overlay analyser before createInterVals builds its intervals from them.
                if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.ANY_MINUTES.Equals(kAttachInfo.klineType) || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    this.attachDataAnalysis.anyDays = this.myAnyDays;
                    this.attachDataAnalysis.anyMinutes = this.myAnyMins;
                    this.attachDataAnalysis.anySeconds = this.myAnySecs;
                    this.attachDataAnalysis.createInterVals();
                }

                // Sessions are looked up for the local current time, and the same value feeds
                // calSendMessageStartTime below.
                DateTime tradingDay = DateTime.Now;

                //当前交易分区
                List<CommodityTradeTimeInfo> lst = this.marketDataAnalysis.getSingleTradeTimeInfoBySW(tradingDay);

                // Session times are "HHmm" strings. With a first open of "0930" and a last close
                // of "1600", todayfrom becomes 09:30 and todayTo 16:00, both on todayfrom's date.
                // A null or empty session list leaves both unchanged.
                if (lst != null && lst.Count>0)
                {
                    todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day, int.Parse(lst[0].open.Substring(0, 2)), int.Parse(lst[0].open.Substring(2, 2)), 0);
                    this.todayTo = (new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(lst[lst.Count - 1].close.Substring(0, 2)))).AddMinutes(int.Parse(lst[lst.Count - 1].close.Substring(2, 2)));
                }

                DateTime startTime = DateTime.Now;

                // The default start comes from klInfo.klineType and the current time. Stored
                // overlay bars then replace it with the time of the last stored bar, so the
                // request starts from that bar.
                startTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, tradingDay);

                // This reloads the overlay's stored bars.
                loadLocalDataAttach();
                if (hasLocalDataAttach)
                {
                    startTime = fileEndTimeAttach;
                }
                // isLoad true gives isRefresh false.
                if (isLoad)
                {
                    isRefresh = false;
                }
                else
                {
                    isRefresh = true;
                }

                //如果是秒和任意秒的最早交易日设为交易当天 
                if (MarketConst.SEC30.Equals(kAttachInfo.klineType)  || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    // A start earlier than the session open is clamped to todayfrom. For example,
                    // a last stored bar at 15:00 yesterday and todayfrom 09:30 today give a
                    // request starting 09:30 today.
                    if (startTime < todayfrom)
                    {
                        startTime = todayfrom;
                        //正常日期的要清空，前面仅仅为了画线，现在可以清空了
                        if (lstAttachFile != null)
                        {
                            lstAttachFile.Clear();
                        }
                    }
                }
                // A fresh ID from getNextMessageID is kept in attachMessageID and also sent as
                // msgID.
                attachMessageID = GlobalFunctions.getNextMessageID().ToString();
                ZDMessage msg = new ZDMessage();
                // A range "start,9999-12-31" is sent when stored bars exist or the type is
                // second-based. Otherwise only the SEND_MESSAGE_TT prefix goes out, with no start
                // time. For second-based types this branch is taken even if lstAttachFile was
                // cleared just above.
                if ((lstAttachFile!=null && lstAttachFile.Count > 0) || MarketConst.SEC30.Equals(kAttachInfo.klineType) || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT + startTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + (new DateTime(9999, 12, 31)).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT;
                }
                msg.msgTitle = GlobalValues.messageReq;
                // msgDetail has the form "exchange,commodity+contract,type", with the type
                // converted by changeKtype.
                msg.msgDetail = kAttachInfo.exChangeNo + "," + kAttachInfo.commodityNo + kAttachInfo.contactNo + "," + this.attachDataAnalysis.changeKtype(kAttachInfo.klineType);
                msg.msgID = this.attachMessageID.ToString();
                msg.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);

                // The request is wrapped in InfoData with InfoType 2008 and raised through
                // DummyDoc.TriggerEvent, not sent from here.
                InfoData id = new InfoData();
                id.InfoType = 2008;
                id.Info =msg ;

                GlobalFunctions.logOperation("开始请求叠加商品数据：" + this.kAttachInfo.commodityNo + this.kAttachInfo.contactNo + ";" + msg.MyToString());
                BaseLib.DummyDoc.TriggerEvent(this, new BaseLib.InfoEvent(id));
            }
            catch (Exception e)
            {
                // Any failure is only logged, so no request is raised and the caller gets no
                // signal.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Loads the overlay's bars, first from the cache (getKlineData) and then from the data
        /// file. On success it sets hasLocalDataAttach, records fileStartTimeAttach and
        /// fileEndTimeAttach from the first and last bar, and copies the bars into lstAttachAll. It
        /// returns untouched when kAttachInfo or stockInfo is null, so hasLocalDataAttach keeps its
        /// earlier value.
        /// </summary>
        private void loadLocalDataAttach()
        {
            try
            {
                if (this.kAttachInfo == null || this.stockInfo == null) return;
                this.hasLocalDataAttach = false;

                // lstAttachAll is emptied first, so a failed or empty load leaves it empty.
                this.lstAttachAll.Clear();
                if (this.lstAttachFile != null)
                {
                    this.lstAttachFile.Clear();
                }
                else
                {
                    this.lstAttachFile = new List<MarketDataForAly>();
                }

                // isCalAttach is passed to getDataFromFile for the overlay's stored bars.
                bool isCalAttach;
                // 1-minute, 5-minute, 60-minute, daily and custom-day bars are read as stored
                // (isCalAttach false). Every other type passes true. This list is shorter than the
                // one in loadLocalData.
                if (MarketConst.MIN01.Equals(this.kAttachInfo.klineType) || MarketConst.MIN05.Equals(this.kAttachInfo.klineType) || MarketConst.MIN60.Equals(this.kAttachInfo.klineType) || MarketConst.DAY.Equals(this.kAttachInfo.klineType)
                    || MarketConst.ANY_DAYS.Equals(this.kAttachInfo.klineType))
                {
                    isCalAttach = false;
                }
                else
                {
                    isCalAttach = true;
                }
                // The cache lookup replaces the list object that was just cleared or created, so
                // the result may be null again.
                lstAttachFile = GlobalFunctions.getKlineData(this.kAttachInfo);

                if (lstAttachFile == null || lstAttachFile.Count == 0)
                {
                    // The data file is read only on a cache miss. Bars found there are put into
                    // the cache, so the next call is served from memory.
                    this.marketDataAnalysis.getDataFromFile(ref lstAttachFile, this.kAttachInfo.klineType, this.kAttachInfo.exChangeNo, this.kAttachInfo.commodityNo + this.kAttachInfo.contactNo, isCalAttach);
                    if (lstAttachFile != null && lstAttachFile.Count > 0)
                    {
                        //第二个参数false，表示去掉前一数据，保留最新数据
                        GlobalFunctions.addKlineData(this.kAttachInfo, lstAttachFile, false, this.kAttachInfo.klineType);
                    }
                }


                // Bars are taken to be in time order: the first and last give the stored range,
                // and fileEndTimeAttach becomes the request start in sendMessageToInfoServer.
                if (lstAttachFile != null && lstAttachFile.Count > 0)
                {
                    this.hasLocalDataAttach = true;
                    this.fileStartTimeAttach = lstAttachFile[0].marketTime;
                    this.fileEndTimeAttach = lstAttachFile[lstAttachFile.Count - 1].marketTime;
                    this.lstAttachAll.AddRange(lstAttachFile);
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Main-chart version of loadLocalDataAttach. It fills lstFile and lstAll, sets
        /// hasLocalData, fileStartTime and fileEndTime, and also sets the isCal field that
        /// createKlineData reads when a reply arrives.
        /// </summary>
        private void loadLocalData()
        {
            try
            {
                if (this.klInfo == null || this.stockInfo == null) return;
                this.hasLocalData = false;

                this.lstAll.Clear();
                if (this.lstFile != null)
                {
                    this.lstFile.Clear();
                }
                else
                {
                    this.lstFile = new List<MarketDataForAly>();
                }

                // Minute, hour, day, week, month, year and custom day/minute bars are used as
                // stored. Any other type, for example 30-second or custom-second bars, gets isCal
                // true.
                if (MarketConst.MIN01.Equals(this.klInfo.klineType) || MarketConst.MIN03.Equals(this.klInfo.klineType) || MarketConst.MIN05.Equals(this.klInfo.klineType) || MarketConst.MIN15.Equals(this.klInfo.klineType) || MarketConst.MIN30.Equals(this.klInfo.klineType)
                    || MarketConst.MIN60.Equals(this.klInfo.klineType) || MarketConst.DAY.Equals(this.klInfo.klineType)
                    || MarketConst.ANY_DAYS.Equals(this.klInfo.klineType)
                    || MarketConst.WEEK.Equals(this.klInfo.klineType) || MarketConst.MONTH.Equals(this.klInfo.klineType) || MarketConst.YEAR.Equals(this.klInfo.klineType) || MarketConst.ANY_MINUTES.Equals(this.klInfo.klineType))
                {
                    isCal = false;
                }
                else
                {
                    isCal = true;
                }
                // The cache comes first; the data file is read only when the cache has nothing for
                // klInfo.
                lstFile = GlobalFunctions.getKlineData(this.klInfo);

                if (lstFile == null || lstFile.Count == 0)
                {
                    this.marketDataAnalysis.getDataFromFile(ref lstFile, this.klInfo.klineType, this.klInfo.exChangeNo, this.klInfo.commodityNo + this.klInfo.contactNo, this.isCal);

                    if (lstFile != null && lstFile.Count > 0)
                    {

                        //第二个参数false，表示去掉前一数据，保留最新数据
                        GlobalFunctions.addKlineData(this.klInfo, lstFile, false, this.klInfo.klineType);
                        // The log records where the bars came from, file or cache, along with
                        // their count and time range.
                        GlobalFunctions.logOperation("共从文件中取到类型为" + klInfo.klineType + "的K线数据" + lstFile.Count + "条！第一条的时间=" + lstFile[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstFile[lstFile.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("共从缓存中取到类型为" + klInfo.klineType + "的K线数据" + lstFile.Count + "条！第一条的时间=" + lstFile[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstFile[lstFile.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                // lstAll starts as a copy of the stored bars before any reply is merged into it.
                if (lstFile != null && lstFile.Count > 0)
                {
                    this.hasLocalData = true;
                    this.fileStartTime = lstFile[0].marketTime;
                    this.fileEndTime = lstFile[lstFile.Count - 1].marketTime;
                    this.lstAll.AddRange(lstFile);
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Merges a reply into lstAll, replays queued ticks, loads the newest bars into kLineCanvas
        /// and redraws, then saves the raw reply in the background. MessageData is parsed with
        /// klInfo.klineType. The klineType argument is used for caching, saving and the final type
        /// check. The finally block sets isCreate and _displayCompleted even after a logged
        /// exception, so updateKlineData stops queueing either way.
        /// </summary>
        private void createKlineData(List<string> MessageData, string klineType)
        {
            try
            {
                // This is the bar count before merging. It is compared at the end to tell whether
                // the reply changed lstAll.
                int countNotHold = lstAll.Count;
                if (klInfo != null)
                {
                    int messageCount = MessageData.Count;
                    int countNull = MessageData.Where<string>(r => r.IsNull()).Count();
                }

                List<MarketDataForAly> waitaddMarketData = new List<MarketDataForAly>();   //由于是两次传入的lstTmpMarket的数据，必须保证lstTmpMarket中的数据没有重复

                List<MarketDataForAly> lstUnCalMessage = null;

                // Only four screens' worth of bars is handed to the canvas. With DrawScreenCount
                // 100, that is at most the newest 400 bars of lstAll.
                this.MAX_DATA = kLineCanvas.DrawScreenCount * 4;
                // Hong Kong instruments with productType "8" are flagged as a stock index for both
                // the analyser and the canvas. The same test later changes the bar filter.
                this.marketDataAnalysis.isStockIndex = (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK && stockInfo.productType == "8");
                this.kLineCanvas.self_Value.IsStockIndex = this.marketDataAnalysis.isStockIndex;

                GlobalFunctions.logOperation("开始解析收到K线数据！");
                lstUnCalMessage = this.marketDataAnalysis.convertMarketDataFromMessage(MessageData, this.klInfo.klineType);

                if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                {
                    GlobalFunctions.logOperation("共收到K线数据" + lstUnCalMessage.Count + "条！第一条的时间=" + lstUnCalMessage[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstUnCalMessage[lstUnCalMessage.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    GlobalFunctions.logOperation("共收到K线数据0条！");
                }

                string dataType = this.marketDataAnalysis.getBaseDataType(this.klInfo.klineType);
                // The file path is worked out here, before the save on the worker thread, and
                // later passed to removeDateFileFromList.
                string dataFile = this.marketDataAnalysis.createDataPath(dataType, this.klInfo.exChangeNo, this.klInfo.commodityNo + this.klInfo.contactNo);  //在保存文件前获取文件路径

                // isCal holds whatever loadLocalData set last.
                if (!this.isCal)
                {
                    // With isCal false the parsed bars are used directly. Otherwise
                    // getDataFromMessage builds waitaddMarketData from them for klInfo.klineType.
                    if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                    {
                        waitaddMarketData.AddRange(lstUnCalMessage);
                    }
                }
                else
                {
                    this.marketDataAnalysis.getDataFromMessage(ref waitaddMarketData, lstUnCalMessage, this.klInfo.klineType, false);
                }

                if (waitaddMarketData != null && waitaddMarketData.Count > 0)
                {
                    //第二个参数为ture写入缓存数据库之前会清空之前的数据
                    GlobalFunctions.addKlineData(this.klInfo, waitaddMarketData, true, klineType);
                }


                // isAtFirst is set only when the reply lies wholly before lstAll and was inserted
                // at the front. The chart is then moved left after drawing.
                bool isAtFirst = false;
                if (waitaddMarketData != null && waitaddMarketData.Count > 0)
                {
                    // Merging is keyed on marketTime. A reply starting at the last held bar
                    // replaces that bar, and a reply ending at the first held bar drops its own
                    // last bar. If the reply reaches at least the last held bar, held bars from
                    // the reply's start onward are removed. Example: held 10:00..10:05 and reply
                    // 10:05..10:08. The held 10:05 is dropped, the reply starts after 10:04 and is
                    // appended, giving 10:00..10:08.
                    if (lstAll.Count > 0)
                    {
                        if (waitaddMarketData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) == 0)
                        {
                            lstAll.RemoveAt(lstAll.Count - 1);
                        }
                        if (lstAll.Count > 0 && waitaddMarketData[waitaddMarketData.Count - 1].marketTime.CompareTo(lstAll[0].marketTime) == 0)
                        {
                            waitaddMarketData.RemoveAt(waitaddMarketData.Count - 1);
                        }
                        if (lstAll.Count > 0 && waitaddMarketData.Count > 0 && waitaddMarketData[waitaddMarketData.Count - 1].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) >= 0)
                        {
                            while (lstAll.Count > 0 && waitaddMarketData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) <= 0)
                            {
                                lstAll.RemoveAt(lstAll.Count - 1);
                            }
                        }
                        if (waitaddMarketData.Count > 0 && (lstAll.Count == 0 || waitaddMarketData[0].marketTime.CompareTo(lstAll[lstAll.Count - 1].marketTime) > 0))
                        {
                            lstAll.AddRange(waitaddMarketData);
                        }
                        else if (waitaddMarketData.Count > 0 && lstAll[0].marketTime.CompareTo(waitaddMarketData[waitaddMarketData.Count - 1].marketTime) > 0)
                        {
                            while (waitaddMarketData[waitaddMarketData.Count - 1].marketTime.CompareTo(lstAll[0].marketTime) >= 0)
                            {
                                lstAll.RemoveAt(0);
                            }
                            if (lstAll.Count > 0)
                            {
                                lstAll.InsertRange(0, waitaddMarketData);
                            }
                            else
                            {
                                lstAll.AddRange(waitaddMarketData);
                            }
                            isAtFirst = true;
                        }
                        else if (waitaddMarketData.Count > 0 && lstAll[lstAll.Count - 1].marketTime.CompareTo(waitaddMarketData[0].marketTime) == 0)
                        {
                            lstAll.RemoveAt(lstAll.Count - 1);
                            lstAll.AddRange(waitaddMarketData);
                        }
                    }
                    else
                    {
                        lstAll.AddRange(waitaddMarketData);
                    }
                }

                // For day and longer types, avgVol is the session's total volume from stockInfo.
                // It is added below to the last custom-day bar; for other types it stays 0.
                int avgVol = 0;
                // Queued ticks are drained under the same queMarket lock that updateKlineData
                // enqueues under.
                lock (queMarket)
                {
                    // Trades queued while the history was being built are applied to the merged
                    // bars.
                    while (queMarket.Count > 0)
                    {
                        MarketInfo queued = queMarket.Dequeue();
                        if (MarketConst.ANY_DAYS.Equals(this.klInfo.klineType))
                            this.marketDataAnalysis.calAnyDaysDataFromMarket(ref this.lstAll, queued);
                        else
                            this.marketDataAnalysis.getDataFromMarket(ref this.lstAll, queued, this.klInfo.klineType, false);
                    }
                    if (MarketConst.DAY.Equals(klInfo.klineType) || MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.WEEK.Equals(klInfo.klineType) || MarketConst.MONTH.Equals(klInfo.klineType) || MarketConst.YEAR.Equals(klInfo.klineType))
                    {
                        if (stockInfo != null && klInfo != null)
                        {
                            avgVol = GlobalFunctions.PaseInt(stockInfo.totalNumber);
                        }
                    }
                }

                if (lstAll != null && lstAll.Count > 0)
                {
                    MarketData marketData = null;
                    int fromin = 0;
                    // The loop covers only the newest MAX_DATA bars: with 1000 bars and MAX_DATA
                    // 400 it runs from index 600 to 999.
                    int toin = lstAll.Count;

                    if (this.MAX_DATA > lstAll.Count)
                    {
                        fromin = 0;
                    }
                    else
                    {
                        fromin = lstAll.Count - this.MAX_DATA;
                    }

                    for (int i = fromin; i < toin; i++)
                    {
                        MarketDataForAly mda = lstAll[i];

                        marketData = convertMDataToKdata(mda, stockInfo);

                        // Only the last bar is adjusted. Custom-day, week, month and year bars
                        // dated after tradingDayToday are relabelled with the trading day's date,
                        // and a custom-day bar also gets avgVol added to its volume.
                        if (i == lstAll.Count - 1)
                        {
                            if (MarketConst.ANY_DAYS.Equals(this.klInfo.klineType) || MarketConst.WEEK.Equals(this.klInfo.klineType) || MarketConst.MONTH.Equals(this.klInfo.klineType) || MarketConst.YEAR.Equals(this.klInfo.klineType))
                            {

                                if (lstAll[i].marketTime.Date.CompareTo(this.tradingDayToday.Date) > 0)
                                {
                                    marketData.dateTime = this.tradingDayToday.Date.ToString("yyyyMMdd HH:mm:ss");
                                }

                                if (MarketConst.ANY_DAYS.Equals(this.klInfo.klineType))
                                {
                                    marketData.tradeVol = marketData.tradeVol + avgVol;
                                }
                            }
                        }
                        // Index bars reach the canvas when open and low are positive. All other
                        // bars need a positive volume and low, so zero-volume bars are skipped.
                        if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK && stockInfo.productType=="8")
                        {
                            if (marketData.openPrice > 0 && marketData.lowPrice > 0)
                            {
                                kLineCanvas.InitMarketData(marketData);
                            }
                        }
                        else
                        {
                            if (marketData.tradeVol > 0 && marketData.lowPrice > 0)
                            {
                                kLineCanvas.InitMarketData(marketData);
                            }
                        }
                    }
                }

                redrawPic();

                if (isAtFirst)
                {
                    // moveToLeft is called while picBeforeData is positive and at least the
                    // inserted bar count minus one. The loop ends only when moveToLeft changes
                    // picBeforeData enough to fail that test.
                    while (this.kLineCanvas.self_Value.picBeforeData > 0 && this.kLineCanvas.self_Value.picBeforeData >= waitaddMarketData.Count - 1)
                    {
                        this.kLineCanvas.moveToLeft();
                    }

                }

                // With no bars at all, the empty background image is drawn instead.
                if (lstAll.Count() == 0)
                {
                    this.kLineCanvas.DrawBackIamge();
                }
                GlobalFunctions.logOperation("K线数据绘制完成！");
                // From here on, updateKlineData applies ticks directly instead of queueing them.
                this.isCreate = true;
                this.requested = false;

                // The raw reply rows, not the merged list, are saved on a thread-pool thread. This
                // happens for a refresh or when nothing was stored locally. The delegate captures
                // lstUnCalMessage, klineType and dataFile.
                if (this.isRefresh || this.lstFile == null || (this.lstFile != null && this.lstFile.Count == 0))
                {
                    try
                    {
                        ThreadPool.QueueUserWorkItem(delegate(object state)
                        {
                            this.marketDataAnalysis.saveMarketDataToFile(lstUnCalMessage, klineType, this.klInfo.exChangeNo, this.klInfo.commodityNo + this.klInfo.contactNo, this.todayfrom, true);
                            GlobalFunctions.removeDateFileFromList(dataFile);
                        }, null);
                    }
                    catch
                    {
                    }
                }

                // For 30-second and custom-second charts, a reply of the chart's own type can
                // trigger a further request. It must change the bar count and leave between 1 and
                // 199 bars. It then raises event "16" through kLineCanvas_uInfoEvent, as if the
                // canvas had sent it.
                if (this.klInfo.klineType == MarketConst.SEC30 || this.klInfo.klineType == MarketConst.ANY_SECONDS)
                {
                    if (this.klInfo.klineType == klineType)
                    {
                        if (countNotHold != lstAll.Count)
                        {
                            if (lstAll.Count > 0 && lstAll.Count < 200)
                            {
                                //触发请求历史数据
                                kLineCanvas_uInfoEvent(this.kLineCanvas, new WpfPicture.UserControlInfoEvent("16"));
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            finally
            {
                this.isCreate = true;
                this._displayCompleted = true;
            }
        }

        /// <summary>
        /// Applies one tick to the chart. Only TRADE ticks and type "Y" are handled. A tick that
        /// passes the checks is added to the canvas's trade list. Then, under lockUpdate, it either
        /// updates lstAll and the last drawn bar once isCreate is set, or is queued in queMarket
        /// for createKlineData to replay.
        /// </summary>
        private void updateKlineData(MarketInfo marketlInfo)
        {
            try
            {
                if (MarketTypeConst.TRADE.Equals(marketlInfo.type) || marketlInfo.type=="Y")
                {
                    //检查数据是否正确，主要是防止数据大小周期混乱
                    if (!GlobalFunctions.isInTradeTime(marketlInfo, this.tradePeriods))
                    {
                        // A tick outside tradePeriods is only logged and still processed.
                        GlobalFunctions.logOperation("收到数据不在交易时间内：" + marketlInfo.MyToString());
                    }

                    // The newPrice and tradeVol fields take the raw strings before any check, so
                    // rejected ticks still update them.
                    this.newPrice = marketlInfo.currPrice;
                    this.tradeVol = marketlInfo.filledNum;

                    decimal newPrice = GlobalFunctions.PaseDecimal(marketlInfo.currPrice);
                    long currNumber = GlobalFunctions.PaseLong(marketlInfo.currNumber);

                    // A tick whose parsed price or volume is zero is dropped.
                    if (newPrice == 0 || currNumber == 0)
                    {
                        GlobalFunctions.logOperation("收到数据不对的垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }

                    //特殊处理有些行情出现停复牌临时数据
                    if (marketlInfo.tradeFlag == "D" || marketlInfo.tradeFlag == "X" || marketlInfo.tradeFlag == "P")
                    {
                        GlobalFunctions.logOperation("收到DXP垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }

                    // Rejects a price below a tenth of stockInfo.currPrice. With currPrice 50, a
                    // tick of 4.9 gives 49 < 50 and is dropped, while 5 gives 50 and passes. High
                    // prices are not checked.
                    if (newPrice * 10 < GlobalFunctions.PaseDecimal(this.stockInfo.currPrice))
                    {
                        GlobalFunctions.logOperation("收到量价太离谱垃圾K线数据：" + marketlInfo.MyToString());
                        return;
                    }

                    if (kLineCanvas != null)
                    {
                        // This happens before the isCreate check, so the canvas's trade list
                        // receives ticks even while history is still loading.
                        kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                    }

                    lock (this.lockUpdate)
                    {
                        if (this.isCreate)
                        {
                            if (MarketConst.ANY_DAYS.Equals(this.klInfo.klineType))
                            {
                                this.marketDataAnalysis.calAnyDaysDataFromMarket(ref this.lstAll, marketlInfo);
                            }
                            else
                            {
                                this.marketDataAnalysis.getDataFromMarket(ref this.lstAll, marketlInfo, this.klInfo.klineType, false);
                            }

                            // Returning here also releases lockUpdate, and the canvas is left as
                            // it was.
                            if (lstAll == null || (lstAll != null && lstAll.Count == 0))
                            {
                                GlobalFunctions.logOperation("没有K线数据：" + marketlInfo.MyToString());
                                return;
                            }

                            MarketData marketData = convertMDataToKdata(lstAll[lstAll.Count - 1], stockInfo);//最后一个数据
                            // For custom-day, week, month and year bars, the last bar is
                            // relabelled to the trading day if dated later. The tick's volume is
                            // added both to the drawn bar and to the stored bar in lstAll.
                            if (MarketConst.ANY_DAYS.Equals(this.klInfo.klineType) || MarketConst.WEEK.Equals(this.klInfo.klineType) || MarketConst.MONTH.Equals(this.klInfo.klineType) || MarketConst.YEAR.Equals(this.klInfo.klineType))
                            {
                                if (lstAll[lstAll.Count - 1].marketTime.Date.CompareTo(this.tradingDayToday.Date) > 0)
                                {
                                    marketData.dateTime = this.tradingDayToday.Date.ToString("yyyyMMdd HH:mm:ss");
                                }
                                marketData.tradeVol += GlobalFunctions.PaseFloat(marketlInfo.currNumber);
                                lstAll[lstAll.Count - 1].tradeVol = (float)marketData.tradeVol;
                            }

                            // A daily bar takes its volume and open interest from the session
                            // totals in stockInfo instead of the ticks. High and open are only
                            // ever raised from stockInfo and low only lowered.
                            if (MarketConst.DAY.Equals(this.klInfo.klineType))
                            {
                                marketData.tradeVol = GlobalFunctions.PaseLong(stockInfo.totalNumber);  //成交量修正
                                marketData.holdVol = GlobalFunctions.PaseLong(stockInfo.holdNumber);   //持仓量

                                if (GlobalFunctions.PaseLong(stockInfo.high) > marketData.highPrice)
                                {
                                    marketData.highPrice = GlobalFunctions.PaseLong(stockInfo.high);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.low) > 0 && GlobalFunctions.PaseLong(stockInfo.low) < marketData.lowPrice)
                                {
                                    marketData.lowPrice = GlobalFunctions.PaseLong(stockInfo.low);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.open)>marketData.openPrice)
                                {
                                    marketData.openPrice = GlobalFunctions.PaseLong(stockInfo.open);	//由于最低价需要保持的，有时候价格条有红有绿，所以判断了一下
                                }
                            }
                            else if (this.klInfo.klineType == MarketConst.ANY_DAYS || this.klInfo.klineType == MarketConst.WEEK || this.klInfo.klineType == MarketConst.MONTH)
                            {
                                if (GlobalFunctions.PaseLong(stockInfo.high) > marketData.highPrice)
                                {
                                    marketData.highPrice = GlobalFunctions.PaseLong(stockInfo.high);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.low) > 0 && GlobalFunctions.PaseLong(stockInfo.low) < marketData.lowPrice)
                                {
                                    marketData.lowPrice = GlobalFunctions.PaseLong(stockInfo.low);
                                }
                                if (GlobalFunctions.PaseLong(stockInfo.open) > marketData.openPrice)
                                {
                                    marketData.openPrice = GlobalFunctions.PaseLong(stockInfo.open);	//由于最低价需要保持的，有时候价格条有红有绿，所以判断了一下
                                }
                            }

                            // A dateTime that differs from the canvas's last bar means the tick
                            // opened a new bar, which is appended; otherwise the last drawn bar is
                            // replaced.
                            if (kLineCanvas.DataCount > 0)
                            {
                                if (!marketData.dateTime.Equals(kLineCanvas.LastData.dateTime))
                                {
                                    kLineCanvas.AddMarketData(marketData);   //增加一条新数据
                                    kLineCanvas.DrawHoldInfo(1, 1, 1985, -20);
                                    // Redraws only when the view reaches the end of drawDataList.
                                    // For example, with 500 entries, dataIndex 400, kPicCount 99
                                    // and picBeforeData 0, the sum plus one is 500, so the chart
                                    // redraws. Scrolled further back, it does not.
                                    if (kLineCanvas.self_Value.dataIndex + kLineCanvas.self_Value.kPicCount + kLineCanvas.self_Value.picBeforeData + 1 >= kLineCanvas.self_Value.drawDataList.Count())
                                    {
                                        redrawPic();
                                    }
                                }
                                else
                                {
                                    kLineCanvas.ModifyLastMarketData(marketData);  //修正最后一条数据
                                    if (kLineCanvas.self_Value.dataIndex + kLineCanvas.self_Value.kPicCount + kLineCanvas.self_Value.picBeforeData + 1 >= kLineCanvas.self_Value.drawDataList.Count())
                                    {
                                        redrawPic();
                                    }
                                }
                            }
                            else
                            {
                                // An empty canvas gets the bar and is always redrawn.
                                kLineCanvas.AddMarketData(marketData);   //增加一条新数据
                                kLineCanvas.DrawHoldInfo(1, 1, 1985, -20);
                                redrawPic();
                            }
                        }
                        else
                        {
                            // Before createKlineData finishes, ticks are held here in arrival
                            // order. createKlineData drains them under this lock and replays them
                            // into lstAll.
                            lock (this.queMarket)
                            {
                                this.queMarket.Enqueue(marketlInfo);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are only logged, so a failing tick is lost without being queued or
                // retried.
                GlobalFunctions.logException(e);
            }
        }
    }
}
