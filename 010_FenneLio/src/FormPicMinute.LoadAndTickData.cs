/*
 * Handles the minute chart form's canvas events and title-bar clicks, and runs the load cycle for
 * intraday data. sendMessageBeforeLoad works out the session window (todayfrom to todayTo) and the
 * rest times, prepares the local lists, then raises a history request tagged with a fresh message
 * ID. createTickData consumes the reply in one of two ways. With useNewPicFlag false it merges the
 * reply into lstFile, lstAll, lstCurrent and the today cache. Otherwise it converts the reply to
 * Bar records and draws them. loadLocalData fills lstFile and lstAll from cached K-line data, and
 * the quantity helpers size the request from the market type and the number of days shown; klInfo,
 * stockInfo, yClose, todayfrom and the message ID tie these steps together.
 */
using BaseLib;
using Chart;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormPicMinute : FenneLio.FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Dispatches the canvas's string argument. A FillOrder prefix is forwarded whole with type
        /// 1166, and text containing '@' forwards only what follows the first '@' with type 2025.
        /// DragOver rebinds the chart to the dragged contract, and anything else must parse as an
        /// integer command code. Order matters: an argument that starts with FillOrder and also
        /// contains '@' takes the first branch. Every failure, including a non-numeric argument
        /// reaching int.Parse, is logged and swallowed.
        /// </summary>
        private void myMinuteCanvasSendInfo(System.Windows.Controls.UserControl u, WpfPicture.UserControlInfoEvent e)
        {
            try
            {
                String eventArg = e.EventArg;
                if (eventArg.StartsWith("FillOrder"))
                {
                    //广播通知，填单
                    InfoData infoData = new InfoData();
                    infoData.Info = eventArg;
                    infoData.InfoType = 1166;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (eventArg.IndexOf('@') != -1)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 2025;
                    int pos = eventArg.IndexOf('@');
                    // Substring starts just after the first '@', so "abc@x@y" forwards "x@y".
                    infoData.Info = eventArg.Substring(pos + 1);
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (eventArg == "DragOver")//拖拽合约完成后，的重绘
                {
                    // A null stockInfo is replaced by an empty one so the code comparison below
                    // cannot throw on the first drag.
                    if (stockInfo == null)
                    {
                        stockInfo = new StockInfo();
                    }
                    // Dropping the contract that is already shown returns at once, with no field
                    // changes and no redraw.
                    if (stockInfo.code == GlobalValues.dragData.code)
                    {
                        return;
                    }
                    stockInfo = GlobalValues.dragData;

                    if (klInfo == null)
                    {
                        klInfo = new BaseLib.KLineInfo();
                    }

                    float.TryParse(stockInfo.open, out tOpen);
                    float.TryParse(stockInfo.oldClose, out yClose);
                    klInfo.MarketType = stockInfo.MarketType;
                    // The contract part is the full code with the commodity code removed, e.g.
                    // code "AB2405" with commodityNo "AB" gives "2405". Replace removes every
                    // occurrence, not only a leading one.
                    klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                    klInfo.exChangeNo = stockInfo.jiaoyisuo;
                    klInfo.commodityNo = stockInfo.commodityNo;
                    // klInfo is changed in place, and its K-line type is always reset to
                    // one-minute bars whatever it held before.
                    klInfo.klineType = MarketConst.MIN01;
                    myMinuteCanvas.YueName = stockInfo.name;
                    myMinuteCanvas.HeYuCode = stockInfo.code;
                    myMinuteCanvas.DotLen = stockInfo.dotLength;
                    myMinuteCanvas.FiveDotLen = stockInfo.dotLength;
                    myMinuteCanvas.ComUnit = stockInfo.unit;
                    // These PaseFloat results are the final values of yClose and tOpen before
                    // redrawPic runs, replacing the TryParse results above.
                    yClose = GlobalFunctions.PaseFloat(stockInfo.oldClose);
                    tOpen = GlobalFunctions.PaseFloat(stockInfo.open);
                    redrawPic();
                }
                else
                {
                    // Any other argument is a numeric command code. 1 closes, 3 and 4 step the
                    // displayed day count, 5 and 6 relay Enter and Esc, and 15 relays a selection.
                    // Code 2 and unknown codes do nothing.
                    int pos = 0;
                    pos = int.Parse(e.EventArg);
                    if (pos == 1)  //关闭 
                    {
                        this.Close();
                    }
                    else if (pos == 2)//最大化
                    {
                    }
                    else if (pos == 3) //显示设置
                    {
                        // Incrementing the day count and rebuilding the displayed data run under
                        // lockUpdate, so other code that takes the same lock cannot run between
                        // the two steps.
                        lock (lockUpdate)
                        {
                            DisPlayDays++;
                            showDisplayDaysData();
                        }
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 2024;
                        // The form's Name tells listeners which chart window raised the event.
                        infoData.Info = this.Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else if (pos == 4)
                    {
                        DisPlayDays--;
                    }
                    else if (pos == 5)//回车
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.Pic_Mess_Type_KeyEnter;
                        infoData.Info = this.Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else if (pos == 6)//ESC
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.Pic_Mess_Type_KeyEsc;
                        infoData.Info = this.Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else if (pos == 15)
                    {
                        //from悬浮告警
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                        infoData.Info = this.Name;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Paints the close control with the shared helper, using the same 10 that
        /// MarketPicMinute_MouseDown passes to CloseWindows.
        /// </summary>
        private void FormPicMinute_Paint(object sender, PaintEventArgs e)
        {
            GlobalFunctions.DrawWindowsColseItem((Form)this, e.Graphics, "0011", 10);
        }

        /// <summary>
        /// Maps a mouse press to a title-bar code through CloseWindows, and only code 1 acts. It
        /// raises event 2011 with the form itself as the payload before calling Close, so listeners
        /// receive the form while it is still open.
        /// </summary>
        private void MarketPicMinute_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("分时图窗体鼠标操作");
                int pos = GlobalFunctions.CloseWindows((Form)this, e, 10);
                if (pos == 1)  //关闭 
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 2011;
                    infoData.Info = this;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    this.Close();
                }
                else if (pos == 2)//最大化
                {
                }
                else if (pos == 3) //显示设置
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void removeRestTimeData(ref List<MarketDataForAly> list, int restBeginTime, int restEndTime)
        {
        }

        /// <summary>
        /// Rebuilds lstFile and lstAll from the cached one-minute data for klInfo. It returns
        /// without touching anything when klInfo or stockInfo is null. hasLocalData and isCal are
        /// reset first, so a missing or empty cache leaves hasLocalData false and lstAll empty.
        /// </summary>
        private void loadLocalData()
        {
            try
            {
                if (klInfo == null || stockInfo == null)
                {
                    return;
                }
                hasLocalData = false;
                isCal = false;
                if (lstFile == null)
                {
                    lstFile = new List<MarketDataForAly>();
                }
                if (lstAll == null)
                {
                    lstAll = new List<MarketDataForAly>();
                }
                // lstAll keeps its instance and is refilled below. lstFile is replaced by whatever
                // getKlineData returns, which may be null.
                lstFile.Clear();
                lstAll.Clear();
                lstFile = GlobalFunctions.getKlineData(klInfo);
                if (lstFile != null && lstFile.Count != 0)
                {
                    GlobalFunctions.logOperation("共从缓存到多天分时数据" + lstFile.Count + "条！第一条的时间=" + lstFile[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstFile[lstFile.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }


                if (lstFile != null && lstFile.Count > 0)
                {
                    hasLocalData = true;
                    lstAll.AddRange(lstFile);
                    // fileStartTime and fileEndTime are taken from the first and last cached
                    // entries, so they give the cache's span only if it is in time order.
                    fileStartTime = lstFile[0].marketTime;
                    fileEndTime = lstFile[lstFile.Count - 1].marketTime;
                }
                // A null result becomes an empty list, so later code can use lstFile without a
                // null check.
                if (lstFile == null)
                {
                    lstFile = new List<MarketDataForAly>();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prepares state for a minute-data request and raises it. With useNewPicFlag false it
        /// first derives the session window and rest times for the market type. It then keeps the
        /// today cache when isLoad is true, or deletes it when false. The last step builds and
        /// sends the ZDMessage and runs on both paths.
        /// </summary>
        private void sendMessageBeforeLoad(bool isLoad)
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }
                if (!useNewPicFlag)
                {
                    // Market types other than the five listed keep the current todayfrom and set
                    // no DST or trade-time tables. Outer futures take the previous close from
                    // oldTradePrice and set a 60-minute canvas step. Hong Kong and the StockAM
                    // type set 30, while KRX and SGQ leave the step as it was.
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        float.TryParse(stockInfo.oldTradePrice, out yClose);
                        todayfrom = GlobalValues.tradeDay;
                        marketDataAnalysis.setSingeDstInfo(klInfo.exChangeNo, "", GlobalValues.lstDstInfo);
                        marketDataAnalysis.setSingeTradeTime(klInfo.commodityNo, GlobalValues.lstTradeTimeInfo);
                        myMinuteCanvas.setTimeStepMinutes(60);
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                        marketDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                        myMinuteCanvas.setTimeStepMinutes(30);
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        // KRX and SGQ both use GlobalValues.tradeDayStockHK as their trade day.
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                        marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        todayfrom = GlobalValues.tradeDayStockHK;
                        marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                        marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        todayfrom = GlobalValues.tradeDayStockAM;
                        marketDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                        marketDataAnalysis.setSingeTradeTimeStockAM(GlobalValues.lstTradeTimeInfoStockAM);
                        myMinuteCanvas.setTimeStepMinutes(30);
                    }

                    // ttimes lists that day's sessions in order, and the first open and the last
                    // close bound the day. Both are read as HHmm strings, so "2100" gives 21 hours
                    // and 0 minutes; a string shorter than four characters throws and is logged by
                    // the catch.
                    var ttimes = marketDataAnalysis.getSingleTradeTimeInfoBySW(todayfrom);
                    // The rest-time map and the canvas stop lists are cleared even when no
                    // sessions come back, so breaks from the previous contract do not carry over.
                    dicRestTime.Clear();
                    myMinuteCanvas.self_Value.stopBeginList.Clear();
                    myMinuteCanvas.self_Value.stopEndList.Clear();
                    if (ttimes != null && ttimes.Count > 0)
                    {
                        this.todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(ttimes[0].open.Substring(0, 2))).AddMinutes(int.Parse(ttimes[0].open.Substring(2, 2)));
                        // When the first session opens on the next calendar day and that open is
                        // still at least ten minutes ahead, the open moves back one day and then
                        // back past any weekend. For example, an open computed as Monday 21:00
                        // while it is Monday 09:00 moves to Sunday and then to Friday 21:00.
                        if (ttimes[0].isNextDay == "1")//如果开盘时间为第2天的时间，此时要把date-1天
                        {
                            if (todayfrom.CompareTo(DateTime.Now.AddMinutes(10)) >= 0)
                            {
                                
                                todayfrom = todayfrom.AddDays(-1);
                                while (todayfrom.DayOfWeek == DayOfWeek.Saturday || todayfrom.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    todayfrom = todayfrom.AddDays(-1);
                                }
                            }
                        }
                        // The close takes the date of the adjusted open. If it then falls at or
                        // before the open, it moves one day on. For example, open 21:00 with a
                        // last close of "0230" gives 02:30 on the same date, which is earlier, so
                        // it becomes 02:30 the next day.
                        this.todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(ttimes[ttimes.Count - 1].close.Substring(0, 2))).AddMinutes(int.Parse(ttimes[ttimes.Count - 1].close.Substring(2, 2)));
                        if (todayTo.CompareTo(todayfrom) <= 0)
                        {
                            todayTo = todayTo.AddDays(1);
                        }
                        // For next-day sessions the close is also pushed past weekends, so a
                        // Friday 21:00 open whose close lands on Saturday 02:30 moves to Monday
                        // 02:30.
                        if (ttimes[0].isNextDay == "1")
                        {
                            while (todayTo.DayOfWeek == DayOfWeek.Saturday || todayTo.DayOfWeek == DayOfWeek.Sunday)
                            {
                                todayTo = todayTo.AddDays(1);
                            }
                        }
                        summerWinter = ttimes[0].summerType;

                        // CreateRestTime fills dicRestTime from the sessions and the adjusted
                        // open. Each entry's key is formatted to the minute and passed to the
                        // canvas together with its int value.
                        CreateRestTime(ttimes, todayfrom);
                        if (dicRestTime != null && dicRestTime.Count > 0)
                        {
                            foreach (KeyValuePair<DateTime, int> item in dicRestTime)
                            {
                                myMinuteCanvas.AddStopExchangeTime(item.Key.ToString("yyyy-MM-dd HH:mm:00"), item.Value);
                            }
                        }
                    }
                }
                // The request below carries a bar count, not startTime. startTime only decides, on
                // the canvas path, whether the today cache is kept.
                DateTime startTime = todayfrom;

                if (!useNewPicFlag)
                {
                    if (lstFile != null)
                    {
                        lstFile.Clear();
                    }

                    // On a load, the last cached bar's time becomes startTime. With no cached
                    // bars, the start comes from calSendMessageStartTime for the K-line type and
                    // todayfrom.
                    if (isLoad)//如果是加载数据，首先读取本地文件最后一条数据时间，作为请求开始时间
                    {
                        bool isCompress = false;
                        lstFile = BaseLib.GlobalFunctions.getMinuteDataToday(klInfo);
                        if (lstFile != null && lstFile.Count > 0)
                        {
                            startTime = lstFile[lstFile.Count - 1].marketTime;
                            if (isCompress)
                            {
                                if ((marketDataAnalysis).needCompress(startTime, todayfrom, klInfo.klineType))
                                {
                                    startTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, todayfrom);
                                    BaseLib.GlobalFunctions.removetKlineData(klInfo);
                                    lstFile.Clear();
                                }
                            }
                        }
                        else
                        {
                            startTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, todayfrom);
                        }
                        isRefresh = false;
                    }
                    else//如果不是加载数据，请求开始时间从todayfrom开始，还要删除缓存文件的数据
                    {
                        // A refresh deletes the today cache for klInfo, takes its start from
                        // calSendMessageStartTime and sets isRefresh.
                        BaseLib.GlobalFunctions.delMinuteDataToday(klInfo);
                        startTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, todayfrom);
                        isRefresh = true;
                    }
                    // A start before the session open means the cached bars end before today's
                    // session, so they are dropped. For example, a last cached bar at 15:00
                    // yesterday with todayfrom at 09:00 today empties lstFile.
                    if (startTime < todayfrom)
                    {
                        if (lstFile != null)
                        {
                            lstFile.Clear();
                        }
                    }
                    // lstAll and lstCurrent are emptied, or created if null, so that
                    // createTickData can append the reply to empty lists.
                    if (lstAll != null)
                    {
                        lstAll.Clear();
                    }
                    else
                    {
                        lstAll = new List<MarketDataForAly>();
                    }
                    if (lstCurrent != null)
                    {
                        lstCurrent.Clear();
                    }
                    else
                    {
                        lstCurrent = new List<MarketDataForAly>();
                    }
                }
                // Each request takes the next global message ID and keeps it in myMessageID. On
                // the Bar path, createTickData compares a reply's msgID with getMessageId() before
                // drawing.
                BaseLib.GlobalValues.messageID++;
                myMessageID = BaseLib.GlobalValues.messageID.ToString();
                CommonClassLib.ZDMessage zdmsg = new CommonClassLib.ZDMessage();
                zdmsg.insertTime = CommonClassLib.MarketConst.SEND_MESSAGE_TT;
                zdmsg.msgTitle = BaseLib.GlobalValues.messageReq;
                // The detail is comma-separated: exchange, contract code and converted K-line
                // type, with the bar count appended below. For DL-DCE the exchange is sent as
                // "DCE" and the contract part is prefixed with "DS-i" in place of the commodity
                // code.
                if (klInfo.exChangeNo == "DL-DCE")//米指大连没有16进制数据
                {
                    zdmsg.msgDetail = "DCE" + ",DS-i" + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                }
                else
                {
                    zdmsg.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);
                }
                // Inner futures overwrite either form with codes mapped through
                // getZdExchangeCodeByUpCode and getZdCodeByUpCode, so this assignment wins even
                // for DL-DCE.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    zdmsg.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + marketDataAnalysis.changeKtype(klInfo.klineType);

                }
                // For example, outer futures with no per-day count and 2 days shown append
                // ",2760".
                int needDataQuantity = getDefaultNeedRequestDataQuantity();
                zdmsg.msgDetail = zdmsg.msgDetail + "," + needDataQuantity;
                zdmsg.msgID = myMessageID.ToString();
                zdmsg.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);

                BaseLib.InfoData info = new BaseLib.InfoData();
                info.InfoType = 2008;
                info.Info = zdmsg;
                GlobalFunctions.logOperation("开始请求分时数据：合约=" + klInfo.commodityNo + klInfo.contactNo + ";请求内容=" + zdmsg.MyToString());
                // canUpdateMarketData stays false until createTickData runs to its end without an
                // exception.
                canUpdateMarketData = false;
                BaseLib.DummyDoc.TriggerEvent(this, new BaseLib.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns oneDayDataQuantity times disPlayDays when that product is non-zero. Otherwise it
        /// uses a fixed per-day bar count for the market type times the day count. Hong Kong stocks
        /// over 3 days give 330 × 3 = 990, and an unlisted type uses 1380. If stockInfo is null,
        /// the lookup throws after 150 per day was assigned, so 150 × days is returned after
        /// logging.
        /// </summary>
        public int getDefaultNeedRequestDataQuantity()
        {
            int quantity = oneDayDataQuantity * disPlayDays;

            try
            {
                if (quantity == 0)
                {
                    quantity = 150 * disPlayDays;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        quantity = 330 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        quantity = 390 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        quantity = 390 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        quantity = 1380 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        quantity = 600 * disPlayDays;
                    }
                    else//上期所
                    {
                        quantity = 1380 * disPlayDays;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return quantity;
        }
        /// <summary>
        /// Uses the same per-market table for a fixed 10 days, with no per-day override. The local
        /// disPlayDays of 10 is used, not the form's day count, so inner futures give 600 × 10 =
        /// 6000.
        /// </summary>
        public int getTenDayNeedRequestDataQuantity()
        {
            int quantity = 0;
            int disPlayDays = 10;

            try
            {
                if (quantity == 0)
                {
                    quantity = 150 * disPlayDays;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        quantity = 330 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        quantity = 390 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        quantity = 390 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        quantity = 1380 * disPlayDays;
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        quantity = 600 * disPlayDays;
                    }
                    else//上期所
                    {
                        quantity = 1380 * disPlayDays;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return quantity;
        }

        /// <summary>
        /// A one-day view starts on tradeDate itself. Any other count, including 0 or 10, reaches
        /// back a fixed 15 calendar days.
        /// </summary>
        public DateTime getDataStartTime(int dataDays, DateTime tradeDate)
        {
            if (dataDays == 1)
            {
                return tradeDate.AddDays(0);
            }
            else
            {
                return tradeDate.AddDays(-15);
            }
        }
        /// <summary>
        /// Copies the contract code into fiveDate and sets the canvas decimal places from
        /// stockInfo.getDotLen. It does nothing when stockInfo is null and skips the canvas step
        /// when myMinuteCanvas is null.
        /// </summary>
        private void initPic()
        {
            try
            {
                if (stockInfo != null && stockInfo != null)
                {
                    fiveDate.code = stockInfo.code;
                    if (myMinuteCanvas != null)
                    {
                        myMinuteCanvas.DotLen = stockInfo.getDotLen(decimal.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Parses reply lines into Bar records. Each line holds ';'-separated records of
        /// comma-separated fields: time, open, close, high, low, volume, position. Records with
        /// fewer than seven fields are skipped. Any parse failure, such as a bad date, discards the
        /// whole result and returns an empty list, while totalMoneyToday and totalVolToday keep
        /// whatever they reached.
        /// </summary>
        public List<Bar> convertReceiveDataToListBar(List<string> MessageData)
        {
            try
            {
                totalMoneyToday = 0;
                totalVolToday = 0;
                List<Bar> barList = new List<Bar>();
                if (MessageData != null && MessageData.Count > 0)
                {
                    foreach (string line in MessageData)
                    {
                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        string[] items = line.Split(';');
                        // The running sums are reset for each message line, so the average
                        // restarts at every new line as well as at each change of trading day.
                        double totalMoney = 0;
                        long totalVol = 0;
                        DateTime lastDateTime = DateTime.MinValue;
                        foreach (string item in items)
                        {
                            string[] cells = item.Split(',');
                            if (cells.Length >= 7)
                            {
                                Bar bar = new Bar();
                                bar.MarketTime = DateTime.Parse(cells[0]);
                                bar.Open = GlobalFunctions.PaseDouble(cells[1]);
                                bar.Close = GlobalFunctions.PaseDouble(cells[2]);
                                bar.High = GlobalFunctions.PaseDouble(cells[3]);
                                bar.Low = GlobalFunctions.PaseDouble(cells[4]);
                                bar.Vol = GlobalFunctions.PaseUInt(cells[5]);
                                bar.Pos = GlobalFunctions.PaseUInt(cells[6]);

                                // TradingTime maps the bar's clock time to a trading day using
                                // tradePeriods, indexOfTradingDay and holidays. The day-change
                                // test below compares this value, not MarketTime.
                                bar.TradingTime = GlobalFunctions.GetTradingTime(bar.MarketTime, tradePeriods, indexOfTradingDay, holidays, "");
                                if (lastDateTime == DateTime.MinValue || lastDateTime.Date != bar.TradingTime.Date)
                                {
                                    lastDateTime = bar.TradingTime;
                                    totalMoney = 0;
                                    totalVol = 0;
                                }

                                // Outer futures accumulate in real price units via getRealPrice
                                // and convert the average back with getDisplayPrice; other markets
                                // use the close directly. For example, closes 10 and 12 with
                                // volumes 1 and 3 give (10 + 36) / 4 = 11.5.
                                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    totalMoney += GlobalFunctions.getRealPrice(stockInfo, bar.Close) * bar.Vol;
                                }
                                else
                                {
                                    totalMoney += bar.Close * bar.Vol;
                                }
                                totalVol += bar.Vol;
                                // While the running volume is still zero, the close serves as the
                                // average, which avoids dividing by zero.
                                if (totalVol == 0)
                                {
                                    bar.Avg = bar.Close;
                                }
                                else
                                {
                                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        bar.Avg = GlobalFunctions.getDisplayPrice(stockInfo, totalMoney / totalVol);
                                    }
                                    else
                                    {
                                        bar.Avg = totalMoney / totalVol;
                                    }
                                }

                                // Today's totals count bars at or after todayfrom across all
                                // lines, unlike the per-line, per-day sums above, and they start
                                // from zero on each call.
                                if (bar.MarketTime.CompareTo(todayfrom) >= 0)
                                {
                                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        totalMoneyToday += GlobalFunctions.getRealPrice(stockInfo, bar.Close) * bar.Vol;
                                    }
                                    else
                                    {
                                        totalMoneyToday += bar.Close * bar.Vol;
                                    }

                                    totalVolToday += bar.Vol;
                                }

                                barList.Add(bar);
                            }
                        }
                    }
                }
                return barList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new List<Bar>();
            }
        }
        /// <summary>
        /// Hands the bars to kTime1 with the contract, previous close, day count and layout flags,
        /// then overlays the held-position and order price lines after Refresh. Bars gets an array
        /// built by ToArray, so later additions to list do not reach the chart.
        /// </summary>
        private void draw(List<Bar> list)
        {
            try
            {
                // isStockIndex is true only for Hong Kong stocks whose productType is "8".
                // IsSupportMarketType comes from checkIsSupportOrderType called with "2" and "1"
                // as given.
                TimeArg arg = new TimeArg()
                {
                    Instrument = stockInfo.code,
                    LastSettlementPrice = yClose,
                    ShowDays = DisPlayDays,
                    MouseEnterGetFocus = BaseForm.IsDefaultLayoutForm,
                    IsSupportMarketType = GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"),
                    IsDrawCloseImage = BaseForm.IsDefaultLayoutForm,
                    isStockIndex = (stockInfo.MarketType == GlobalConstants.MarketType_StockHK && stockInfo.productType == "8"), //是否H股指数，分时图内容有差别
                    Bars = list.ToArray()
                };
                kTime1.Refresh(arg);
                DrawHoldLine(stockInfo);//画买入成交价
                //画委托价格
                DrawWeiTuoLine(stockInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Converts a ten-day reply and stores it in tenDayDataDic under the kline key it was
        /// requested with. When a multi-day view is waiting (lastNeedDisplayDays non-zero) and data
        /// for the current contract is stored, that view is shown now. An error in Add or in the
        /// display is logged and swallowed.
        /// </summary>
        private void saveTenDayData(List<string> MessageData, KLineInfo kline)
        {
            try
            {

                List<Bar> lstFileTemp = convertReceiveDataToListBar(MessageData);
                if (lstFileTemp.Count > 0)
                {
                    GlobalFunctions.logOperation("10日分时数据接收完成,合约=" + klInfo.commodityNo + klInfo.contactNo + ",共:" + lstFileTemp.Count + "条！第一条的时间=" + lstFileTemp[0].MarketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstFileTemp[lstFileTemp.Count - 1].MarketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    GlobalFunctions.logOperation("10日分时数据接收完成,合约=" + klInfo.commodityNo + klInfo.contactNo + ",共:" + lstFileTemp.Count + "条！");
                }
                tenDayDataDic.Add(kline, lstFileTemp);
                if (lastNeedDisplayDays != 0)
                {
                    // Looks for any stored entry that matches klInfo by exchange, commodity and
                    // contract, not specifically the one just added.
                    var tempKLine = tenDayDataDic.Keys.ToList().FirstOrDefault(p => p.exChangeNo == klInfo.exChangeNo && p.commodityNo == klInfo.commodityNo && p.contactNo == klInfo.contactNo);
                    if (tempKLine != null)
                    {
                        showMultiDayData(lastNeedDisplayDays);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a minute-data reply. On the canvas path it merges new bars into lstFile and the
        /// today cache, rebuilds lstCurrent from todayfrom, replays queued live ticks and refreshes
        /// the display. On the Bar path it draws at once, or holds the bars until a previous close
        /// exists, and queues a ten-day request if none is stored or pending. The finally block
        /// sets isCreate and _displayCompleted even after an error or early return.
        /// </summary>
        private void createTickData(List<string> MessageData, string msgID)
        {
            try
            {
                if (!useNewPicFlag)
                {
                    myMinuteCanvas.TradeBeginTime = todayfrom;
                    myMinuteCanvas.TradeEndTime = todayTo;
                    List<MarketDataForAly> lstFileTemp = null;
                    lstFileTemp = marketDataAnalysis.convertMarketDataFromMessage(MessageData, klInfo.klineType);
                    if (lstFileTemp != null && lstFileTemp.Count > 0)
                    {
                        GlobalFunctions.logOperation("共收到分时数据" + lstFileTemp.Count + "条！第一条的时间=" + lstFileTemp[0].marketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + lstFileTemp[lstFileTemp.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        // bbb selects append (true) or overwrite (false) for the cache write. It
                        // is false when the reply's last bar equals todayTo exactly or ends before
                        // todayfrom, e.g. a reply ending at yesterday's close.
                        bool bbb = true;//向缓存添加数据时候使用，true继续添加，false覆盖
                        if (todayTo.CompareTo(lstFileTemp[lstFileTemp.Count - 1].marketTime) == 0 || lstFileTemp[lstFileTemp.Count - 1].marketTime.CompareTo(todayfrom) < 0)
                        {
                            bbb = false;
                        }
                        if (lstFile == null)
                        {
                            lstFile = new List<MarketDataForAly>();
                        }
                        if (lstFile != null && lstFile.Count > 0)
                        {
                            // A reply that starts at the last cached minute replaces that bar, and
                            // then only strictly later bars are appended. With a cache ending
                            // 10:05 and a reply from 10:05 to 10:07, the old 10:05 is removed and
                            // all three arrive. The Count == 0 test in the filter covers a cache
                            // that held only that one bar.
                            if (lstFileTemp[0].marketTime.CompareTo(lstFile[lstFile.Count - 1].marketTime) == 0)
                            {
                                lstFile.RemoveAt(lstFile.Count - 1);
                            }
                            List<MarketDataForAly> listtt = lstFileTemp.FindAll(p => lstFile.Count == 0 || p.marketTime.CompareTo(lstFile[lstFile.Count - 1].marketTime) > 0);
                            if (listtt != null && listtt.Count > 0)
                            {
                                lstFile.AddRange(listtt);
                                BaseLib.GlobalFunctions.addMinuteDataToday(klInfo, listtt, bbb);
                            }
                        }
                        else
                        {
                            lstFile.AddRange(lstFileTemp);
                            BaseLib.GlobalFunctions.addMinuteDataToday(klInfo, lstFileTemp, bbb);
                        }
                    }
                    // The data path is created for the base data type and full contract code on
                    // every reply, even one with no bars.
                    string baseDataType = marketDataAnalysis.getBaseDataType(klInfo.klineType);
                    marketDataAnalysis.createDataPath(baseDataType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo);
                    if (lstFile != null && lstFile.Count > 0)
                    {
                        // Appends to lstAll without clearing it; sendMessageBeforeLoad empties
                        // lstAll when it prepares the request.
                        lstAll.AddRange(lstFile);
                    }
                    if (lstAll != null && lstAll.Count > 0)
                    {
                        // Only bars from the session open onward form lstCurrent, which
                        // getTimeDataFromMessage then filters.
                        lstCurrent = lstAll.FindAll(p => p.marketTime >= todayfrom);
                        lstCurrent = marketDataAnalysis.getTimeDataFromMessage(lstCurrent);//拐点过滤
                    }
                    //分时处理数据之前，让行情处理回队列里面的数据，添加到分时处理结构里面去
                    lock (queMarket)
                    {
                        // Ticks are drained under the queue's lock in arrival order and folded
                        // into lstCurrent, leaving queMarket empty before the display is rebuilt.
                        while (queMarket.Count > 0)
                        {
                            MarketInfo Minfo = new MarketInfo();
                            Minfo = queMarket.Dequeue();
                            marketDataAnalysis.getTimeDataFromMarket(ref lstCurrent, Minfo, MarketConst.FILE_LOC_MARKET);
                        }
                    }
                    showDisplayDaysData();
                }
                else
                {

                    List<Bar> bars = convertReceiveDataToListBar(MessageData);
                    if (bars != null && bars.Count > 0)
                    {
                        // lastBar keeps the newest bar of this reply; an empty reply leaves the
                        // previous lastBar in place.
                        lastBar = bars[bars.Count - 1];
                        GlobalFunctions.logOperation("共收到分时数据" + bars.Count + "条！第一条的时间=" + bars[0].MarketTime.ToString("yyyy-MM-dd HH:mm:ss") + ";最后一条的时间=" + bars[bars.Count - 1].MarketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // With no previous close yet, the bars wait in listNeedDrawData with
                    // needWaitClosePrice set and are not drawn here, whatever their message ID.
                    if (yClose == 0)//没有前收盘价，先暂时绘制k线
                    {
                        needWaitClosePrice = true;
                        listNeedDrawData = bars;
                    }
                    else
                    {
                        // A reply whose msgID differs from getMessageId() is dropped without
                        // drawing. Returning here also skips the ten-day queueing and leaves
                        // canUpdateMarketData unchanged, though finally still runs.
                        if (msgID!=getMessageId())
                        {
                            return;
                        }
                        draw(bars);
                    }

                    // Queues only when stockInfo still matches klInfo and neither tenDayDataDic
                    // nor needRequestTenDayDataList holds the contract, compared by exchange,
                    // commodity and contract, so repeated replies add it once.
                    if (klInfo!=null&&stockInfo.code==klInfo.commodityNo+klInfo.contactNo)
                    {

                        // A new KLineInfo is built so the queued entry does not share klInfo,
                        // which a drag changes in place.
                        KLineInfo kline = new KLineInfo()
                        {
                            commodityNo = klInfo.commodityNo,
                            contactNo = klInfo.contactNo,
                            exChangeNo = klInfo.exChangeNo,
                            klineType = klInfo.klineType,
                            MarketType = klInfo.MarketType
                        };
                        if (tenDayDataDic.Keys.ToList().FirstOrDefault(p => p.exChangeNo == kline.exChangeNo && p.commodityNo == kline.commodityNo && p.contactNo == kline.contactNo) == null)
                        {
                            if (needRequestTenDayDataList.FirstOrDefault(p => p.exChangeNo == kline.exChangeNo && p.commodityNo == kline.commodityNo && p.contactNo == kline.contactNo) == null)
                            {
                                needRequestTenDayDataList.Add(kline);
                            }
                        }
                    }
                }
                GlobalFunctions.logOperation("分时数据绘制完成！");
                isCreate = true;
                canUpdateMarketData = true;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                isCreate = true;
                _displayCompleted = true;
            }

        }
    }
}
