/*
 * Builds and drives the K-line chart form: it applies skin colours, turns a selected stock into
 * the chart's K-line identity, works out the current trading day's session periods, routes
 * numbered InfoData messages to request, update, rescale and redraw the chart, and handles
 * keyboard input. Shared state ties these together: stockInfo and klInfo identify what is shown,
 * needRequestData, needRequestStock and needRequestKLineInfo hold a pending fetch, and todayfrom,
 * todayTo, times and tradePeriods hold the session timetable. initDataByStockInfo must run its
 * steps in order: setKLineInfoByStockInfo, then setTradeTime to load the market's tables into
 * marketDataAnalysis, then calTradeTime on the sessions read back from it. Almost every message
 * branch ends by redrawing the condition-order, working-order and position overlays.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Interop;
using Microsoft.Win32;
using BaseLib;
using WPFFiveTen;
using WpfPicture.QuotationChart;
using TelnoRio.NewMarket_DLL;
using WpfPicture.KLine;
using CommonClassLib;
using types_new;
using WpfPicture.WPFInvoker;
using System.Windows.Controls;
using System.Windows.Documents;
using def_new;
using FenneLio.FormMarket;
using system_dll;
using WeifenLuo.WinFormsUI.Docking;
using StockInfo = BaseLib.StockInfo;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using CommonFunction;
using TelnoRio;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Skin changes can come from any thread. Off the UI thread the work is handed to
        /// ChangeSkinNODelegate through a synchronous Invoke and this call returns, so the colour
        /// code below only ever touches controls on the thread that owns them.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);
            setFormColor();
        }

        /// <summary>
        /// Recolours the form background and both menu panels, hides the line-tool panel, then
        /// reapplies K-line and moving-average colours. Any exception is logged and swallowed, so a
        /// failure part way can leave the form only partly recoloured.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                BackColor = GlobalValues.MainBackColor;

                GlobalFunctions.ChangeControlColorMenu(panel_menu);
                
                GlobalFunctions.ChangeControlColorMenu(panel_linetool);

                this.panel_linetool.Visible = false;

                setKlineColor();
                setKlineMaColor();
                // Redrawing comes last so the canvas paints with the colours set just above.
                redrawPic();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stores the K-line type only when klInfo already exists; a null or empty type is ignored.
        /// When klInfo is null nothing is stored, whether or not a stock is selected.
        /// </summary>
        public void setKlineType(string klineType)
        {
            try
            {
                if (string.IsNullOrEmpty(klineType))
                {
                    return;
                }

                if (klInfo == null)
                {
                    if (GlobalValues.currSelectedStockInfo == null)
                    {
                        return;
                    }
                }
                else
                {
                    klInfo.klineType = klineType;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置kline基本信息
        /// </summary>
        /// <param name="klInfo"></param>
        public void setKLineInfo(KLineInfo klInfo)
        {
            try
            {
                // The object is kept by reference, so later changes made through setKlineType also
                // show up in the caller's KLineInfo.
                this.klInfo = klInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates a fresh KLineInfo for the stock. The contract number is the code with the
        /// commodity number removed: code "ABC123" with commodity "ABC" gives "123". Replace
        /// removes every occurrence, not only a leading one.
        /// </summary>
        public void setKLineInfoByStockInfo(StockInfo stockInfo)
        {
            try
            {
                klInfo = new KLineInfo();

                klInfo.MarketType = stockInfo.MarketType;
                klInfo.exChangeNo = stockInfo.jiaoyisuo;
                klInfo.commodityNo = stockInfo.commodityNo;                
                klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                // klineType here is the form's own field, not a value from the stock, so the new
                // identity keeps the chart's current period.
                klInfo.klineType = klineType;

                // The market-type checks read the form's stockInfo field, not the argument. If
                // that field is null, the exception is logged and the canvas fields below are left
                // unchanged.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // Stocks of the AM market are titled "Name(code)"; every other market gets
                    // "Name(exchange:code)".
                    kLineCanvas.HeYuName = stockInfo.name + "(" + stockInfo.code + ")";
                }
                else
                {
                    kLineCanvas.HeYuName = stockInfo.name + "(" + stockInfo.jiaoyisuo + ":" + stockInfo.code + ")";
                }
                kLineCanvas.HeYuCode = stockInfo.code;
                kLineCanvas.DotLen = stockInfo.dotLength;
                kLineCanvas.ComUnit = stockInfo.unit;
                // The volume unit from the stock is overridden to 1000 for the HK stock market and
                // 10000 for the AM market; other markets keep stockInfo.unit.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK) kLineCanvas.ComUnit = 1000;
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM) kLineCanvas.ComUnit = 10000;
                // Element 0 is parsed as the numeric time type and element 1 is the display name.
                // The canvas is only updated when both are non-empty, so an unknown type keeps the
                // previous labels.
                string[] tagsToKlineNameFalg = getKLineName(klInfo.klineType);
                if (!string.IsNullOrEmpty(tagsToKlineNameFalg[0]) && !string.IsNullOrEmpty(tagsToKlineNameFalg[1]))
                {
                    kLineCanvas.TimeName = tagsToKlineNameFalg[1];
                    kLineCanvas.TimeType = GlobalFunctions.PaseInt(tagsToKlineNameFalg[0]);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads the DST and trade-time tables for the stock's market into marketDataAnalysis and
        /// sets todayfrom to that market's base trading day. Market types not listed here leave
        /// both todayfrom and the analysis tables as they were.
        /// </summary>
        private void setTradeTime()
        {
            try
            {
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // If oldTradePrice does not parse, TryParse sets yClose to 0.
                    float.TryParse(this.stockInfo.oldTradePrice, out yClose);

                    todayfrom = GlobalValues.tradeDay;

                    // The INE exchange is looked up in the DST table under the key "NY-INE"; every
                    // other exchange uses its own code.
                    if (stockInfo.jiaoyisuo == "INE")
                    {
                        marketDataAnalysis.setSingeDstInfo("NY-INE", "", GlobalValues.lstDstInfo);
                    }
                    else
                    {
                        marketDataAnalysis.setSingeDstInfo(stockInfo.jiaoyisuo, "", GlobalValues.lstDstInfo);
                    }

                    string commodityNo = stockInfo.commodityNo;
                    // Inner futures commodity numbers are converted before the trade-time lookup,
                    // so the table is searched with the converted number.
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        commodityNo = GlobalFunctions.changeInnerCommondityNoFromUpToZd(commodityNo, stockInfo.jiaoyisuo);
                    }
                    marketDataAnalysis.setSingeTradeTime(commodityNo, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                    marketDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX and SGQ take tradeDayStockHK as their base day, like HK, and have their
                    // own DST and trade-time tables.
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
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataByStockInfo(StockInfo stockInfo)
        {
            try
            {
                // A null stock leaves all chart and timetable state untouched.
                if (stockInfo == null)
                {
                    return;
                }
                setKLineInfoByStockInfo(stockInfo);
                setTradeTime();
                DateTime sw = DateTime.Now;
                // Sessions in effect at the current local time. An empty or null result means no
                // timetable, and tradePeriods is set to null below.
                var singleTradeTimeInfoBySW = marketDataAnalysis.getSingleTradeTimeInfoBySW(sw);
                if (singleTradeTimeInfoBySW != null && singleTradeTimeInfoBySW.Count > 0)
                {
                    // The time part is stripped first, so adding the first session's HHMM open
                    // gives the exact open: base day D with open "0900" becomes D 09:00.
                    todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                    todayfrom = todayfrom.AddHours(int.Parse(singleTradeTimeInfoBySW[0].open.Substring(0, 2)));
                    todayfrom = todayfrom.AddMinutes(int.Parse(singleTradeTimeInfoBySW[0].open.Substring(2, 2)));

                    // calTradeTime may move todayfrom off a weekend before the 15-minute test
                    // below, so that test compares against the adjusted open.
                    calTradeTime(singleTradeTimeInfoBySW);

                    // If the current time plus 15 minutes is not after the open, the chart moves
                    // to the previous trading day. With open 09:00, 08:40 gives 08:55 <= 09:00, so
                    // it moves back; 08:50 gives 09:05 and keeps today. calTradeTime then rebuilds
                    // every period from the earlier date.
                    if (UTCTime.getCurrentUTCTimeEast8().AddMinutes(15) <= todayfrom)
                    {
                        GlobalFunctions.logOperation("在开盘前15分钟以前，切换至前一交易日,todayfrom:" + todayfrom.ToString("yyyy-MM-dd HH:mm:ss") + ";DateTime.Now:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        tradingDayToday = tradingDayToday.AddDays(-1);
                        todayfrom = todayfrom.AddDays(-1);

                        calTradeTime(singleTradeTimeInfoBySW);
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("合约" + this.stockInfo.code + "(" + this.stockInfo.name + ")无交易时间段数据，无法显示K线图！");
                    // A null tradePeriods tells the rest of the form that there are no sessions to
                    // lay out.
                    tradePeriods = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds one [open, close] pair per session on todayfrom's date, shifts weekend dates,
        /// sets tradingDayToday and publishes the pairs as tradePeriods. Each open and close string
        /// must start with four HHMM digits and the list must not be empty. Otherwise the exception
        /// is logged and tradePeriods stays null, because it is cleared first.
        /// </summary>
        private void calTradeTime(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            try
            {
                tradePeriods = null;
                times = new List<DateTime[]>();
                tradingDayToday = DateTime.Now;

                // A start falling on Saturday or Sunday (DayOfWeek 0) at or after 06:00 steps back
                // to Friday: Saturday 09:00 becomes Friday 09:00. Hours before 06:00, such as the
                // end of a night session, keep their weekend date.
                if (todayfrom.DayOfWeek == DayOfWeek.Saturday || (int)todayfrom.DayOfWeek == 0)//非交易日,切换至前一交易日
                {
                    if (todayfrom.Hour >= 6)
                    {
                        while (todayfrom.DayOfWeek == DayOfWeek.Saturday || (int)todayfrom.DayOfWeek == 0)
                        {
                            todayfrom = todayfrom.AddDays(-1);
                        }
                    }
                }
                // The day ends at the last session's close on todayfrom's date. A weekend result
                // at or after 06:00 is moved forward to Monday.
                todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day);
                todayTo = todayTo.AddHours(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(0, 2)));
                todayTo = todayTo.AddMinutes(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(2, 2)));
                if (todayTo.DayOfWeek == DayOfWeek.Saturday || (int)todayTo.DayOfWeek == 0)//非交易日,切换至后一交易日
                {
                    if (todayTo.Hour >= 6)
                    {
                        while (todayTo.DayOfWeek == DayOfWeek.Saturday || (int)todayTo.DayOfWeek == 0)
                        {
                            todayTo = todayTo.AddDays(1);
                        }
                    }
                }
                // tradingDayToday defaults to the start day and is only replaced by a session
                // flagged with isTradeDay.
                tradingDayToday = todayfrom.AddDays(0);//默认设置为当日
                for (int i = 0; i < lstTradeTimeInfo.Count; i++)
                {
                    var tradeTimeInfo = lstTradeTimeInfo[i];
                    // Every period starts from todayfrom's date at midnight before its own open
                    // and close times are added.
                    DateTime[] period = new DateTime[2] { new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day), new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day) };
                    period[0] = period[0].AddHours(int.Parse(tradeTimeInfo.open.Substring(0, 2)));
                    period[0] = period[0].AddMinutes(int.Parse(tradeTimeInfo.open.Substring(2, 2)));
                    // Opens at or after 06:00 that land on a weekend move forward to Monday;
                    // earlier opens keep their date.
                    if (period[0].Hour >= 6)
                    {
                        while (period[0].DayOfWeek == DayOfWeek.Saturday || (int)period[0].DayOfWeek == 0)
                        {
                            period[0] = period[0].AddDays(1);
                        }
                    }

                    period[1] = period[1].AddHours(int.Parse(tradeTimeInfo.close.Substring(0, 2)));
                    period[1] = period[1].AddMinutes(int.Parse(tradeTimeInfo.close.Substring(2, 2)));
                    // The array is added by reference, so the close adjustment below still shows
                    // in times and tradePeriods.
                    this.times.Add(period);

                    if (period[1].DayOfWeek == DayOfWeek.Saturday || (int)period[1].DayOfWeek == 0)
                    {
                        // A weekend close is moved to Monday only when it is at or after 06:00 and
                        // the session is not marked crossday == 1.
                        if (period[1].Hour >= 6 && tradeTimeInfo.crossday != 1)
                        {
                            while (period[1].DayOfWeek == DayOfWeek.Saturday || (int)period[1].DayOfWeek == 0)
                            {
                                period[1] = period[1].AddDays(1);
                            }
                        }
                    }

                    // Each session with a non-empty isTradeDay resets the trading day to its open
                    // date, so the last flagged session in the list wins.
                    if (!string.IsNullOrEmpty(tradeTimeInfo.isTradeDay))
                    {
                        //重新计算交易日
                        tradingDayToday = period[0].AddDays(0);
                    }

                    GlobalFunctions.logOperation("合约" + stockInfo.code + "(" + stockInfo.name + ")交易时间段数据" + (i + 1) + ":开始时间=" + period[0] + " 结束时间=" + period[1]);
                }
                // tradePeriods is only published after every session has been built, so an
                // exception part way leaves it null.
                tradePeriods = this.times.ToArray();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空所有数据
        /// </summary>
        public void clearAllData()
        {
            try
            {
                // Blanks the title and code and repaints an empty chart. It also drops any pending
                // fetch, so a later activation will not reload the cleared stock.
                kLineCanvas.HeYuName = "";
                kLineCanvas.HeYuCode = "";
                kLineCanvas.ClearPic();
                redrawPic();

                needRequestData = false;
                needRequestStock = null;
                needRequestKLineInfo = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches on InfoType. A branch that returns early skips the trailing overlay redraw
        /// after the catch, while an exception still reaches it after isCreate is set.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                #region 2005界面加载消息
                // Messages 2005 and 9001 select a stock. A locked chart that already shows a stock
                // ignores them, and a null stock clears the chart.
                if ((2005).Equals(obj.InfoType) || obj.InfoType == 9001)
                {
                    if (IsLocked)
                    {
                        if (stockInfo != null)
                        {
                            return;
                        }
                    }

                    StockInfo stockInfoTmp = (StockInfo)obj.Info;
                    if (stockInfoTmp == null)
                    {
                        stockInfo = null;
                        clearAllData();
                        return;
                    }

                    // 发送请求的标志
                    GlobalFunctions.logOperation("接收K线行情数据请求：" + stockInfoTmp.code);
                    // Marks a fetch as pending for the new stock and clears any pending K-line
                    // switch along with the requested flag.
                    needRequestData = true;
                    needRequestStock = stockInfoTmp;
                    double minMove = 0;
                    if (needRequestStock != null)
                    {
                        // An unparsable minPriceChange leaves minMove at 0, and that 0 is passed
                        // to the canvas.
                        double.TryParse(needRequestStock.minPriceChange, out minMove);
                    }
                    if (kLineCanvas != null)
                    {
                        kLineCanvas.SetMinMove(minMove);
                    }
                    needRequestKLineInfo = null;
                    requested = false;
                    
                    // && binds tighter than ||, so the switch happens when the form is the active
                    // docked content or is undocked and visible. Otherwise stockInfo keeps its old
                    // value and the pending flags wait for a later activation.
                    if (ContainerForm != null && ContainerForm.ActiveContent == this || ContainerForm == null && Visible)
                    {
                        if (stockInfo != stockInfoTmp)
                        {
                            stockInfo = stockInfoTmp;
                            doWinActived();
                        }
                    }

                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawHoldLine(stockInfo);
                    DrawWeiTuoLine(stockInfo);
                    this.InvalidateVisual();

                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                }
                #endregion
                #region 2006推送数据
                else if ((2006).Equals(obj.InfoType))
                {
                    // Message 2006 pushes a quote. It is dropped unless it matches the shown
                    // contract: commodityNo plus contactNo ("ABC" + "123" = "ABC123") when there
                    // is no main reference stock, or else the main reference stock's code.
                    MarketInfo marketInfo = (MarketInfo)obj.Info;
                    if (klInfo == null || stockInfo == null || (stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo != marketInfo.code
                        || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code != marketInfo.code)))
                    {
                        return;
                    }
                    // Runs once after a 2007 switch sets attacheCal to 1. If the attachment scale
                    // is not 1, it becomes the pushed price over the attached stock's current or
                    // old close: 105 over 100 gives 1.05. A zero or unparsable close gives 1.
                    if (AttachStockInfo != null && marketInfo.code == AttachStockInfo.code && klInfo.commodityNo + klInfo.contactNo == marketInfo.code && attacheCal == 1)
                    {
                        //重新计算附图比例
                        attacheCal = 0;

                        if (kLineCanvas.AppendScal != 1)
                        {
                            var cur = marketInfo.currPrice;
                            string ycurr = AttachStockInfo.currPrice ?? AttachStockInfo.oldClose;
                            double curr;
                            double ycurr1;
                            double.TryParse(cur, out curr);
                            double.TryParse(ycurr, out ycurr1);
                            if (ycurr1 != 0)
                            {
                                kLineCanvas.AppendScal = curr / ycurr1;
                            }
                            else
                            {
                                kLineCanvas.AppendScal = 1;
                            }
                        }
                        redrawPic();
                    }

                    if (klInfo != null)
                    {
                        if ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo == marketInfo.code ||
                            (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code == marketInfo.code)))
                        {
                            object[] parameters = new object[] { marketInfo };
                            if (klInfo != null)
                            {
                                if ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo == marketInfo.code ||
                                    (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code == marketInfo.code)))
                                {
                                    // BeginInvoke queues the main and attachment updates on the UI
                                    // thread without waiting; both share the same parameters array
                                    // holding the quote.
                                    this.BeginInvoke(new UpdateKV(updateKlineData), parameters);
                                }
                            }
                            // The attachment update only runs inside the outer match, so the
                            // pushed code must also pass the main-contract test.
                            if (kAttachInfo != null && (kAttachInfo.commodityNo + kAttachInfo.contactNo).Equals(marketInfo.code))
                            {
                                this.BeginInvoke(new UpdateKV(updateAttachKlineData), parameters);
                            }
                        }
                    }

                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2007切换
                else if ((2007).Equals(obj.InfoType))
                {
                    // If an attachment is shown, attacheCal is set so the next matching 2006 quote
                    // recomputes its scale.
                    if (kLineCanvas.AppendHeYue != null && kLineCanvas.AppendHeYue != "")
                    {
                        attacheCal = 1;
                    }
                    KLineInfo klineInfoTmp = (KLineInfo)obj.Info;
                    if (klineInfoTmp != null)
                    {
                        // If no stock matches the requested K-line info, the chart is cleared and
                        // pending state dropped, and the method returns before the trailing
                        // redraw.
                        StockInfo newStockInfo = GlobalFunctions.getStockInfoByKLineInfo(klineInfoTmp);
                        if (newStockInfo == null)
                        {
                            kLineCanvas.ClearPic();
                            needRequestData = false;
                            needRequestStock = null;
                            needRequestKLineInfo = null;
                            return;
                        }
                        GlobalFunctions.logOperation("接收切换K线数据请求：" + newStockInfo.code);
                        // A fetch is queued when the stock or K-line type changes or no switch is
                        // pending. Otherwise, for the "any days/minutes/seconds" periods, it is
                        // queued when the custom count differs from the count the form last used.
                        if (newStockInfo != this.stockInfo || klineInfoTmp.klineType != klInfo.klineType || needRequestKLineInfo == null)
                        {
                            needRequestData = true;
                            needRequestStock = newStockInfo;
                            needRequestKLineInfo = klineInfoTmp;
                        }
                        else if ((MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && marketDataAnalysis.anyDays != myAnyDays) ||
                            (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && marketDataAnalysis.anyMinutes != myAnyMins) ||
                            (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && marketDataAnalysis.anySeconds != myAnySecs))
                        {
                            needRequestData = true;
                            needRequestStock = newStockInfo;
                            needRequestKLineInfo = klineInfoTmp;
                        }
                        else
                        {
                            needRequestData = false;
                            needRequestKLineInfo = null;
                        }
                        DeleteAllOrderDraw();
                        DrawTiaojianTuoLine();
                        DrawWeiTuoLine(stockInfo);
                        DrawHoldLine(stockInfo);
                        this.InvalidateVisual();
                    }
                }
                #endregion
                #region 2010K线图数据接收完成
                else if ((2010).Equals(obj.InfoType))
                {
                    // Message 2010 signals that K-line data is complete. Only replies to this
                    // form's main or attachment request IDs are handled.
                    ZDMessage tmp = (ZDMessage)obj.Info;
                    if (tmp != null)
                    {
                        if (tmp.msgID != getMessageId() && tmp.msgID != getAttachMessageId())
                        {
                            return;
                        }

                        // The K-line type recorded when the request was registered in msgIdDic
                        // replaces the current type, so data is built for the period that was
                        // actually requested.
                        var kt  = klInfo.klineType;
                        if (msgIdDic.ContainsKey(tmp.msgID))
                        {
                            msgIdDic.TryRemove(tmp.msgID,out kt);
                        }
                        if (tmp.msgID == getMessageId())
                        {
                            GlobalFunctions.logOperation("K线数据接收完成：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType);

                            // The Invoke below needs a created window handle, so the delivering
                            // thread polls Created every 200 ms before marshalling.
                            while (!Created) //如果界面没有初始化完成，则在此刻等待界面初始化完成
                            {
                                Thread.Sleep(200);
                            }

                            // The payload is moved into a list and dropped from the message.
                            // Invoke is synchronous, so the list is only cleared after
                            // createKlineData returns.
                            List<string> MessagData = new List<string>();
                            MessagData.Add(tmp.msgDetail);
                            tmp.msgDetail = null;
                            this.Invoke(new Action(() =>
                            {
                                createKlineData(MessagData, kt);
                            }));
                            // If the user switched period while the data was in flight, the canvas
                            // is cleared so bars of the old period do not stay on screen.
                            if (klInfo.klineType != kt)
                            {
                                kLineCanvas.ClearPic();
                            }

                            tmp.msgDetail = null;
                            MessagData.Clear();
                            GlobalFunctions.logOperation("K线数据显示完成：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType);
                        }
                    }
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2011昨收价数据
                else if ((2011).Equals(obj.InfoType))
                {
                    // Message 2011 replaces the previous-close table. With no payload the table is
                    // left empty; with one, the cleared dictionary is swapped for the parsed
                    // result.
                    if (lstYClose != null)
                    {
                        lstYClose.Clear();
                    }
                    else
                    {
                        lstYClose = new Dictionary<string, MarketDataForAly>();
                    }
                    if (obj.Info != null)
                    {
                        lstYClose = marketDataAnalysis.convertYCloseFromMessage((string)obj.Info);
                    }
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                }
                #endregion
                #region 2013加载界面
                else if ((2013).Equals(obj.InfoType))
                {
                    isCreate = true;
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2014增大主图比例
                else if ((2014).Equals(obj.InfoType))
                {
                    // Per the region labels, false enlarges the main chart's scale and true (2015)
                    // reduces it.
                    changeKlineData(false);
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2015减小主图比例
                else if ((2015).Equals(obj.InfoType))
                {
                    changeKlineData(true);
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2016
                else if ((2016).Equals(obj.InfoType))
                {
                }
                #endregion
                #region 2017盘口数据
                else if ((2017).Equals(obj.InfoType))
                {
                    // Message 2017 updates the order-book panel. The one FiveMarketData instance
                    // is created lazily and refilled from the latest market data for klInfo's
                    // contract on each message.
                    if (kLineCanvas != null && stockInfo != null)
                    {
                        if(fiveDate==null)
                        {
                            fiveDate = new CommonFunction.FiveMarketData();
                        }
                        var m = GlobalFunctions.getMarketData(klInfo.commodityNo + klInfo.contactNo, klInfo.exChangeNo);
                        copyMarketDisplayToInfo(fiveDate, m);
                        kLineCanvas.ModifyFiveInfo(fiveDate);
                    }
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 切换为活动窗口
                else if ((InfoType.Pic_Mess_Type_SelectedFrom).Equals(obj.InfoType))
                {
                    // Announces through DummyDoc, using the form's Name, that this chart is now
                    // selected, then gives the canvas keyboard focus.
                    InfoData tmp = new InfoData();
                    tmp.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                    tmp.Info = this.Name;
                    DummyDoc.TriggerEvent(this, new InfoEvent(tmp));
                    kLineCanvas.Focus();

                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    this.InvalidateVisual();
                }
                #endregion
                #region 2012 皮肤切换
                else if (obj.InfoType == 2012)
                {

                    // Colour changes and the repaint run under lockUpdate, so they do not
                    // interleave with other code holding that lock.
                    lock (lockUpdate)
                    {
                        setKlineColor();
                        setKlineMaColor();
                        kLineCanvas.RePaint();
                    }
                }
                #endregion
                #region 按键消息
                else if (obj.InfoType == InfoType.Pic_Mess_Type_KeyPress)
                {
                    kLineCanvas.KeyPress((string)obj.Info);
                }
                #endregion
                #region 2027 建立附图点击的品种的图
                else if (obj.InfoType == 2027)
                {
                    // The payload is "exchange,code,scale", for example "EXC,ABC123,1.5". A
                    // missing field or unparsable scale throws, and the catch below logs it.
                    string infos = (string)obj.Info;
                    string[] infoArray = infos.Split(',');
                    string code = infoArray[1];
                    double attachScal = double.Parse(infoArray[2]);//附加K线进行缩放

                    UseContract Uctemp = GlobalFunctions.getContractInfoByCodeAndExchange(code, infoArray[0]);
                    // A futures contract is looked up first, then a stock contract by code. If
                    // neither is found, AttachStockInfo and kAttachInfo keep their previous
                    // values.
                    if (Uctemp == null)
                    {
                        ContractStockHK contractStockHK = GlobalFunctions.getContractInfoStock(infoArray[1]);
                        if (contractStockHK != null)
                        {
                            AttachStockInfo = new StockInfo();
                            AttachStockInfo.code = contractStockHK.FCommodityNo;
                            AttachStockInfo.name = contractStockHK.FCommodityName;
                            AttachStockInfo.commodityNo = contractStockHK.FCommodityNo;
                            AttachStockInfo.jiaoyisuo = contractStockHK.FExchangeNo;
                            AttachStockInfo.jiaoyisuo_name = contractStockHK.FExchangeName;
                            AttachStockInfo.currencyName = contractStockHK.FCurrencyName;
                            AttachStockInfo.currencyNo = contractStockHK.FCurrencyNo;
                            AttachStockInfo.dotLength = contractStockHK.FDotNum;
                            AttachStockInfo.unit = contractStockHK.FLowerTick;

                            kAttachInfo = new KLineInfo();
                            kAttachInfo.MarketType = GlobalFunctions.getMarketTypeByContractStockHK(contractStockHK);
                            kAttachInfo.exChangeNo = contractStockHK.FExchangeNo;
                            kAttachInfo.commodityNo = contractStockHK.FCommodityNo;
                            // For stocks the contract number is set to the commodity number as
                            // well.
                            kAttachInfo.contactNo = contractStockHK.FCommodityNo;
                            kAttachInfo.klineType = klInfo.klineType;
                        }
                    }
                    else
                    {
                        AttachStockInfo = new StockInfo();
                        AttachStockInfo.MarketType = GlobalFunctions.getMarketTypeByContractFutures(Uctemp);
                        AttachStockInfo.code = Uctemp.code;
                        AttachStockInfo.name = Uctemp.ContractFName;
                        AttachStockInfo.commodityNo = Uctemp.FCommodityNo;
                        AttachStockInfo.jiaoyisuo = Uctemp.FExchangeNo;
                        AttachStockInfo.jiaoyisuo_name = Uctemp.FName;
                        AttachStockInfo.currencyName = Uctemp.CurrencyFName;
                        AttachStockInfo.currencyNo = Uctemp.CommodityFCurrencyNo;
                        AttachStockInfo.dotLength = Uctemp.FDotNum;
                        AttachStockInfo.unit = Uctemp.FLowerTick;

                        kAttachInfo = new KLineInfo();
                        kAttachInfo.MarketType = GlobalFunctions.getMarketTypeByContractFutures(Uctemp);
                        kAttachInfo.exChangeNo = Uctemp.FExchangeNo;
                        kAttachInfo.commodityNo = Uctemp.FCommodityNo;
                        kAttachInfo.contactNo = Uctemp.FContractNo;
                        // The attachment always uses the main chart's current K-line type.
                        kAttachInfo.klineType = klInfo.klineType;
                    }
                    // The canvas's attachment scale and name are set and the old attachment
                    // drawing cleared synchronously, before the cached attachment lists are
                    // emptied and the new request goes out.
                    this.Invoke(new Action(() =>
                    {
                        //附加K线进行缩放
                        kLineCanvas.AppendScal = attachScal;
                        kLineCanvas.AppendHeYue = Uctemp != null ? Uctemp.ContractFName : AttachStockInfo.name;
                        kLineCanvas.ClearAppendPic();
                    }));

                    if (lstAttachAll != null)
                    {
                        lstAttachAll.Clear();
                    }
                    if (lstAttachFile != null)
                    {
                        lstAttachFile.Clear();
                    }
                    sendMessageToInfoServer(kAttachInfo, true);
                }
                #endregion
                #region 19创建附图k线数据
                else if (obj.InfoType == 19)
                {
                    // Message 19 carries attachment K-line lines; a null payload is passed on as a
                    // null list.
                    List<string> MessagData = null;
                    if (obj.Info != null)
                    {
                        MessagData = (List<string>)obj.Info;
                    }

                    while (!this.Created)//如果界面没有初始化完成，则在此刻等待界面初始化完成
                    {
                        Thread.Sleep(200);
                    }
                    object[] param = new object[1];
                    param[0] = MessagData;
                    this.Invoke(new CreateKV(createAttachKlineData), param);
                }
                #endregion
                #region 1083 ESC，F6,空格键切换k线
                else if (obj.InfoType == 1083)
                {
                    // Message 1083 is forwarded to the key-up handler; a payload that is not
                    // KeyEventArgs arrives as null.
                    KeyEventArgs Maxargs = obj.Info as KeyEventArgs;
                    FormPicKLine_KeyUp(this, Maxargs);
                }
                #endregion
                #region 1179恢复默认显示状态
                else if (obj.InfoType == 1179)
                {
                    kLineCanvas.restoreToDefaultParam();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // isCreate is forced to true after a failure so the form is treated as loaded.
                isCreate = true;
                GlobalFunctions.logException(ex);
            }
            // Runs after every branch that did not return, including after exceptions. Branches
            // that draw the overlays themselves end up drawing them again here.
            DeleteAllOrderDraw();
            DrawTiaojianTuoLine();
            DrawWeiTuoLine(stockInfo);
            DrawHoldLine(stockInfo);
            this.InvalidateVisual();//用于重绘控件一次
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Until display is complete, every key is reported as handled and dropped. Otherwise the
        /// key is passed to the canvas as a WPF Key and then to normal WinForms processing; any
        /// exception returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (!_displayCompleted)
                {
                    return true;
                }
                Key key;

                // Outside input mode Enter acts as F6, so Enter and F6 take the same path below.
                if (keyData == Keys.Return && !GlobalValues.isInputMode)
                {
                    keyData = Keys.F6;
                }
                if (keyData == Keys.F6 || keyData == Keys.Escape)
                {
                    GlobalFunctions.logOperation(">>>从K线图接收" + Keys.F6.ToString() + "按键切换到分时图或者ESC键关闭K线图！");
                    KeyEventArgs kea = new KeyEventArgs(keyData);
                    InfoData infod = new InfoData();
                    infod.Info = kea;
                    infod.InfoType = 1083;
                }

                // KeyInterop converts the WinForms key value, including any modifier bits in
                // keyData, into a WPF Key for the canvas.
                key = KeyInterop.KeyFromVirtualKey((int)keyData);

                kLineCanvas.receiveKeyDown(key);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds only exception logging around the base key handling, returning false on failure.
        /// </summary>
        protected override bool ProcessKeyMessage(ref Message msg)
        {
            try
            {
                return base.ProcessKeyMessage(ref msg);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
