/*
 * Handles a comparison ("attached") K-line series drawn over the main chart, plus the chart's
 * canvas events and its requests for earlier history. createAttachKlineData turns a history
 * message into bars, merges them into lstAttachAll, folds in quotes waiting in queMarket, pushes
 * the visible bars onto kLineCanvas and then sets isCreate. Only while isCreate is true does
 * updateAttachKlineData extend or rewrite the last attached bar from live quotes.
 * kLineCanvas_uInfoEvent turns canvas event strings into InfoData events raised through DummyDoc;
 * its code 16 starts sendRequestLoadBeforeData, which uses getStartDateTime and getKLineName to
 * build a ZDMessage history request. changeKlineData clears the queue, canvas and isCreate before
 * requesting the main series, and the attached series if present, again.
 */
#define TRACE
#define DEBUG
using System;
using System.Timers;

using DevExpress.XtraEditors;
using BaseLib;

using System.Threading;
using CommonClassLib;
using CommonFunction;
using WpfPicture.KLine;
using WpfPicture.CommonFunction;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraTreeList;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows.Documents;

namespace FenneLio
{
    public partial class FormPicKLine :FenneLio.FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Creates the attach K line data
        /// Calculate the difference between comparison line and main line at the client side
        /// </summary>
        /// <param name="MessageData"></param>
        private void createAttachKlineData(List<string> MessageData)
        {
            try
            {
                List<CommonClassLib.MarketDataForAly> tmpLstMarket = new List<MarketDataForAly>();

                List<MarketDataForAly> lstUnCalMessage = null;

                // MAX_DATA is set to four screens of bars, for example 400 when DrawScreenCount is
                // 100; the canvas decimal length comes from the attached instrument only when one
                // is set.
                MAX_DATA = kLineCanvas.DrawScreenCount * 4;
                if (AttachStockInfo != null)
                    kLineCanvas.AppDotLen = AttachStockInfo.getDotLen(0);

                // The raw message lines become unaggregated records for the attached K-line type;
                // this same list is what gets saved to the local file at the end.
                lstUnCalMessage = attachDataAnalysis.convertMarketDataFromMessage(MessageData, kAttachInfo.klineType);


                // dataFile is derived from the base data type, exchange and commodity plus
                // contract, and is used only in the background save to drop that path from the
                // global file list.
                string baseDataType = attachDataAnalysis.getBaseDataType(kAttachInfo.klineType);
                string dataFile = attachDataAnalysis.createDataPath(baseDataType, this.kAttachInfo.exChangeNo, this.kAttachInfo.commodityNo + this.kAttachInfo.contactNo);

                #region
                // For types other than 1, 5 and 60 minutes, day and any-days, the raw records are
                // aggregated into bars by getDataFromMessage; the listed types are copied
                // unchanged in the else branch.
                if (!MarketConst.MIN01.Equals(kAttachInfo.klineType)
                    && !MarketConst.MIN05.Equals(kAttachInfo.klineType)
                    && !MarketConst.MIN60.Equals(kAttachInfo.klineType)
                    && !MarketConst.DAY.Equals(kAttachInfo.klineType)
                    && !MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                {
                    attachDataAnalysis.getDataFromMessage(ref tmpLstMarket, lstUnCalMessage, kAttachInfo.klineType, false);
                }
                #endregion
                else
                {
                    if (lstUnCalMessage != null && lstUnCalMessage.Count > 0)
                    {
                        tmpLstMarket.AddRange(lstUnCalMessage);
                    }
                }
                // New bars are added to the global K-line cache for the attached info before they
                // are merged locally.
                if (tmpLstMarket != null && tmpLstMarket.Count > 0)
                {
                    GlobalFunctions.addKlineData(kAttachInfo, tmpLstMarket, true, kAttachInfo.klineType);
                }
                // The merge keeps lstAttachAll in ascending time: a batch starting after the last
                // stored bar is appended, one ending before the first stored bar is prepended, and
                // one whose first bar equals the last stored bar replaces that bar. For example,
                // stored 09:00 to 09:30 plus new 09:30 to 09:45 removes the stored 09:30 and
                // appends the batch, while new 09:10 to 09:20 matches no case and is dropped.
                if (tmpLstMarket != null && tmpLstMarket.Count > 0)
                {
                    if (lstAttachAll.Count > 0)
                    {
                        var tmpData = lstAttachAll[lstAttachAll.Count - 1].marketTime;
                        if (tmpData.CompareTo(tmpLstMarket[0].marketTime) < 0)
                        {
                            lstAttachAll.AddRange(tmpLstMarket);
                        }
                        else
                        {
                            tmpData = lstAttachAll[0].marketTime;
                            if (tmpData.CompareTo(tmpLstMarket[tmpLstMarket.Count - 1].marketTime) > 0)
                            {
                                lstAttachAll.InsertRange(0, tmpLstMarket);
                            }
                            else
                            {
                                tmpData = lstAttachAll[lstAttachAll.Count - 1].marketTime;
                                if (tmpData.CompareTo(tmpLstMarket[0].marketTime) == 0)
                                {
                                    lstAttachAll.RemoveAt(lstAttachAll.Count - 1);
                                    lstAttachAll.AddRange(tmpLstMarket);
                                };
                            }
                        }
                    }
                    else
                        lstAttachAll.AddRange(tmpLstMarket);
                }
                  
                // volume keeps the filled quantity of the snapshot enqueued below; it is later
                // added to the last any-days bar.
                int volume = 0;//filledNum
                // queMarket is locked because changeKlineData clears it under the same lock; every
                // queued quote, plus the snapshot, is folded into lstAttachAll before the queue is
                // left empty.
                lock (queMarket)
                {
                    //若是日、任意日、周、月、年数据增加最新的快照数据
                    if ((MarketConst.DAY.Equals(kAttachInfo.klineType) || MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType)) && AttachStockInfo != null)
                    {
                        // The latest snapshot for the attached contract is used only if it has a
                        // time, a price, and falls in the same trade day as todayfrom; a time
                        // string DateTime.Parse cannot read throws into the outer catch.
                        MarketInfo tmpMarketInfo = GlobalFunctions.getMarketData(kAttachInfo.commodityNo + kAttachInfo.contactNo, kAttachInfo.exChangeNo);
                        if (tmpMarketInfo.time != null && !string.IsNullOrEmpty(tmpMarketInfo.currPrice) && GlobalFunctions.compareTradeDay(DateTime.Parse(tmpMarketInfo.time), todayfrom))
                        {
                            queMarket.Enqueue(tmpMarketInfo);
                            volume = GlobalFunctions.PaseInt(tmpMarketInfo.filledNum);
                        }
                    }
                    while (queMarket.Count > 0)
                    {
                        attachDataAnalysis.getDataFromMarket(ref lstAttachAll, queMarket.Dequeue(), this.kAttachInfo.klineType, false);
                    }
                }
                if (lstAttachAll != null && lstAttachAll.Count > 0)
                {
                    if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                    {
                        // Any-days bars are rebuilt from the merged list so that they group the
                        // configured number of days.
                        lstAttachAll = attachDataAnalysis.calAnyDaysData(lstAttachAll);
                    }
                    MarketData tmpMdata = null;
                    int startTimePos = 0;
                    int i = lstAttachAll.Count;
                    // The first bar on screen sets where drawing starts; its dateTime is read by
                    // position as "yyyyMMdd HH:mm:ss", with year at 0, month at 4, day at 6, hour
                    // at 9, minute at 12 and second at 15.
                    MarketData firstData = kLineCanvas.ScreenFirstData;
                    if (firstData != null && !string.IsNullOrEmpty(firstData.dateTime))
                    {
                        DateTime startTime = new DateTime(GlobalFunctions.PaseInt(firstData.dateTime.Substring(0, 4)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(4, 2))
                            , GlobalFunctions.PaseInt(firstData.dateTime.Substring(6, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(9, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(12, 2)), GlobalFunctions.PaseInt(firstData.dateTime.Substring(15, 2)));
                        if (lstAttachAll != null && lstAttachAll.Count > 0)
                        {
                            // With the list in ascending time, the index of the first bar at or
                            // after startTime equals the total count minus the bars at or after
                            // it; for 500 bars with 120 matching, drawing starts at 380. When none
                            // match, it stays 0 and all bars are pushed.
                            var tmpData = lstAttachAll.FindAll(p => p.marketTime.CompareTo(startTime) >= 0);
                            if (tmpData != null && tmpData.Count > 0)
                               startTimePos = (lstAttachAll.Count - tmpData.Count);
                        }
                    }
                    for (int j = startTimePos; j < i; j++)
                    {
                        MarketDataForAly tmpMarketData = lstAttachAll[j];
                        tmpMdata = convertMDataToKdata(tmpMarketData, AttachStockInfo);

                        // Only the newest bar of any-days, week, month or year types is adjusted:
                        // a date later than todayfrom is replaced by todayfrom's date at midnight,
                        // and any-days also adds the snapshot volume.
                        if (j == lstAttachAll.Count - 1)
                        {
                            if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType))
                            {
                                if (lstAttachAll[j].marketTime.Date.CompareTo(todayfrom.Date) > 0)
                                    tmpMdata.dateTime = todayfrom.Date.ToString("yyyyMMdd HH:mm:ss");
                                if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                                {
                                    tmpMdata.tradeVol += volume;
                                }
                            }
                        }
                        // MainPicAttach is set before each append so the canvas treats the bar as
                        // part of the comparison line.
                        kLineCanvas.MainPicAttach = true;
                        kLineCanvas.InitAppendMarketData(tmpMdata);
                    }
                }
                
                // After the redraw, an empty attached list shows the background image, and
                // isCreate is set so updateAttachKlineData starts applying live quotes; an
                // exception earlier in the method skips this and leaves isCreate unchanged.
                redrawPic();
                if (lstAttachAll.Count() == 0)
                    kLineCanvas.DrawBackIamge();
                isCreate = true;
                // Save Attached KData

                if (isRefresh || lstAttachFile == null || (lstAttachFile != null && lstAttachFile.Count == 0))
                {
                    // Save the history data to local file
                    try
                    {
                        // The save runs on a thread-pool thread, so this method returns without
                        // waiting for it; the surrounding catch covers only queuing the work, not
                        // exceptions thrown inside it.
                        ThreadPool.QueueUserWorkItem(obj =>
                        {

                            attachDataAnalysis.saveMarketDataToFile(lstUnCalMessage, kAttachInfo.klineType, kAttachInfo.exChangeNo, kAttachInfo.commodityNo + kAttachInfo.contactNo, this.todayfrom, true);
                            GlobalFunctions.removeDateFileFromList(dataFile);
                        });
                    }
                    catch
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and the rest of the build, including the redraw, is
                // skipped.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies one live quote to the attached series and either adds a new canvas bar or
        /// rewrites the last one.
        /// </summary>
        private void updateAttachKlineData(MarketInfo marketlInfo)
        {
            try
            {
                // Trade quotes and type "Y" always pass; type "Z" passes only when the main
                // stockInfo is an HK or AM stock market.
                if (MarketTypeConst.TRADE.Equals(marketlInfo.type) || (marketlInfo.type == "Y") || 
                    (marketlInfo.type == "Z" && (stockInfo.MarketType == GlobalConstants.MarketType_StockHK || stockInfo.MarketType == GlobalConstants.MarketType_StockAM)))
                {
                    // A zero price or zero current quantity ends processing, so such quotes never
                    // change the series.
                    if((CommonClassLib.CommonFunction.StringToDecimal(marketlInfo.currPrice) == 0 || CommonClassLib.CommonFunction.StringToDecimal(marketlInfo.currNumber) == 0))//为解决隔夜休市数据不尽问题
                        return; 
                    // lockUpdate keeps live updates one at a time, and before isCreate is set
                    // quotes reaching this method are dropped.
                    lock (lockUpdate)
                    {
                        if (isCreate)
                        {
                            if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                            {
                                // Any-days quotes go through their own merge so the multi-day
                                // grouping is kept; every other type uses getDataFromMarket.
                                attachDataAnalysis.calAnyDaysDataFromMarket(ref lstAttachAll,marketlInfo);
                            }
                            else
                            {
                                attachDataAnalysis.getDataFromMarket(ref lstAttachAll, marketlInfo, kAttachInfo.klineType, false);
                            }

                            // The newest attached bar is converted; an empty lstAttachAll throws
                            // here and the exception is only logged.
                            MarketData tmpKData = convertMDataToKdata(lstAttachAll[lstAttachAll.Count - 1], AttachStockInfo);
                            // The date test reads the last bar of lstAll, the main series, and
                            // when that is after todayfrom the attached bar is stamped with
                            // todayfrom's date at midnight.
                            if ((MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType))
                                && lstAll[lstAll.Count - 1].marketTime.Date.CompareTo(todayfrom.Date) > 0)
                                tmpKData.dateTime = todayfrom.Date.ToString("yyyyMMdd HH:mm:ss");

                            if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.WEEK.Equals(kAttachInfo.klineType) || MarketConst.MONTH.Equals(kAttachInfo.klineType) || MarketConst.YEAR.Equals(kAttachInfo.klineType))
                            {
                                // For these multi-day types the quote's filled quantity is added
                                // on top of the bar's stored volume.
                                tmpKData.tradeVol += BaseLib.GlobalFunctions.PaseFloat(marketlInfo.filledNum);
                            }

                            // A bar whose time differs from the canvas's last bar is appended and
                            // followed by a full redraw; the same time only updates the last bar
                            // in place. For example, a last bar at 10:05 and a quote building
                            // 10:06 adds a bar.
                            if (kLineCanvas.DataCount > 0)
                            {
                                if (!tmpKData.dateTime.Equals(kLineCanvas.LastData.dateTime))
                                {
                                    kLineCanvas.AddAppendMarketData(tmpKData);
                                    redrawPic();
                                }
                                //加入时间相同时同样刷新实时数据
                                else
                                {
                                    kLineCanvas.ModifyAppendLastMarketData(tmpKData);
                                }
                            }
                            else
                            {
                                kLineCanvas.AddAppendMarketData(tmpKData);
                                redrawPic();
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
        /// Copies volume, open interest and OHLC into a chart record, formatting time as "yyyyMMdd
        /// HH:mm:ss" and converting each price with getRealPrice for the given instrument; on an
        /// exception it logs and returns null.
        /// </summary>
        private MarketData convertMDataToKdata(MarketDataForAly dataAna, StockInfo defstockInfo)
        {
            try
            {
                return new MarketData
                {
                    holdVol = dataAna.holdVol,
                    dateTime = dataAna.marketTime.ToString("yyyyMMdd HH:mm:ss"),
                    openPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.open),
                    highPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.high),
                    lowPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.low),
                    closePrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.close),
                    tradeVol = dataAna.tradeVol,
                };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Dispatches canvas event strings in order: a "FillOrder" prefix, then any '@', then
        /// "DragOver", and otherwise an integer code; a string matching none of these and not
        /// parsing as an int throws, and the exception is logged.
        /// </summary>
        private void kLineCanvas_uInfoEvent(System.Windows.Controls.UserControl sender, WpfPicture.UserControlInfoEvent e)
        {
            try
            {
                string oper = e.EventArg;
                List<string> sourcePartName = new List<string>();
                // Fill-order strings are forwarded whole as InfoType 1166.
                if (oper.StartsWith("FillOrder"))
                {
                    InfoData infoData = new InfoData();
                    infoData.Info = oper;
                    infoData.InfoType = 1166;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    return;
                }
                // Only the text after the first '@' is forwarded as a key press; "abc@12" sends
                // "12".
                if (oper.IndexOf('@') != -1)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Pic_Mess_Type_KeyPress;
                    int i = oper.IndexOf('@');
                    infoData.Info = oper.Substring(i + 1);
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    return;
                }
                else if (oper == "DragOver")
                {
                    // Without a current stock the drag only redraws; dropping the stock already
                    // shown does nothing, and any other stock replaces CurrentStockInfo.
                    if (stockInfo == null)
                    {
                        redrawPic();
                        return;
                    }
                    if (stockInfo.code == GlobalValues.dragData.code)
                    {
                        return;
                    }
                    CurrentStockInfo = GlobalValues.dragData;
                    return;
                }

                int eventInfo = int.Parse(e.EventArg);
                if (eventInfo == 1)
                {
                    this.Close();
                }
                else if (eventInfo == 5)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Pic_Mess_Type_KeyEnter;
                    infoData.Info = ((Control)this).Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (eventInfo == 6)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Pic_Mess_Type_KeyEsc;
                    infoData.Info = ((Control)this).Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));

                }
                else if (eventInfo == 15)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                    infoData.Info = ((Control)this).Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    // Selecting the chart raises the selection event and, when subscribed,
                    // OnMarketClick with the current stock, group and a Buy direction.
                    if (OnMarketClick != null)
                    {
                        OnMarketClick(this, new MarketClickEventArgs(stockInfo, GroupId, BuySellDirection.Buy));
                    }

                }
                else if (eventInfo == 999)//用户双击工具栏时将本图表传递给工具栏控件使用
                {
                    System.Windows.Point op = kLineCanvas.MenuPosition;
                    // The toolbar gets this chart as its source before event 9001 is raised with
                    // the menu position.
                    ZDToolbarControl.SourceKLineControl = this;

                    //描画菜单
                    DummyDoc.TriggerEvent(this, 9001, new System.Drawing.Point((int)op.X, (int)op.Y));
                }

                else if (eventInfo == 998)
                {
                    System.Windows.Point op = kLineCanvas.MenuPosition;
                    // Codes 998 and 997 both collect the drawn part names from the sender canvas
                    // and differ only in the "0" or "1" passed to initContentMenu.
                    foreach (PicPart tmpPart in (sender as KLineCanvas).self_Value.picPartDrawContent)
                    {
                        sourcePartName.Add(tmpPart.pic_Name);
                    }
                    initContentMenu("0", sourcePartName);
                    MarketPopMenu.Show(new System.Drawing.Point((int)op.X, (int)op.Y));
                }
                else if (eventInfo == 997)
                {
                    System.Windows.Point op = kLineCanvas.MenuPosition;
                    foreach (PicPart tmpPart in (sender as KLineCanvas).self_Value.picPartDrawContent)
                    {
                        sourcePartName.Add(tmpPart.pic_Name);
                    }
                    initContentMenu("1", sourcePartName);
                    MarketPopMenu.Show(new System.Drawing.Point((int)op.X, (int)op.Y));
                }
                else if (eventInfo == 1000)
                {
                    // Codes 1000 and 1001 raise OnChartDrag with true or false when it has
                    // subscribers, and otherwise fall back to InfoType 3014 or 3015.
                    if (OnChartDrag == null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 3014;
                        infoData.Info = ((Control)this).Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        OnChartDrag(this, new ChartDragEventArgs(true));
                    }
                }
                else if (eventInfo == 1001)
                {
                    if (OnChartDrag == null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 3015;
                        infoData.Info = ((Control)this).Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        OnChartDrag(this, new ChartDragEventArgs(false));
                    }
                }
                else if (eventInfo == 100)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 3008;
                    infoData.Info = ((Control)this).Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (eventInfo == 101)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 3009;
                    infoData.Info = ((Control)this).Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (eventInfo == 7)
                {
                        // Code 7 drops the comparison series: the attach info is set to null and
                        // both attached lists are emptied and set to null.
                        kAttachInfo = null;
                        if (lstAttachAll != null)
                        {
                            lstAttachAll.Clear();
                            lstAttachAll = null;
                        }
                        if (lstAttachFile != null)
                        {
                            lstAttachFile.Clear();
                            lstAttachFile = null;
                        }
                }
                else if (eventInfo == 16)
                {
                    // Once requested is true, later code 16 events start no new request here; the
                    // request itself runs on a task after a 100 ms pause.
                    if(!requested)
                    {
                        requested = true;

                        Task.Factory.StartNew(()=>
                            {

                                Thread.Sleep(100);
                                sendRequestLoadBeforeData();

                            });                        
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns a time earlier than endTime by a span chosen from the K-line type, for example
        /// 60 days for 60-minute bars and 5 days for 5, 15 or 30 minutes; unknown types and
        /// exceptions keep the one-day default.
        /// </summary>
        private DateTime getStartDateTime(string ktyp, DateTime endTime)
        {
            DateTime reVal = endTime.AddDays(-1);
            try
            {
                if (MarketConst.DAY.Equals(ktyp)
                    || MarketConst.WEEK.Equals(ktyp)
                    || MarketConst.MONTH.Equals(ktyp)
                    || MarketConst.YEAR.Equals(ktyp))
                {
                    reVal = endTime.AddYears(-1);
                }
                else if (MarketConst.MIN60.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-60);
                }
                else if (MarketConst.MIN01.Equals(ktyp))
                {
                        reVal = endTime.AddDays(-1);
                    // For 1-minute bars with TradeType 512 the start steps back over weekends: one
                    // day before a Monday is Sunday, then Saturday, ending on Friday.
                    if (stockInfo != null && (int)stockInfo.TradeType == 512)
                    {
                        while (reVal.DayOfWeek == DayOfWeek.Saturday || reVal.DayOfWeek == DayOfWeek.Sunday)
                            reVal = reVal.AddDays(-1);
                    }
                }
                else if (MarketConst.MIN03.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-3);
                }
                else if (MarketConst.MIN05.Equals(ktyp)
                    || MarketConst.MIN15.Equals(ktyp)
                    || MarketConst.MIN30.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-5);
                }
                else if (MarketConst.SEC30.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-1);
                }
                else if (MarketConst.ANY_DAYS.Equals(ktyp))
                {
                    reVal = endTime.AddYears(-1);
                }
                else if (MarketConst.ANY_MINUTES.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-1);
                }
                else if (MarketConst.ANY_SECONDS.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-1);
                }
                else if (MarketConst.TICK.Equals(ktyp))
                {
                    reVal = endTime.AddDays(-1);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return reVal;
        }

