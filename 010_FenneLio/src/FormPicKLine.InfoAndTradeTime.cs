/*
 * Drives a K-line chart form: it recolours and relabels the form, builds the chart's contract
 * descriptor and trading-session periods from a StockInfo, and reacts to InfoData messages.
 * initDataByStockInfo runs in a fixed order. First setKLineInfoByStockInfo fills klInfo and the
 * canvas labels, then setTradeTime loads the DST and trade-time tables into marketDataAnalysis,
 * and last calTradeTime turns the current session list into todayfrom, todayTo, tradingDayToday
 * and tradePeriods. SendInfoToFrom is one entry point that branches on InfoType. Its branches
 * record pending requests in needRequestData, needRequestStock and needRequestKLineInfo, or
 * marshal chart updates onto the UI thread. Unless a branch returns early, each call ends by
 * redrawing the order, conditional-order and position overlays.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using CommonFunction;
using FenneLio.FormMarket;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using BaseLib.ZDTradeHandler;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Off the UI thread this queues ChangeLanguageDelegate with BeginInvoke and returns
        /// without waiting for it. On the UI thread it applies the language change at once.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike the language path, this uses the blocking Invoke, so a worker-thread caller waits
        /// until the delegate has run. On the UI thread the global skin is applied first and then
        /// setFormColor recolours the chart-specific parts. This method has no catch block of its
        /// own.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                setFormColor();
            }
        }

        /// <summary>
        /// Copies colours from GlobalValues.SystemColorConfig onto the strategy tab, panels and
        /// menus. It then reapplies the K-line and moving-average colours and redraws the picture.
        /// It touches controls directly, so it must run on the UI thread, as changeFormSkinNo
        /// arranges.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                // The tab strip's background and its item background both take the chart
                // background colour, so the tabs match the chart area.
                MenuControlColorTable colorTable = new MenuControlColorTable()
                {
                    BackColor = GlobalValues.SystemColorConfig.ChartConfig.BackColor,
                    ItemBackColor = GlobalValues.SystemColorConfig.ChartConfig.BackColor,
                    ItemSelectForeColor = GlobalValues.SystemColorConfig.DefaultForeColor,
                    ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor,
                    ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor,
                };
                this.tabStrategy.RefreshStyle(colorTable);
                this.SetTabStrategyColor();
                this.panel6.BackColor = GlobalValues.SystemColorConfig.ChartConfig.BackColor;
                this.BackColor = GlobalValues.MainBackColor;
                GlobalFunctions.ChangeControlColorMenu(this.panel_menu);
                GlobalFunctions.ChangeControlColorMenu(this.panel_linetool);
                // The line-tool panel is hidden on every recolour, so a skin change closes it if
                // it was open.
                this.panel_linetool.Visible = false;
                setKlineColor();
                setKlineMaColor();
                redrawPic();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only stores the type when klInfo already exists. When klInfo is null the method returns
        /// without effect, whether or not a stock is selected globally. A null or empty type is
        /// ignored.
        /// </summary>
        public void setKlineType(string klineType)
        {
            try
            {
                if (string.IsNullOrEmpty(klineType))
                {
                    return;
                }
                if (this.klInfo == null)
                {
                    if (GlobalValues.currSelectedStockInfo == null)
                    {
                        return;
                    }
                }
                else
                {
                    this.klInfo.klineType = klineType;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setKLineInfo(KLineInfo klInfo)
        {
            try
            {
                this.klInfo = klInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 保存需要设置的K线参数
        /// </summary>
        /// <param name="stockInfo"></param>
        public void setKLineInfoByStockInfo(StockInfo stockInfo)
        {
            try
            {
                // A new KLineInfo is built on every call, so any previous klInfo is replaced
                // rather than edited. Its klineType comes from the form's own klineType field, not
                // from the stock argument.
                klInfo = new KLineInfo();

                klInfo.MarketType = stockInfo.MarketType;
                klInfo.exChangeNo = stockInfo.jiaoyisuo;
                klInfo.commodityNo = stockInfo.commodityNo;
                // The contract part is the full code with every occurrence of the commodity prefix
                // removed. For example, code "CL2406" with commodityNo "CL" gives contactNo
                // "2406".
                klInfo.contactNo = stockInfo.code.Replace(stockInfo.commodityNo, "");
                klInfo.klineType = klineType;
                // The market-type checks here read the form's stockInfo field, not the parameter,
                // so the label format follows the form's current stock. StockAM shows "name(code)"
                // and every other market shows "name(exchange:code)".
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    kLineCanvas.HeYuName = stockInfo.name + "(" + stockInfo.code + ")";
                }
                else
                {
                    kLineCanvas.HeYuName = stockInfo.name + "(" + stockInfo.jiaoyisuo + ":" + stockInfo.code + ")";
                }
                 kLineCanvas.self_Value.StockInfo = stockInfo;
                kLineCanvas.HeYuCode = stockInfo.code;
                // DotLen and ComUnit start from the stock's decimal places and unit. The StockHK
                // and StockAM market types then replace ComUnit with the fixed values 1000 and
                // 10000.
                kLineCanvas.DotLen = stockInfo.dotLength;
                kLineCanvas.ComUnit = stockInfo.unit;
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    kLineCanvas.ComUnit = 1000;
                }
                else if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    kLineCanvas.ComUnit = 10000;
                }
                // Element 0 of the result is parsed as the integer time type and element 1 is the
                // display name. The canvas is updated only when both are non-empty, so an
                // unrecognised kline type leaves the previous TimeName and TimeType in place.
                string[] klineNames = getKLineName(klInfo.klineType);
                if (!string.IsNullOrEmpty(klineNames[0]) && !string.IsNullOrEmpty(klineNames[1]))
                {
                    kLineCanvas.TimeName = klineNames[1];
                    kLineCanvas.TimeType = GlobalFunctions.PaseInt(klineNames[0]);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置交易时间
        /// </summary>
        private void setTradeTime()
        {
            // Chooses, by market type, the trade-day date that seeds todayfrom and the DST and
            // trade-time tables loaded into marketDataAnalysis. getSingleTradeTimeInfoBySW later
            // reads from those tables. When no branch matches, todayfrom and the tables keep their
            // earlier values.
            try
            {
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // For futures, yClose is parsed from oldTradePrice. If parsing fails, TryParse
                    // leaves it at 0.
                    float.TryParse(stockInfo.oldTradePrice, out yClose);
                    todayfrom = GlobalValues.tradeDay;
                    // The exchange "INE" is looked up under the DST key "NY-INE". Every other
                    // futures exchange uses its exchange field as the key.
                    if (stockInfo.jiaoyisuo == "INE")
                    {
                        marketDataAnalysis.setSingeDstInfo("NY-INE", "", GlobalValues.lstDstInfo);
                    }
                    else
                    {
                        marketDataAnalysis.setSingeDstInfo(stockInfo.jiaoyisuo, "", GlobalValues.lstDstInfo);
                    }

                    string commodityNo = stockInfo.commodityNo;
                    // Inner futures commodity numbers are passed through
                    // changeInnerCommondityNoFromUpToZd with the exchange before the trade-time
                    // lookup. Outer futures use the commodity number unchanged.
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
                    // KRX uses the StockHK trade day as its base date but loads its own DST and
                    // trade-time lists. The SGQ branch below does the same.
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
                    // StockAM session times come from TradeHandlerManager.StockNASD rather than
                    // from a GlobalValues list.
                    marketDataAnalysis.setSingeTradeTimeStockAM(TradeHandlerManager.StockNASD.TradeTimeIntraday);

                }
                else if ((TradeType.StockHK | TradeType.StockChinaK | TradeType.StockAM).Contains(stockInfo.TradeType)
                    && TradeConfigDataManager.StockInstance.Contains(stockInfo.jiaoyisuo))
                {
                    // This branch is reached only when no earlier market type matched. It handles
                    // the three stock trade types whose exchange has an entry in
                    // TradeConfigDataManager.StockInstance, and loads that exchange's DST and
                    // trade-time lists.
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockHK(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].DstInfoList);
                    marketDataAnalysis.SetSingeTradeTimeStock(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].TradeTimeInfoList);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 重新根据stockInfo获取数据
        /// </summary>
        /// <param name="stockInfo"></param>
        private void initDataByStockInfo(StockInfo stockInfo)
        {
            try
            {
                // A null stock leaves every field unchanged.
                if (stockInfo == null)
                {
                    return;
                }
                // These two calls must come before getSingleTradeTimeInfoBySW, because they set
                // klInfo, todayfrom and the tables that the lookup reads.
                setKLineInfoByStockInfo(stockInfo);
                setTradeTime();

                DateTime now = DateTime.Now;
                List<CommodityTradeTimeInfo> CTTI = marketDataAnalysis.getSingleTradeTimeInfoBySW(now);
                if (CTTI != null && CTTI.Count > 0)
                {
                    // Open and close times are "HHmm" strings: the first two characters are hours
                    // and the next two are minutes. For example, an open of "2100" sets todayfrom
                    // to the base trade day at 21:00.
                    this.todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(CTTI[0].open.Substring(0, 2))).AddMinutes(int.Parse(CTTI[0].open.Substring(2, 2)));
                    calTradeTime(CTTI);                   

                    //开盘前15分钟不切换到下一个交易日
                    DateTime currentTime = UTCTime.getCurrentUTCTimeEast8();
                    // Suppose the session opens at 21:00. At 20:30 in East-8 time, 20:45 <= 21:00,
                    // so the form steps back one day and recalculates. At 20:50, 21:05 is later
                    // than 21:00, so the new day stands. calTradeTime then recomputes
                    // tradingDayToday from the shifted todayfrom.
                    if (currentTime.AddMinutes(15) <= this.todayfrom)
                    {
                        //开盘前15分钟以前，切换至前一交易日
                        GlobalFunctions.logOperation("在开盘前15分钟以前，切换至前一交易日,todayfrom:" + this.todayfrom.ToString("yyyy-MM-dd HH:mm:ss") + ";DateTime.Now:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this.tradingDayToday = this.tradingDayToday.AddDays(-1);
                        this.todayfrom = this.todayfrom.AddDays(-1);
                        calTradeTime(CTTI);
                    }
                }
                else
                {
                    GlobalFunctions.logOperation("合约" + this.stockInfo.code + "(" + this.stockInfo.name + ")无交易时间段数据，无法显示K线图！");
                    // With no session data, tradePeriods is nulled, and the log message records
                    // that the K-line cannot be shown.
                    this.tradePeriods = null;
                }
                                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void calTradeTime(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            try
            {
                // Both collections are rebuilt from scratch. tradePeriods is nulled first, so if a
                // parse below throws, it stays null instead of holding the previous stock's
                // periods. The caller guarantees the list has at least one entry.
                this.tradePeriods = null;
                this.times = new List<DateTime[]>();
                //当前交易日
                this.tradingDayToday = DateTime.Now;
                // If todayfrom falls on a Saturday or Sunday at 06:00 or later, it moves back one
                // day at a time to Friday, keeping the same hour. Saturday 21:00 becomes Friday
                // 21:00, while Saturday 02:00 is left as it is.
                while (this.todayfrom.DayOfWeek == DayOfWeek.Saturday || this.todayfrom.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (this.todayfrom.Hour < 6)
                    {
                        break;
                    }
                    this.todayfrom = this.todayfrom.AddDays(-1);
                }
                // The session end uses the last entry's close time on todayfrom's date. Weekend
                // values at 06:00 or later move forward to Monday instead of back.
                this.todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(0, 2))).AddMinutes(int.Parse(lstTradeTimeInfo[lstTradeTimeInfo.Count - 1].close.Substring(2, 2)));
                while (this.todayTo.DayOfWeek == DayOfWeek.Saturday || this.todayTo.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (this.todayTo.Hour < 6)
                    {
                        break;
                    }
                    this.todayTo = this.todayTo.AddDays(1);
                }
                //设置当前交易日
                this.tradingDayToday = this.todayfrom.AddDays(0);
                for (int i = 0; i < lstTradeTimeInfo.Count; i++)
                {
                    CommodityTradeTimeInfo item = lstTradeTimeInfo[i];
                    DateTime[] range = new DateTime[2];
                    // Each period's open is placed on todayfrom's date. Weekend opens at 06:00 or
                    // later move forward to Monday.
                    range[0] = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(item.open.Substring(0, 2))).AddMinutes(int.Parse(item.open.Substring(2, 2)));
                    while (range[0].DayOfWeek == DayOfWeek.Saturday || range[0].DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (range[0].Hour < 6)
                        {
                            break;
                        }
                        range[0] = range[0].AddDays(1);
                    }
                    range[1] = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(item.close.Substring(0, 2))).AddMinutes(int.Parse(item.close.Substring(2, 2)));
                    // The array is added before its close is adjusted. The list holds the same
                    // array object, so the later changes to range[1] still appear in times.
                    times.Add(range);

                    // A weekend close moves forward only when it is at 06:00 or later and the
                    // period is not marked crossday == 1.
                    while (range[1].DayOfWeek == DayOfWeek.Saturday || range[1].DayOfWeek == DayOfWeek.Sunday)
                    {
                        if (range[1].Hour < 6)
                        {
                            break;
                        }
                        if (item.crossday == 1)
                        {
                            break;
                        }
                        range[1] = range[1].AddDays(1);
                    }
                    // Any non-empty isTradeDay marks the period whose open defines the trading
                    // day. If several periods are marked, the last one wins.
                    if (!string.IsNullOrEmpty(item.isTradeDay))
                    {
                        //当前交易日
                        this.tradingDayToday = range[0].AddDays(0);
                    }
                    GlobalFunctions.logOperation("合约" + stockInfo.code + "(" + stockInfo.name + ")交易时间段数据" + (i + 1) + ":开始时间=" + range[0] + " 结束时间=" + range[1]);
                }
                // tradePeriods receives a new array of the same DateTime[] pairs that times holds.
                this.tradePeriods = times.ToArray();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        

        public void clearAllData()
        {
            try
            {
                // Blanks the canvas labels and picture, redraws, and drops the pending-request
                // fields that SendInfoToFrom sets.
                kLineCanvas.self_Value.StockInfo = null;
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

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // When the form is locked and already shows a stock, a market change is ignored
                // entirely. The return also skips the final overlay redraw.
                if (InfoType.Pic_Mess_Merket_Change.Equals(obj.InfoType) || obj.InfoType == InfoType.ChangeMarketData)
                {
                    if (IsLocked && stockInfo != null)
                    {
                        return;
                    }
                    //保存
                    StockInfo infoTemp = (StockInfo)obj.Info;
                    // A null stock clears both the form's stock and the chart.
                    if (infoTemp == null)
                    {
                        stockInfo = null;
                        clearAllData();
                        return;
                    }
                    GlobalFunctions.logOperation("接收K线行情数据请求：" + infoTemp.code);
                    // The new stock is recorded as a pending request, and the KLineInfo and
                    // requested flag are reset. An unparsable minPriceChange passes 0 to
                    // SetMinMove.
                    needRequestData = true;
                    needRequestStock = infoTemp;
                    double minPriceChange = 0;
                    if (needRequestStock != null)
                    {
                        double.TryParse(needRequestStock.minPriceChange, out minPriceChange);
                    }
                    if (kLineCanvas != null)
                    {
                        kLineCanvas.SetMinMove(minPriceChange);
                    }
                    needRequestKLineInfo = null;
                    requested = false;
                    // The displayed stock switches at once only when this form is the active
                    // docked content or, with no container, visible. Otherwise stockInfo keeps its
                    // old value and only the pending fields hold the new stock.
                    if ((ContainerForm != null && ContainerForm.ActiveContent == this) || (ContainerForm == null && this.Visible))
                    {
                        //更换合约
                        if (stockInfo != infoTemp)
                        {
                            stockInfo = infoTemp;
                            doWinActived();
                        }
                    }


                    // DeleteAllOrderDraw removes the order overlays, and the three Draw calls
                    // rebuild the conditional-order, working-order and position lines for
                    // stockInfo. Here the sequence runs on both sides of InvalidateVisual, and
                    // again after the try block.
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawHoldLine(stockInfo);
                    DrawWeiTuoLine(stockInfo);
                    InvalidateVisual();
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                }
                else if (InfoType.Pic_Mess_Merket_Update.Equals(obj.InfoType))
                {
                    //保存
                    MarketInfo marketInfo = (MarketInfo)obj.Info;

                    // Quotes are accepted only for the displayed contract. With no main reference,
                    // that is commodityNo plus contactNo, for example "CL" + "2406" matching quote
                    // code "CL2406". With a main reference, it is the reference's code. The return
                    // also skips the final redraw.
                    if (klInfo == null || stockInfo == null || ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo != marketInfo.code) || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code != marketInfo.code)))
                    {
                        return;
                    }
                    // attacheCal is set to 1 by a kline-type change while an attach contract
                    // exists. It is reset to 0 here, so the scale is recomputed once per change,
                    // and only when AppendScal is not already 1.
                    if (AttachStockInfo != null && marketInfo.code == AttachStockInfo.code && klInfo.commodityNo + klInfo.contactNo == marketInfo.code)
                    {
                        //叠加不是1的，才需要计算
                        if (attacheCal == 1)
                        {
                            attacheCal = 0;
                            if (kLineCanvas.AppendScal != 1)
                            {
                                double current = 0d;
                                double.TryParse(marketInfo.currPrice, out current);
                                // The price divisor is the attach contract's currPrice, falling
                                // back to oldClose only when that is null. For example, a current
                                // price of 110 over 100 gives a scale of 1.1, and a zero or
                                // unparsable divisor gives 1.
                                string preClose = AttachStockInfo.currPrice;
                                //如果为空则取前一日收盘价
                                if (preClose == null) preClose = AttachStockInfo.oldClose;
                                double preClo = 0d;
                                double.TryParse(preClose, out preClo);
                                if (preClo != 0d)
                                    //叠加合约现价除以叠加合约前收盘价，计算实际差值
                                    kLineCanvas.AppendScal = current / preClo;
                                else kLineCanvas.AppendScal = 1;
                            }
                            redrawPic();
                        }
                    }
                    if (klInfo != null)
                    {
                        if ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo == marketInfo.code) || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code == marketInfo.code))
                        {
                            // One args array carries the quote to both updates. BeginInvoke queues
                            // them on the UI thread without making this caller wait.
                            object[] args = new object[1];
                            args[0] = marketInfo;
                            if (klInfo != null && ((stockInfo.MainReferenceStockInfo == null && klInfo.commodityNo + klInfo.contactNo == marketInfo.code) || (stockInfo.MainReferenceStockInfo != null && stockInfo.MainReferenceStockInfo.code == marketInfo.code)))
                            {
                                this.BeginInvoke(new UpdateKV(updateKlineData), args);
                            }
                            if (kAttachInfo != null
                                && (kAttachInfo.commodityNo + kAttachInfo.contactNo).Equals(marketInfo.code))
                            {
                                this.BeginInvoke(new UpdateKV(updateAttachKlineData), args);
                            }
                        }
                    }
                    
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();

                }
                else if (InfoType.Pic_Mess_Klinetype_Change.Equals(obj.InfoType))
                {
                    // A non-empty attach name arms attacheCal, so the next matching quote
                    // recomputes AppendScal.
                    if (kLineCanvas.AppendHeYue != "" && kLineCanvas.AppendHeYue != null)//第一次叠加
                    {
                        attacheCal = 1;
                    }
                    KLineInfo kl = (KLineInfo)obj.Info;
                    if (kl != null)
                    {
                        // When no stock matches the requested KLineInfo, the chart and pending
                        // request are cleared and the method returns before the final redraw.
                        StockInfo requestStock = GlobalFunctions.getStockInfoByKLineInfo(kl);
                        if (requestStock == null)
                        {
                            kLineCanvas.ClearPic();
                            needRequestData = false;
                            needRequestStock = null;
                            needRequestKLineInfo = null;
                            return;
                        }
                        GlobalFunctions.logOperation("接收切换K线数据请求：" + requestStock.code);
                        // With the same stock and kline type and a request already pending, a new
                        // request is queued only when the any-days, any-minutes or any-seconds
                        // setting differs from the form's own value. Otherwise the pending request
                        // is dropped. Any other change queues the new stock and kline info.
                        if (requestStock == this.stockInfo && kl.klineType == klInfo.klineType && needRequestKLineInfo != null)
                        {
                            if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && (marketDataAnalysis.anyDays != myAnyDays))//历史行情
                            {
                                needRequestData = true;
                                needRequestStock = requestStock;
                                needRequestKLineInfo = kl;
                            }
                            else if (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && (marketDataAnalysis.anyMinutes != myAnyMins))//历史行情
                            {
                                needRequestData = true;
                                needRequestStock = requestStock;
                                needRequestKLineInfo = kl;
                            }
                            else if (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && (marketDataAnalysis.anySeconds != myAnySecs))//历史行情
                            {
                                needRequestData = true;
                                needRequestStock = requestStock;
                                needRequestKLineInfo = kl;
                            }
                            else
                            {
                                needRequestData = false;
                                needRequestKLineInfo = null;
                            }

                        }
                        else
                        {
                            needRequestData = true;
                            needRequestStock = requestStock;
                            needRequestKLineInfo = kl;
                        }
                        DeleteAllOrderDraw();
                        DrawTiaojianTuoLine();
                        DrawWeiTuoLine(stockInfo);
                        DrawHoldLine(stockInfo);
                        InvalidateVisual();

                    }
                }
                else if (InfoType.Pic_Mess_Type_KLine.Equals(obj.InfoType))
                {
                    ZDMessage cojj = (ZDMessage)obj.Info;
                    if (cojj != null)
                    {
                        // Messages with neither the main nor the attach message ID are ignored,
                        // and the return skips the final redraw.
                        if (cojj.msgID != getMessageId() && cojj.msgID != getAttachMessageId())
                        {
                            return;
                        }

                        System.String szTemp = klInfo.klineType;

                        // szTemp ends up as the kline type stored for this message ID, or as the
                        // current klInfo.klineType when the ID is not in msgIdDic.
                        if (msgIdDic.ContainsKey(cojj.msgID))
                        {
                            msgIdDic.TryRemove(cojj.msgID, out szTemp);
                        }

                        // Only main-ID messages are built here. Attach-ID messages go straight on
                        // to the overlay redraw.
                        if (cojj.msgID == getMessageId())
                        {
                            GlobalFunctions.logOperation("K线数据接收完成：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType);
                            // The handler polls every 200 ms until the form's handle exists, then
                            // builds the data synchronously on the UI thread with the kline type
                            // that was requested.
                            while (!this.Created)
                            {
                                System.Threading.Thread.Sleep(200);
                            }
                            List<String> MessagData = new List<String>();
                            MessagData.Add(cojj.msgDetail);
                            cojj.msgDetail = null;
                            this.Invoke(new Action(() =>
                            {
                                createKlineData(MessagData, szTemp);
                            }));

                            // If the form's kline type changed after this request was sent, the
                            // freshly built picture is cleared.
                            if (klInfo.klineType != szTemp)
                            {
                                kLineCanvas.ClearPic();
                            }

                            // The payload string and list are released once the data is built.
                            cojj.msgDetail = null;
                            MessagData.Clear();

                            GlobalFunctions.logOperation("K线数据显示完成：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType);

                        }
                    }
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.Pic_Mess_Type_TradeTime.Equals(obj.InfoType))
                {
                    // The previous-close table is emptied, or created when absent. It is then
                    // replaced by the parsed message. When Info is null the table stays empty.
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
                else if (InfoType.UpdateKLine.Equals(obj.InfoType))
                {
                    //设置需要重绘K线
                    isCreate = true;
                    // UpdateKLine sets isCreate so the K-line is built again.
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.Pic_Mess_Type_Zoom_Add.Equals(obj.InfoType))
                {
                    // Zoom-in passes false and zoom-out passes true to changeKlineData.
                    changeKlineData(false);
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();

                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.Pic_Mess_Type_Zoom_Sub.Equals(obj.InfoType))
                {
                    changeKlineData(true);
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();

                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.Pic_Mess_Type_ResetPic.Equals(obj.InfoType))
                {
                }
                else if (InfoType.Pic_Mess_Modify_FiveData.Equals(obj.InfoType))
                {
                    // fiveDate is created once and reused. Each message refills it from the global
                    // quote for klInfo's contract and exchange.
                    if (kLineCanvas != null && stockInfo != null)
                    {
                        if (fiveDate == null)
                        {
                            fiveDate = new FiveMarketData();
                        }
                        MarketInfo marketInfo = GlobalFunctions.getMarketData(klInfo.commodityNo + klInfo.contactNo, klInfo.exChangeNo);
                        copyMarketDisplayToInfo(fiveDate, marketInfo);
                        kLineCanvas.ModifyFiveInfo(fiveDate);
                    }
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.Pic_Mess_Type_SelectedFrom.Equals(obj.InfoType))
                {
                    // The form announces its Name through TriggerEvent under the same InfoType,
                    // then focuses the canvas.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                    info.Info = this.Name;
                    TriggerEvent(this, new InfoEvent(info));
                    this.kLineCanvas.Focus();
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    DrawWeiTuoLine(stockInfo);
                    DrawHoldLine(stockInfo);
                    InvalidateVisual();
                }
                else if (InfoType.BeginTrading == obj.InfoType)
                {
                    // The recolour and repaint run under lockUpdate, so they do not overlap other
                    // code that holds that lock.
                    lock (lockUpdate)
                    {
                        setKlineColor();
                        setKlineMaColor();
                        kLineCanvas.RePaint();
                    }
                }
                else if (InfoType.Pic_Mess_Type_KeyPress == obj.InfoType)
                {
                    this.kLineCanvas.KeyPress((string)obj.Info);
                }
                else if (InfoType.Pic_Mess_Type_Attach_Contract == obj.InfoType)//增加叠加合约
                {
                    // Info is a comma-separated "exchange,code,scale" string: d[0] is the
                    // exchange, d[1] the code, and d[2] the overlay scale parsed as a double.
                    // Fewer than three parts or a non-numeric scale throws; the exception is
                    // logged and isCreate is set.
                    string xhy = (string)obj.Info;
                    string[] d = xhy.Split(',');
                    xhy = d[1];
                    double nn = double.Parse(d[2]);
                    UseContract Uctemp = GlobalFunctions.getContractInfoByCodeAndExchange(xhy, d[0]);
                    // A futures contract is looked up first and a stock contract by code second.
                    // If neither is found, AttachStockInfo and kAttachInfo keep their previous
                    // values.
                    if(Uctemp == null)
                    {
                        ContractStockHK Stock = GlobalFunctions.getContractInfoStock(d[1]);
                        if(Stock != null)
                        {
                            AttachStockInfo = new StockInfo();
                            AttachStockInfo.code = Stock.FCommodityNo;
                            AttachStockInfo.name = Stock.FCommodityName;
                            AttachStockInfo.commodityNo = Stock.FCommodityNo;
                            AttachStockInfo.jiaoyisuo = Stock.FExchangeNo;
                            AttachStockInfo.jiaoyisuo_name = Stock.FExchangeName;
                            AttachStockInfo.currencyName = Stock.FCurrencyName;
                            AttachStockInfo.currencyNo = Stock.FCurrencyNo;
                            AttachStockInfo.dotLength = Stock.FDotNum;
                            AttachStockInfo.unit = Stock.FLowerTick;
                            kAttachInfo = new KLineInfo();
                            kAttachInfo.MarketType = GlobalFunctions.getMarketTypeByContractStockHK(Stock);
                            kAttachInfo.exChangeNo = Stock.FExchangeNo;
                            kAttachInfo.commodityNo = Stock.FCommodityNo;
                            kAttachInfo.contactNo = Stock.FCommodityNo;
                            // The attach chart always uses the main chart's current kline type.
                            // The futures branch below does the same.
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
                        kAttachInfo.klineType = klInfo.klineType;
                    }
                    // The canvas overlay settings change on the UI thread and the old overlay is
                    // cleared. The attach data lists are then emptied before the attach data is
                    // requested.
                    this.Invoke(new Action(() =>
                    {
                        kLineCanvas.AppendScal = nn;
                        kLineCanvas.AppendHeYue = Uctemp != null ? Uctemp.ContractFName : (AttachStockInfo != null ? AttachStockInfo.name : "");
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
                else if (InfoType.Pic_Mess_Type_KLineAttach == obj.InfoType)//叠加
                {
                    List<String> MessagData = null;
                    if (obj.Info != null)
                    {
                        // A null Info is passed on to createAttachKlineData as a null list.
                        MessagData = (List<String>)obj.Info;
                    }
                    while (!this.Created)//防止出现还没显示主图 先调用了叠加图的方法
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    this.Invoke(new CreateKV(createAttachKlineData), new object[] { MessagData });
                }
                else if (InfoType.Pic_Mess_Type_KeyUp == obj.InfoType)
                {
                    KeyEventArgs e;
                    // The "as" cast gives a null e when Info is not a KeyEventArgs.
                    e = obj.Info as KeyEventArgs;
                    this.FormPicKLine_KeyUp(this, e);
                }
                else if(obj.InfoType == InfoType.Chart_RestoreToDefaultParam)
                {
                    kLineCanvas.restoreToDefaultParam();
                    SetTabStrategyColor();
                }
            }
            catch (Exception ex)
            {
                // Any exception in a branch sets isCreate, so the K-line is flagged to be built
                // again.
                isCreate = true;
                GlobalFunctions.logException(ex);
            }
            // This overlay redraw runs after every branch, including after a caught exception, but
            // not after an early return.
            DeleteAllOrderDraw();
            DrawTiaojianTuoLine();
            DrawWeiTuoLine(stockInfo);
            DrawHoldLine(stockInfo);
            InvalidateVisual();
        }

        /// <summary>
        /// Returns this form's FORM_KEY value.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// The "new" modifier hides the base class's setAddKey; the value is stored in AddKey.
        /// </summary>
        public new void setAddKey(Int32 addKey)
        {
            this.AddKey = addKey;
        }
    }
}
