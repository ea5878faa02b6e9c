/*
 * Keeps a candlestick chart form in step with market data and with the rest of the application.
 * Live quotes are merged into the attached series (`lstAttachAll`) and pushed onto `kLineCanvas`
 * as a new or updated last bar. Chart control events are turned into application-wide `InfoEvent`s
 * through `DummyDoc.TriggerEvent`. History is requested with a `ZDMessage` built from `klInfo` and
 * `stockInfo`. Condition orders are drawn as lines, and colors and fonts are applied from global
 * settings. The members share `lockUpdate`, `isCreate`, `klInfo`, `kAttachInfo`, `stockInfo`,
 * `requested` and `myMessageID`; `changeKlineData` clears `isCreate` before rebuilding, and
 * `updateAttachKlineData` appends nothing while that flag is false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using CommonClassLib;

using CommonFunction;
using NewsLib;
using WpfPicture.KLine;
using WpfPicture;
using WpfPicture.UserControls.PictureNew;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// 更新附加图数据
        /// </summary>
        /// <param name="marketlInfo"></param>
        private void updateAttachKlineData(CommonClassLib.MarketInfo marketlInfo)
        {
            // Any exception while merging a quote is logged in the catch below, and that quote is
            // dropped without being retried.
            try
            {
                // Only three kinds of quote feed the attached chart: trade-type quotes, type "Y",
                // and type "Z" when the current stock's market type is HK or AM. Every other quote
                // type is ignored.
                if ((CommonClassLib.MarketTypeConst.TRADE.Equals(marketlInfo.type)
                || "Y".Equals(marketlInfo.type)
                || ("Z".Equals(marketlInfo.type) && (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK
                || this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM))))
                {
                    // A quote whose price or quantity converts to zero is skipped before the lock
                    // is taken, so it never reaches the aggregated series.
                    if (CommonClassLib.CommonFunction.StringToDecimal(marketlInfo.currPrice) == 0
                            || CommonClassLib.CommonFunction.StringToDecimal(marketlInfo.currNumber) == 0)
                    {
                        return;
                    }

                    // `isCreate` is tested inside the lock. While `changeKlineData` is rebuilding
                    // the chart, a quote that waited on the lock therefore appends nothing.
                    lock (lockUpdate)
                    {
                        if (isCreate == false)
                        {
                            return;
                        }

                        // Both aggregators update `lstAttachAll` in place by ref. The any-days
                        // variant groups by the custom day count; the other groups by
                        // `kAttachInfo.klineType`, passing `false` as its last argument.
                        if (CommonClassLib.MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType))
                        {
                            attachDataAnalysis.calAnyDaysDataFromMarket(ref lstAttachAll, marketlInfo);
                        }
                        else
                        {
                            attachDataAnalysis.getDataFromMarket(ref lstAttachAll, marketlInfo, kAttachInfo.klineType, false);
                        }

                        // The last element of the merged list is taken as the bar being formed. If
                        // the list is empty, indexing throws and the catch block logs it.
                        CommonFunction.MarketData kData = convertMDataToKdata(lstAttachAll[lstAttachAll.Count - 1], AttachStockInfo);

                        // For week, month and year bars, the time is compared against the last bar
                        // of the main series `lstAll`.
                        if (CommonClassLib.MarketConst.WEEK.Equals(kAttachInfo.klineType)
                               || CommonClassLib.MarketConst.MONTH.Equals(kAttachInfo.klineType)
                               || CommonClassLib.MarketConst.YEAR.Equals(kAttachInfo.klineType))
                        {
                            DateTime lstAlltime = this.lstAll[lstAll.Count - 1].marketTime;
                            lstAlltime = lstAlltime.Date;
                            // When that last main bar is dated after `todayfrom`, the attached
                            // bar's time string is replaced with `todayfrom`'s date at midnight
                            // (`yyyyMMdd 00:00:00`). Because the canvas compares bars by this
                            // exact string, the replacement decides whether the quote updates an
                            // existing bar or starts a new one.
                            if (lstAlltime.CompareTo(this.todayfrom.Date) > 0)
                            {
                                kData.dateTime = this.todayfrom.Date.ToString("yyyyMMdd HH:mm:ss");
                            }
                        }

                        if (CommonClassLib.MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType)
                                || CommonClassLib.MarketConst.WEEK.Equals(kAttachInfo.klineType)
                                || CommonClassLib.MarketConst.MONTH.Equals(kAttachInfo.klineType)
                    || CommonClassLib.MarketConst.YEAR.Equals(kAttachInfo.klineType))
                        {
                            // For aggregated periods, the quote's `filledNum` is added on top of
                            // the volume that came from the aggregated bar.
                            kData.tradeVol = kData.tradeVol + BaseLib.GlobalFunctions.PaseFloat(marketlInfo.filledNum);
                        }

                        if (kLineCanvas.DataCount > 0)
                        {
                            // Bars are matched by their formatted time string. A different string
                            // means a new period has started, so the bar is appended and the whole
                            // picture is redrawn.
                            if (!kData.dateTime.Equals(kLineCanvas.LastData.dateTime))//如果更新时间不一致
                            {
                                kLineCanvas.AddAppendMarketData(kData);
                                this.redrawPic();
                            }
                            else
                            {
                                // The same time string means the quote belongs to the current
                                // period, so the last bar is replaced in place without calling
                                // `redrawPic`.
                                kLineCanvas.ModifyAppendLastMarketData(kData);
                            }
                        }
                        else
                        {
                            // On an empty canvas the first bar is always appended and followed by
                            // a redraw.
                            kLineCanvas.AddAppendMarketData(kData);
                            this.redrawPic();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies one aggregated bar into the chart's data type. Each price goes through
        /// `getRealPrice` with the given stock info, and the time is written as `yyyyMMdd
        /// HH:mm:ss`, which is the key `updateAttachKlineData` compares against the canvas's last
        /// bar. If any step throws, the error is logged and null is returned.
        /// </summary>
        private CommonFunction.MarketData convertMDataToKdata(CommonClassLib.MarketDataForAly dataAna,BaseLib.StockInfo defstockInfo)
        {
            CommonFunction.MarketData kData = null;
            try
            {
                kData = new CommonFunction.MarketData();
                kData.holdVol = (double)dataAna.holdVol;
                kData.dateTime = dataAna.marketTime.ToString("yyyyMMdd HH:mm:ss");
                kData.openPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.open);
                kData.highPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.high);
                kData.lowPrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.low);
                kData.closePrice = GlobalFunctions.getRealPrice(defstockInfo, dataAna.close);
                kData.tradeVol = (double)dataAna.tradeVol;
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
                kData = null;
            }

            return kData;
        }
        /// <summary>
        /// 处理K线图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kLineCanvas_uInfoEvent(System.Windows.Controls.UserControl sender, WpfPicture.UserControlInfoEvent e)
        {
            // `EventArg` is checked in a fixed order: first a "FillOrder" prefix, then any '@',
            // then "DragOver", and only then is it parsed as an integer action code. A text that
            // matches none of these fails `int.Parse` and is logged by the catch.
            try
            {
                String temp = e.EventArg;

                if (temp.StartsWith("FillOrder"))
                {
                    // The whole event text, prefix included, is forwarded as fill-order info.
                    InfoData fillinfo = new InfoData();
                    fillinfo.Info = temp;
                    fillinfo.InfoType = InfoType.Pic_FillOrder;

                    DummyDoc.TriggerEvent(this, new InfoEvent(fillinfo));

                    return;
                }
                // Only the text after the first '@' is forwarded as a key press. For example,
                // "ab@12" sends "12".
                if (temp.IndexOf('@') != -1)
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_KeyPress;
                    int index = temp.IndexOf('@');
                    data.Info = temp.Substring(index + 1);

                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                    return;
                }
                // A contract dropped from outside replaces the chart's contract. With no current
                // contract the form only redraws, and dropping the contract already shown does
                // nothing.
                if (temp == "DragOver") //外部拖入合约
                {
                    if (stockInfo == null)
                    {
                        redrawPic();
                        return;
                    }
                    if (stockInfo.code == GlobalValues.dragData.code)
                    {
                        return;
                    }
                    // The dragged object is assigned directly as the new `stockInfo`. If no
                    // `klInfo` exists yet, a day-period `klInfo` is created.
                    stockInfo = GlobalValues.dragData;
                    if (klInfo == null)
                    {
                        klInfo = new KLineInfo();
                        klInfo.klineType = MarketConst.DAY;
                    }
                    klInfo.MarketType = stockInfo.MarketType;
                    // The contract number is the code with the commodity number removed. For
                    // example, code "AB12" with commodity "AB" gives "12".
                    klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                    klInfo.exChangeNo = stockInfo.jiaoyisuo;
                    klInfo.commodityNo = stockInfo.commodityNo;
                    kLineCanvas.HeYuName = stockInfo.name;
                    kLineCanvas.HeYuCode = stockInfo.code;

                    // The price decimal length is taken from `dotLength` for both the chart and
                    // the five-level panel.
                    kLineCanvas.DotLen = stockInfo.dotLength;
                    kLineCanvas.FiveDotLen = stockInfo.dotLength;
                    kLineCanvas.ComUnit = stockInfo.unit;

                    this.redrawPic();
                    // After the canvas is relabelled, `sendMessageBeforeLoad(true)` requests data
                    // for the new contract.
                    sendMessageBeforeLoad(true);
                    return;
                }

                // Integer codes that none of the branches below handle are accepted and ignored.
                int act = int.Parse(e.EventArg);
                if (act == 1)  //关闭
                {
                    Close();
                }
                else if (act == 5)//enter
                {
                    // The Enter, Esc, select, order, condition-order, buy and sell codes each
                    // raise a different `InfoType`. Each passes this form's `Name`, so listeners
                    // can tell which chart window raised the event.
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_KeyEnter;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 6)//esc
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_KeyEsc;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 15)//按下从哪
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 999)
                {
                    // The canvas's menu position is converted to a `System.Drawing.Point` by
                    // integer casts, which truncate (12.7 becomes 12). This form is registered as
                    // the toolbar's source control before the show-menu event is raised.
                    System.Windows.Point pt = kLineCanvas.MenuPosition;
                    ZDToolbarControl.SourceKLineControl = this;
                    DummyDoc.TriggerEvent(this, (int)NetWorkBin.NetWorkEventType.Action_ShowToolMenu, new System.Drawing.Point((int)pt.X, (int)pt.Y));

                }
                else if (act == 1000)///下单
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_Order;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 1001)///条件单
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_Condition;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 100)///买入下单
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_OrderBUY;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 101)///卖出下单
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Pic_Mess_Type_OrderSell;
                    data.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(data));
                }
                else if (act == 7)//清理附加图
                {
                    // Clearing the attachment drops `kAttachInfo` and empties and releases both
                    // attached lists, so the attached series is rebuilt from nothing if it is
                    // attached again.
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
                else if (act == 16)//请求加载历史数据
                {
                    // The `requested` flag lets only one history-load request start; nothing in
                    // this handler resets it.
                    if (requested == false)
                    {
                        requested = true;
                        // The request runs on a thread-pool task after a 100 ms pause, so
                        // `sendRequestLoadBeforeData`, and any `redrawPic` it triggers, run off
                        // the UI thread.
                        Task.Factory.StartNew(() =>
                        {
                            System.Threading.Thread.Sleep(100);
                            sendRequestLoadBeforeData();
                        });
                    }
                }
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        //通过k线类型计算报价查询的开始时间
        private DateTime getStartDateTime(string ktyp, DateTime endTime)
        {
            //默认一天
            DateTime rtn = endTime.AddDays(-1);

            // Maps a period type to how far back to query from `endTime`. Day, week, month, year
            // and any-days periods go back one year; 3-minute goes back three days; 5, 15 and
            // 30-minute go back five days; 60-minute goes back sixty days; the rest go back one
            // day. For example, 5-minute bars ending at 10:00 start five days earlier at 10:00. An
            // unknown type keeps the one-day default.
            try
            {
                if (CommonClassLib.MarketConst.DAY.Equals(ktyp) //日线
                || CommonClassLib.MarketConst.WEEK.Equals(ktyp) //周线
                || CommonClassLib.MarketConst.MONTH.Equals(ktyp) //月线
                || CommonClassLib.MarketConst.YEAR.Equals(ktyp))//年线
                {
                    rtn = endTime.AddYears(-1);
                }
                else if (CommonClassLib.MarketConst.MIN01.Equals(ktyp))//1分钟
                {
                    rtn = endTime.AddDays(-1);
                }
                else if (CommonClassLib.MarketConst.MIN03.Equals(ktyp))
                {
                    rtn = endTime.AddDays(-3);
                }
                else if (CommonClassLib.MarketConst.MIN05.Equals(ktyp) //5分钟
                        || CommonClassLib.MarketConst.MIN15.Equals(ktyp) //15分钟
                        || CommonClassLib.MarketConst.MIN30.Equals(ktyp))//30分钟
                {
                    rtn = endTime.AddDays(-5);
                }
                else if (CommonClassLib.MarketConst.MIN60.Equals(ktyp))//60分钟
                {
                    rtn = endTime.AddDays(-60);
                }
                else if (CommonClassLib.MarketConst.SEC30.Equals(ktyp))//30秒线
                {
                    rtn = endTime.AddDays(-1);
                }
                else if (CommonClassLib.MarketConst.ANY_DAYS.Equals(ktyp))
                {
                    rtn = endTime.AddYears(-1);
                }
                else if (CommonClassLib.MarketConst.ANY_MINUTES.Equals(ktyp))
                {
                    rtn = endTime.AddDays(-1);
                }
                else if (CommonClassLib.MarketConst.ANY_SECONDS.Equals(ktyp))
                {
                    rtn = endTime.AddDays(-1);
                }
                else if (CommonClassLib.MarketConst.TICK.Equals(ktyp))
                {
                    rtn = endTime.AddDays(-1);
                }
            }
            catch (System.Exception e)
            {
                // If an exception occurs, the one-day default computed before the try is returned.
                BaseLib.GlobalFunctions.logException(e);
            }

            return rtn;
        }

        //加载K线数据之前
        private void sendRequestLoadBeforeData()
        {
            // Builds one history request for the current contract and period and raises it as an
            // `InfoData` event; the response is not handled here.
            try
            {
                string startDateStr = null;

                //如果合约为null，什么数据都不加载
                if ((object)stockInfo == null)
                {
                    // Without a contract, no request is built and nothing is loaded.
                    return;
                }

                //任意K线，与每天的开始时间和停止时间有关
                if (CommonClassLib.MarketConst.ANY_DAYS.Equals(klInfo.klineType)
                    || CommonClassLib.MarketConst.ANY_MINUTES.Equals(klInfo.klineType)
                    || CommonClassLib.MarketConst.ANY_SECONDS.Equals(klInfo.klineType)
                    )
                {
                    // The custom day, minute and second counts are copied in before
                    // `createInterVals`. This lets the intervals and the `changeKtype` call below
                    // reflect the current settings.
                    this.marketDataAnalysis.anyDays = myAnyDays;
                    this.marketDataAnalysis.anyMinutes = myAnyMins;
                    this.marketDataAnalysis.anySeconds = myAnySecs;
                    //马上更新间隔
                    marketDataAnalysis.createInterVals();
                }

                //设置K线周期
                string[] kLNameSt = getKLineName(klInfo.klineType);
                // The period code and label reach the canvas only when both are non-empty. If the
                // day, week, month or year text key is missing, the label is empty and the canvas
                // keeps its previous period.
                if (!string.IsNullOrEmpty(kLNameSt[0]) && !string.IsNullOrEmpty(kLNameSt[1]))
                {
                    kLineCanvas.TimeName = kLNameSt[1];
                    kLineCanvas.TimeType = GlobalFunctions.PaseInt(kLNameSt[0]);
                }

                DateTime now = System.DateTime.Now;

                if (!String.IsNullOrEmpty(startDateStr))
                {
                    DateTime startDate = default(DateTime);
                    DateTime.TryParse(startDateStr, out startDate);
                }
                //结束时间
                DateTime toTime = System.DateTime.Now;
                //开始时间
                DateTime startTime = System.DateTime.Now;

                //加载本地数据，本地数据最后一个时间为fileStartTime
                this.loadLocalData();

                // When `loadLocalData` finds cached bars, the request covers the span before
                // `fileStartTime`. In that case `toTime` holds the earlier bound, one lookback
                // span back, and `startTime` holds the later one.
                if (hasLocalData)
                {
                    startTime = fileStartTime;
                    toTime = getStartDateTime(klInfo.klineType, startTime);
                }

                // Every field of the request message is filled below before the message is wrapped
                // and raised.
                CommonClassLib.ZDMessage localMsg = new CommonClassLib.ZDMessage();

                // A fresh message id is stored in `myMessageID`, which `getMessageId` exposes.
                myMessageID = GlobalFunctions.getNextMessageID().ToString();

                // With local data, `insertTime` is the `SEND_MESSAGE_TT` prefix followed by
                // "earlier,later" times in `yyyy-MM-dd HH:mm:ss` form. Without local data it is
                // the prefix alone.
                if (hasLocalData)
                    localMsg.insertTime = CommonClassLib.MarketConst.SEND_MESSAGE_TT + toTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + startTime.ToString("yyyy-MM-dd HH:mm:ss");
                else
                    localMsg.insertTime = CommonClassLib.MarketConst.SEND_MESSAGE_TT;


                // The message title is always the global request title `messageReq`.
                localMsg.msgTitle = BaseLib.GlobalValues.messageReq;

                // `msgDetail` is "exchange,commodity+contract,type", with the type converted by
                // `changeKtype`.
                string klinetype = this.marketDataAnalysis.changeKtype(klInfo.klineType);
                localMsg.msgDetail = this.klInfo.exChangeNo + ","
                                        + this.klInfo.commodityNo + this.klInfo.contactNo + "," + klinetype; 


                //统一期货对特殊，为了加快查询速度，查询时只查合约名称,查询不能带月份
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // For the inner-futures market type, the combined code is replaced by the
                    // result of `getZdCodeByUpCode` before it is sent.
                    localMsg.msgDetail = this.klInfo.exChangeNo + ","
                                     + GlobalFunctions.getZdCodeByUpCode(this.klInfo.commodityNo + this.klInfo.contactNo) + "," + klinetype;
                }


                // The id assigned just above is the one written into the message.
                localMsg.msgID = myMessageID.ToString();

                //默认报价请求，其他市场有特殊请求
                localMsg.msgType = BaseLib.GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);

                // The message travels as the `Info` of an `InfoData` event and is dispatched
                // through `DummyDoc.TriggerEvent`.
                InfoData data = new InfoData();
                data.InfoType = InfoType.InfoData;
                data.Info = localMsg;

                // The logged code follows the same inner-futures rule as `msgDetail`, so the log
                // shows the code actually requested.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    GlobalFunctions.logOperation("开始请求当前数据之前的K线数据：" + GlobalFunctions.getZdCodeByUpCode(this.klInfo.commodityNo + this.klInfo.contactNo) + ";" + this.klInfo.klineType + ";" + localMsg.MyToString());
                }
                else
                {
                    GlobalFunctions.logOperation("开始请求当前数据之前的K线数据：" + this.klInfo.commodityNo + this.klInfo.contactNo + ";" + this.klInfo.klineType + ";" + localMsg.MyToString());  

                }

                // The request is handed to `DummyDoc.TriggerEvent`, which is the last step of this
                // method.
                DummyDoc.TriggerEvent(this, new InfoEvent(data));


            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returns the live `klInfo` object itself, so changes a caller makes to it affect this
        /// chart.
        /// </summary>
        public KLineInfo getKLineInfo()
        {
            return klInfo;
        }
        //切换K线
        public void changeKlineData(bool isLoad)
        {
            // Rebuilds the chart for the current `klInfo` in a set order. Queued quotes are
            // cleared under the `queMarket` lock, the canvas is cleared, and `isCreate` is set to
            // false so `updateAttachKlineData` stops appending. Only when both `klInfo` and
            // `stockInfo` exist does it then re-init, redraw, sync the menu and request data.
            // `isCreate` is not set back to true here.
            try
            {
                //清空行情数据队列
                lock (queMarket)
                {
                    queMarket.Clear();
                }
                this.kLineCanvas.ClearPic();

                this.isCreate = false;

                if (klInfo != null && stockInfo != null)
                {
                    initPic();
                    this.redrawPic();

                    //同步选中菜单
                    synSelectedMenu();

                    sendMessageBeforeLoad(isLoad);

                    // An attached chart is switched to the main chart's period and requested again
                    // through `sendMessageToInfoServer`.
                    if (kAttachInfo != null)
                    {
                        kAttachInfo.klineType = klInfo.klineType;

                        this.sendMessageToInfoServer(kAttachInfo, true);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception in the rebuild is logged and not rethrown.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 获取当前K线的名称
        /// </summary>
        /// <param name="kType"></param>
        private string[] getKLineName(string kType)
        {
            // Returns a pair of strings: a numeric period code, which the caller parses into
            // `TimeType`, and a label made of a count plus localized unit text. For example, a
            // 15-minute type gives "9" and "15" followed by the minute text.
            string[] rtn = new string[2];
            if (CommonClassLib.MarketConst.SEC30.Equals(kType))
            {
                // Fixed periods use fixed counts in their labels.
                rtn[0] = "14";
                rtn[1] = "30" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Second");
            }
            else if (CommonClassLib.MarketConst.MIN01.Equals(kType))
            {
                rtn[0] = "6";
                rtn[1] = "1" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.MIN03.Equals(kType))
            {
                rtn[0] = "7";
                rtn[1] = "3" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.MIN05.Equals(kType))
            {
                rtn[0] = "8";
                rtn[1] = "5" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.MIN15.Equals(kType))
            {
                rtn[0] = "9";
                rtn[1] = "15" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.MIN30.Equals(kType))
            {
                rtn[0] = "10";
                rtn[1] = "30" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.MIN60.Equals(kType))
            {
                rtn[0] = "11";
                rtn[1] = "60" + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
            }
            else if (CommonClassLib.MarketConst.DAY.Equals(kType))
            {
                rtn[0] = "1";
                // Day, week, month and year labels have no count, and `??` turns a missing text
                // key into an empty string.
                rtn[1] = BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Day") ?? "";
            }
            else if (CommonClassLib.MarketConst.WEEK.Equals(kType))
            {
                rtn[0] = "2";
                rtn[1] = BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Week") ?? "";
            }
            else if (CommonClassLib.MarketConst.MONTH.Equals(kType))
            {
                rtn[0] = "3";
                rtn[1] = BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Month") ?? "";
            }
            else if (CommonClassLib.MarketConst.YEAR.Equals(kType))
            {
                rtn[0] = "4";
                rtn[1] = BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Year") ?? "";
            }
            else if (CommonClassLib.MarketConst.ANY_DAYS.Equals(kType))
            {
                rtn[0] = "5";
                // Custom periods put the user's count, held in `myAnyDays`, `myAnyMins` or
                // `myAnySecs`, in front of the unit text.
                rtn[1] = myAnyDays + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Day");
                String[] valueSt = { myAnyDays };
            }
            else if (CommonClassLib.MarketConst.ANY_MINUTES.Equals(kType))
            {
                rtn[0] = "13";
                //去掉百分号
                rtn[1] = myAnyMins + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Minute");
                String[] valueSt = { myAnyMins };
            }
            else if (CommonClassLib.MarketConst.ANY_SECONDS.Equals(kType))
            {
                rtn[0] = "16";
                //去掉百分号
                rtn[1] = myAnySecs + BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Second"); ;
                String[] valueSt = { myAnySecs };
            }
            else
            {
                // An unknown type falls back to the day code and day label, and the bad type is
                // logged.
                rtn[0] = "1";
                rtn[1] = BaseLib.GlobalFunctions.getTxtByKey("KLine_Name_Day") ?? "";
                GlobalFunctions.logOperation("K线类型不正确：kType=" + kType);
            }

            return rtn;
        }

        /// <summary>
        /// 加载所有条件单的拖线
        /// </summary>
        public void DrawTiaojianTuoLine()
        {
            // Adds a drag line to the canvas for each active latest-price condition order on this
            // contract or on its main reference contract. The loop works on a `ToList` copy, so
            // changes to the global list during the loop do not break the enumeration.
            try
            {
                // Without a contract there is no code to match, so no lines are added.
                if (stockInfo == null)
                    return;
                foreach (BaseLib.bean.ConditionOrderInfo log in GlobalValues.conditionDataList.ToList())
                {
                    // Orders are skipped when their status is one of the listed finished,
                    // cancelled, failed or deleted values (given as literal text or as constants),
                    // or when their trigger method is not the single accepted value.
                    if (log.tjStatus == "已触发"
                        || log.tjStatus == "已撤销"
                        || log.tjStatus == "已完全成交"
                        || log.tjStatus == "已删除"
                        || log.tjStatus == "已失效"
                        || log.tjStatus == "平仓指令成功"
                        || log.tjStatus == "平仓指令失败"
                        || log.tjStatus == "下单失败"
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO
                        || log.tjStatus == "Deleted"
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_ORDER_OK
                        || log.tjStatus == BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL
                        || log.tjTriggerMethod != "最新价")
                        continue;
                    if (log.contractNo == stockInfo.code || (stockInfo.MainReferenceStockInfo != null && log.contractNo == stockInfo.MainReferenceStockInfo.code))
                    {
                        int direct = 0; //方向
                        // Direction is 1 for any buy spelling and 2 for any sell spelling. Any
                        // other value leaves it at 0.
                        if (log.tjOrderDirect == "買" || log.tjOrderDirect == "买" || log.tjOrderDirect == "Buy")
                            direct = 1;
                        if (log.tjOrderDirect == "賣" || log.tjOrderDirect == "卖" || log.tjOrderDirect == "Sell")
                            direct = 2;

                        uint Vol = (uint)log.tjOrderQuentity;

                        // The trigger price comes from the display string. If that string cannot
                        // be converted, the exception ends the whole loop, and the lines already
                        // added stay on the canvas.
                        decimal price = Convert.ToDecimal(log.tjTriggerPriceDisplay);

                        WpfPicture.CommonFunction.OrderDrawLine ln = new WpfPicture.CommonFunction.OrderDrawLine();

                        ln.Direction = direct;
                        ln.GoOnOption = Convert.ToInt32(BaseLib.GlobalFunctions.getValidateByName(log.tjOrderValidate));
                        ln.OrderRef = log.tjSequence;
                        ln.Price = price;
                        // The line's instrument is always the chart's own code, even when the
                        // order matched through the main reference contract.
                        ln.Ins = this.stockInfo.code;

                        // An order price of zero is treated as a market order, with type 1 and no
                        // offset.
                        if (log.tjOrderPrice == 0)
                        {
                            //市价
                            ln.PriceType = 1;
                            ln.PriceFloat = 0;
                        }
                        else
                        {
                            //指价
                            ln.PriceType = Convert.ToInt32(log.tjTriggerConditionType);


                            //条件类型要进行颠倒
                            if (ln.PriceType == 1)
                            {
                                // For priced orders the trigger condition type is inverted: 1
                                // becomes 2, and every other value becomes 1.
                                ln.PriceType = 2;
                            }
                            else
                            {
                                ln.PriceType = 1;
                            }

                            // The offset between order price and trigger price comes from the
                            // stock info. Its sign is then flipped, so 5 becomes -5 and -3 becomes
                            // 3.
                            ln.PriceFloat = this.stockInfo.GetPriceOffset(
                                log.tjOrderPrice,
                                log.tjTriggerPrice);

                            //在组合拖线处理中， 偏移值/偏移真实价格 
                            //偏移量取反
                            if (ln.PriceFloat >= 0)
                            {
                                ln.PriceFloat = 0 - ln.PriceFloat;
                            }
                            else
                            {

                                ln.PriceFloat = 0 - ln.PriceFloat;
                            }
                        }

                        ln.Vol = Vol;

                        // Lines are only appended here. Removing earlier lines is done separately
                        // by `DeleteAllOrderDraw`.
                        this.kLineCanvas.GuadanList.Add(ln);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void DeleteAllOrderDraw()
        {
            this.kLineCanvas.DeleteAllOrderDrawLine();
        }


    

        public bool getIsCreate()
        {
            return this.isCreate;
        }

        public string getMessageId()
        {
            return myMessageID;
        }

        public string getAttachMessageId()
        {
            // When no attached request id has been stored, a fixed sentinel string is returned
            // instead of null.
            if (attachMessageID == null)
                return "-1996";
            return attachMessageID;
        }

        public void setPDrawTenCursor(bool isView)
        {
            // The cursor flag is set first, and then the canvas is told to redraw its own picture.
            kLineCanvas.PDrawTenCursor = isView;

            this.kLineCanvas.SetDrawSelfPic(255);
        }

        public bool getPDrawTenCursor()
        {
            return kLineCanvas.PDrawTenCursor;
        }

        /// <summary>
        /// 设置k线样式
        /// </summary>
        private void setKlineColor()
        {
            // Colors come from the `GlobalValues` color properties. Each `System.Drawing.Color` is
            // copied channel by channel into a WPF `Color`.
            try
            {
                string fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR");
                System.Drawing.Color c = GlobalValues.MainFontColor;
                kLineCanvas.CanvasFontColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                kLineCanvas.TimeFontColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                kLineCanvas.GirdTxtFontColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                kLineCanvas.CursorColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                
                //PIC_FONT_STYLE_NEW
                string[] value = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(',');
                // With at least three comma-separated parts, the third part is the font size.
                // `Single.Parse` throws on non-numeric text, and the catch then skips every color
                // set after it. The font family is fixed whatever the setting holds.
                if (value.Length >= 3)
                {
                    string fontFamily_0 = "Microsoft YaHei";
                    string fontStyle_1 = value[1];
                    string fontSize_2 = value[2];
                    this.kLineCanvas.FontFamilyName = fontFamily_0;
                    this.kLineCanvas.FontSize = (float)Single.Parse(fontSize_2);
                }
                else
                {
                    // With fewer than three parts, the size falls back to 11.
                    this.kLineCanvas.FontFamilyName = "Microsoft YaHei";
                    this.kLineCanvas.FontSize = Single.Parse("11"); ;
                }
                
                //设置图文字体大小
                this.kLineCanvas.CanvasFontSize = 14;
                // Canvas and part font sizes are fixed at 14 and do not follow the style setting.
                this.kLineCanvas.PicPartFontSize = 14;
                

                //image_background_color			        图形区背景颜色
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR");
                c = GlobalValues.SystemColorConfig.ChartConfig.BackColor;
                // The chart background color is also used for the selection rectangle.
                kLineCanvas.BackBrushColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                kLineCanvas.SelectDataRectColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //K线的样式统一用条件单界面某些图形的样式

                //kline_rise_color			K线上升颜色	                0,192,0
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_UP_COLOR");
                c = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                // Rising bars use the default buy color, and falling bars use the `KSColor` of the
                // same config.
                kLineCanvas.KLineColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //kline_down_color			K线下降颜色	                255,0,0
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_DOWN_COLOR");
                c = GlobalValues.SystemColorConfig.DefaultConfig.KSColor;
                kLineCanvas.KLineCloseColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //kline_close_color		 	K线相等颜色                 255,255,255
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_NO_CHANGE_COLOR");
                c = GlobalValues.MainFontColor;
                kLineCanvas.NoChangeColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //image_dashed_line_color	 	网格虚线颜色			            128,128,128
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR");
                c = GlobalValues.PicGridColor;
                // Grid lines follow the global picture grid color.
                kLineCanvas.GridLineColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //cross_color			        十字线区域颜色	                255,255,255
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "CROSS_COLOR");
                c = GlobalValues.MainFontColor;
                kLineCanvas.TenCursorColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);


                //字体			                0,0,255
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR");
                c = GlobalValues.MainFontColor;
                kLineCanvas.SelectedDataColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                //选择时底色
                //cross_info_color	 	十字线显示信息背景颜色	        0,0,0
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_TIPS_COLOR");
                c = GlobalValues.MainBackColor;
                // The cursor info box takes the main back color, while the text, cross and
                // high/low hint colors all take the main font color.
                kLineCanvas.CursorRectColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);




                //High price display area low price.      	最高最低价显示区	            0,0,255//现在是K线右上角的提示，保留
                fontPost = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_HIGH_LOW_PRICE_COLOR");
                c = GlobalValues.MainFontColor;
                kLineCanvas.LogoColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        
        /// <summary>
        /// 刷新图片数据
        /// </summary>
        public void redrawPic()
        {
            try
            {
                // Calls from another thread are queued to the UI thread with `BeginInvoke`, which
                // does not wait, so the caller returns before the redraw runs.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() => 
                    {
                        // The canvas is rebuilt only when both the form and the canvas have a
                        // height greater than 0. Otherwise `needRedrawPicFlag` records that a
                        // redraw is still pending.
                        if (this.Height > 0 && this.kLineCanvas.ActualHeight > 0)
                        {
                            needRedrawPicFlag = false;
                            this.kLineCanvas.InitOverMarketData();
                        }
                        else
                        {
                            needRedrawPicFlag = true;
                        }
                    }));
                }
                else
                {
                    if (this.Height > 0 && this.kLineCanvas.ActualHeight > 0)
                    {
                        needRedrawPicFlag = false;
                        this.kLineCanvas.InitOverMarketData();
                    }
                    else
                    {
                        needRedrawPicFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }

        /// <summary>
        /// 设置买卖5档的样式
        /// </summary>
        private void setFiveColor()
        {
            try
            {
                
                // Each setting is read as a string and parsed with `ColorTranslator.FromHtml`. The
                // first text that fails to parse stops the rest of this method through the catch.
                System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR") as string);
                kLineCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                string[] value = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(',');
                string fontFamily_0 = "Microsoft YaHei";
                this.kLineCanvas.FiveFontName = fontFamily_0;
                // Five-level panel font sizes and row gap are fixed values, not read from the
                // style.
                this.kLineCanvas.FiveTitleFontSize = 18;
                this.kLineCanvas.FiveNewValueFontSize = 14;
                this.kLineCanvas.FivePriceFontSize = 14;
                this.kLineCanvas.FiveBuySaleFontSize = 16;
                this.kLineCanvas.FiveRowGap = 6;

                c = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR") as string);
                this.kLineCanvas.FiveUpColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                // The up color is shared by the rising values and the buy side.
                this.kLineCanvas.FiveBuyInColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR") as string);
                this.kLineCanvas.FiveDownColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                // The down color is shared by the falling values and the sell side.
                this.kLineCanvas.FiveSellOutColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "FIVE_PRICE_TITLE") as string);
                // The title color overwrites the name color set from `XY_LINE_COLOR` above, so
                // this value is the one the panel keeps.
                kLineCanvas.FiveHeYueNameColor= System.Windows.Media.Color.FromArgb(c.A,c.R,c.G,c.B);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
    
    
    }
}