        public void changeKlineData(bool isLoad)
        {
            try
            {
                // Queued quotes are cleared first so quotes for the old type are not merged into
                // the new build, and isCreate is reset so live updates stop until
                // createAttachKlineData runs again.
                lock (queMarket)
                {
                    queMarket.Clear();
                }
                kLineCanvas.ClearPic();
                isCreate = false;
                if (klInfo != null && stockInfo != null)
                {
                    initPic();
                    redrawPic();
                    synSelectedMenu();

                    // The main series is requested first; an existing comparison series takes the
                    // main K-line type and is requested again.
                    sendMessageBeforeLoad(isLoad);
                    if (kAttachInfo != null)
                    {
                        kAttachInfo.klineType = klInfo.klineType;
                        sendMessageToInfoServer(kAttachInfo, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void sendRequestLoadBeforeData()
        {
            try
            {
                string strBeginDt = null;
                
                if (stockInfo == null)
                {
                    return;
                }
                
                // For any-days, any-minutes and any-seconds, the custom period values are copied
                // into marketDataAnalysis and its intervals rebuilt before the type is turned into
                // names and a request code.
                if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) || 
                    MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                    MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                {
                    marketDataAnalysis.anyDays = this.myAnyDays;
                    marketDataAnalysis.anyMinutes = this.myAnyMins;
                    marketDataAnalysis.anySeconds = this.myAnySecs;
                    marketDataAnalysis.createInterVals();
                }

                
                //Return the value of TimeType, 14 means second, 16 means AnySeconds
                string[] names = getKLineName(klInfo.klineType);
               
                // The canvas time label and code change only when both names are non-empty, so a
                // missing localized day, week, month or year label leaves the old values.
                if (!String.IsNullOrEmpty(names[0]) && !String.IsNullOrEmpty(names[1]))
                {
                    kLineCanvas.TimeName = names[1];
                    kLineCanvas.TimeType = GlobalFunctions.PaseInt(names[0]);
                }

                DateTime endTime, startTime;
                DateTime now = DateTime.Now;
                if (!String.IsNullOrEmpty(strBeginDt))
                {
                    DateTime tmpDT = new DateTime();
                    DateTime.TryParse(strBeginDt, out tmpDT);
                }
                endTime = DateTime.Now;
                startTime = DateTime.Now;

                
                // With local data, the request covers the span before fileStartTime: startTime
                // becomes fileStartTime and endTime is moved earlier by getStartDateTime. For
                // 5-minute bars endTime is five days before startTime, and insertTime lists the
                // earlier time first.
                loadLocalData();
                if (hasLocalData)
                {
                    startTime = fileStartTime;
                    endTime = getStartDateTime(klInfo.klineType, startTime);
                }

                // A new message ID is stored in myMessageID and sent as the request's msgID.
                myMessageID = BaseLib.GlobalFunctions.getNextMessageID().ToString();
                //Send Request message
                ZDMessage zdMessage = new ZDMessage();
                if (hasLocalData)
                {
                    zdMessage.insertTime = MarketConst.SEND_MESSAGE_TT + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + startTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    zdMessage.insertTime = MarketConst.SEND_MESSAGE_TT;
                }
                zdMessage.msgTitle = GlobalValues.messageReq;
                string dotType = marketDataAnalysis.changeKtype(klInfo.klineType);

                // The detail is "exchange,commodity plus contract,type code"; for inner futures
                // the code is replaced by getZdCodeByUpCode's result.
                zdMessage.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + dotType;
                if(stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    zdMessage.msgDetail = klInfo.exChangeNo + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + dotType;
                zdMessage.msgID = myMessageID.ToString();
                zdMessage.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);

                InfoData infoData = new InfoData();
                // The request is logged and then raised as InfoType 2008 through DummyDoc.
                infoData.InfoType = 2008;
                infoData.Info = zdMessage;
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    GlobalFunctions.logOperation("开始请求当前数据之前的K线数据：" + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + ";" + klInfo.klineType + ";" + zdMessage.MyToString());
                else
                    GlobalFunctions.logOperation("开始请求当前数据之前的K线数据：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType + ";" + zdMessage.MyToString());
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public BaseLib.KLineInfo getKLineInfo()
        {
            return klInfo;
        }

        /// <summary>
        /// Returns a pair of a canvas time-type code and a label made of the period number and a
        /// localized unit; for 15 minutes that is "9" and "15" plus the minute text. Any-period
        /// types put the custom value before the unit, and an unknown type falls back to the day
        /// code "1" and is logged.
        /// </summary>
        private string[] getKLineName(string kType)
        {
            string[] names =new string[2];
            if (MarketConst.SEC30.Equals(kType))
            {
                names[0] ="14";
                names[1] = "30" + GlobalFunctions.getTxtByKey("KLine_Name_Second");
            }
            else if (MarketConst.MIN01.Equals(kType))
            {
                names[0] = "6";
                names[1] = "1" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.MIN03.Equals(kType))
            {
                names[0] = "7";
                names[1] = "3" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.MIN05.Equals(kType))
            {
                names[0] = "8";
                names[1] = "5" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.MIN15.Equals(kType))
            {
                names[0] = "9";
                names[1] = "15" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.MIN30.Equals(kType))
            {
                names[0] = "10";
                names[1] = "30" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.MIN60.Equals(kType))
            {
                names[0] = "11";
                names[1] = "60" + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (MarketConst.DAY.Equals(kType))
            {
                names[0] = "1";
                names[1] = GlobalFunctions.getTxtByKey("KLine_Name_Day") ?? "";
            }
            else if (MarketConst.WEEK.Equals(kType))
            {
                names[0] = "2";
                names[1] = GlobalFunctions.getTxtByKey("KLine_Name_Week") ?? "";
            }
            else if (MarketConst.MONTH.Equals(kType))
            {
                names[0] = "3";
                names[1] = GlobalFunctions.getTxtByKey("KLine_Name_Month") ?? "";
            }
            else if (MarketConst.YEAR.Equals(kType))
            {
                names[0] = "4";
                names[1] = GlobalFunctions.getTxtByKey("KLine_Name_Year") ?? "";
            }
            else if (MarketConst.ANY_DAYS.Equals(kType))
            {
                names[0] = "5";
                names[1] = this.myAnyDays + GlobalFunctions.getTxtByKey("KLine_Name_Day");
                string[] periods = new string[] {this.myAnyDays };
            }
            else if (MarketConst.ANY_MINUTES.Equals(kType))
            {
                names[0] = "13";
                names[1] = this.myAnyMins + GlobalFunctions.getTxtByKey("KLine_Name_Minute");
                string[] periods = new string[] { this.myAnyMins };
            }
            else if (MarketConst.ANY_SECONDS.Equals(kType))
            {
                names[0] = "16";
                names[1] = this.myAnySecs + GlobalFunctions.getTxtByKey("KLine_Name_Second");
                string[] periods = new string[] { this.myAnySecs };
            }
            else
            {
                names[0] ="1";
                names[1] = GlobalFunctions.getTxtByKey("KLine_Name_Day") ?? "";
                GlobalFunctions.logOperation("K线类型不正确：kType=" + kType);
            }
            return names;
        }
    }
}
