/*
 * Reads the account's positions and working orders for one instrument from shared global trade
 * lists, choosing the list by the instrument's MarketType. It turns them into UserPosition and
 * UserGuaDanPosition arrays for the K-line chart. DrawWeiTuoLine hands getGuaDanData's result to
 * kLineCanvas on the UI thread. Canvas events keep the selected order line in
 * NowSelectOrderDrawLine and IsFindOrder, and delete or place clicks become SmartOrder requests
 * sent through OrderHelper.SetOrder_Internal. OrderHelper_OnOrderUpdated_Internal then handles
 * update callbacks for the current instrument by adjusting kLineCanvas.GuadanList and rebuilding
 * the drawn lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using WpfPicture.MinuteRealTime;
using WpfPicture.CommonFunction;
using Chart;
using System.Xml.Linq;

using WpfPicture.KLine;



using FenneLio.FormMarket;

namespace FenneLio
{
    /// <summary>
    /// 针对k线窗口制定的表格
    /// </summary>
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Static, so it reads only the global lists and its argument, never this form's chart.
        /// Returns null for a null stock. Otherwise it returns a fresh array: empty when nothing
        /// matches, when MarketType fits no branch, or after a logged exception. Futures entries
        /// carry LongShort true or false, while stock and spot entries leave it null, so callers
        /// must accept null as "no side".
        /// </summary>
        public static UserPosition[] getHoldData(StockInfo stock)
        {
            try
            {
                List<UserPosition> listUP = new List<UserPosition>();
                // The list already exists at this point, but a null stock still returns null
                // rather than an empty array; this is the only null result.
                if (stock == null)
                {
                    return null;
                }

                //获取持仓数据
                //内盘
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Each matching row can add two entries: a long one built from the buy totals
                    // and a short one built from the sale totals. A side whose count is zero or
                    // negative adds nothing. For example, a row with totalHoldBuyNumber 2 and
                    // totalHoldSaleNumber 0 gives one entry with LongShort true and PosVol 2.
                    for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                    {
                        HoldInfoInner info = GlobalValues.ChiCangDataCNList[i];
                        if (info.code == stock.code)
                        {
                            if (info.totalHoldBuyNumber > 0)
                            {
                                UserPosition position = new UserPosition();
                                position.LongShort = true;
                                position.PosAvgPrice = GlobalFunctions.PaseDouble(info.totalHoldBuyAdvPrice);
                                position.PosVol = info.totalHoldBuyNumber;
                                position.PosProfit = GlobalFunctions.PaseDouble(info.holdProfitMarketBuy.ToString());
                                listUP.Add(position);
                            }
                            if (info.totalHoldSaleNumber > 0)
                            {
                                UserPosition position = new UserPosition();
                                position.LongShort = false;
                                position.PosAvgPrice = GlobalFunctions.PaseDouble(info.totalHoldSaleAdvPrice);
                                position.PosVol = info.totalHoldSaleNumber;
                                position.PosProfit = GlobalFunctions.PaseDouble(info.holdProfitMarketSale.ToString());
                                listUP.Add(position);
                            }

                        }
                    }
                }
                //外盘
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // For a main contract that has a MainReferenceStockInfo, stockCode becomes the
                    // referenced contract's code. Only the non-currency loop below compares
                    // against stockCode; the currency loop compares against stock.code.
                    string stockCode = stock.code;
                    //如果是外盘主力合约
                    if (stock.IsMain && stock.MainReferenceStockInfo != null)
                        stockCode = stock.MainReferenceStockInfo.code;

                    // TradeType selects the list for outside futures. Currency-type instruments
                    // read ChiCangDataListIne, which holds the same HoldInfoInner rows as the
                    // inner futures list and is filtered the same way. All other instruments read
                    // ChiCangDataList.
                    if (stock.TradeType == GlobalConstants.TradeType_Currency)
                    {
                        for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                        {
                            HoldInfoInner info = GlobalValues.ChiCangDataListIne[i];
                            if (info.code == stock.code)
                            {
                                if (info.totalHoldBuyNumber > 0)
                                {
                                    UserPosition position = new UserPosition();
                                    position.LongShort = true;
                                    position.PosAvgPrice = GlobalFunctions.PaseDouble(info.totalHoldBuyAdvPrice);
                                    position.PosVol = info.totalHoldBuyNumber;
                                    position.PosProfit = GlobalFunctions.PaseDouble(info.holdProfitMarketBuy.ToString());
                                    listUP.Add(position);
                                }
                                if (info.totalHoldSaleNumber > 0)
                                {
                                    UserPosition position = new UserPosition();
                                    position.LongShort = false;
                                    position.PosAvgPrice = GlobalFunctions.PaseDouble(info.totalHoldSaleAdvPrice);
                                    position.PosVol = info.totalHoldSaleNumber;
                                    position.PosProfit = GlobalFunctions.PaseDouble(info.holdProfitMarketSale.ToString());
                                    listUP.Add(position);
                                }

                            }
                        }
                    }
                    else
                    {
                        // ChiCangInfo keeps counts and prices as strings, so each is run through
                        // PaseInt or PaseDouble before the zero test. Both sides of a row get the
                        // same openPrice and fuying values. The HoldInfoInner rows above differ:
                        // they have separate buy and sale prices and profits.
                        for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                        {
                            ChiCangInfo info = GlobalValues.ChiCangDataList[i];
                            if (info.code == stockCode)
                            {
                                if (GlobalFunctions.PaseInt(info.totalHoldBuyNumber) > 0)
                                {
                                    UserPosition position = new UserPosition();
                                    position.LongShort = true;
                                    position.PosAvgPrice = GlobalFunctions.PaseDouble(info.openPrice);
                                    position.PosVol = GlobalFunctions.PaseInt(info.totalHoldBuyNumber);
                                    position.PosProfit = GlobalFunctions.PaseDouble(info.fuying);
                                    listUP.Add(position);
                                }
                                if (GlobalFunctions.PaseInt(info.totalHoldSaleNumber) > 0)
                                {
                                    UserPosition position = new UserPosition();
                                    position.LongShort = false;
                                    position.PosAvgPrice = GlobalFunctions.PaseDouble(info.openPrice);
                                    position.PosVol = GlobalFunctions.PaseInt(info.totalHoldSaleNumber);
                                    position.PosProfit = GlobalFunctions.PaseDouble(info.fuying);
                                    listUP.Add(position);
                                }

                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Stock rows add one entry per matching row. Here and in the StockAM and KRX
                    // branches, any nonzero FHoldVol is kept, so a negative volume also passes.
                    // The CN and spot branches further down require FHoldVol above zero.
                    for (int i = 0; i < TradeDataManager.StockHKEX.ChiCangDataList.Count; i++)
                    {
                        HoldInfoDispStockHK info = TradeDataManager.StockHKEX.ChiCangDataList[i];

                        if (info.FCommodityNo == stock.code && GlobalFunctions.PaseInt(info.FHoldVol) != 0)
                        {
                            UserPosition position = new UserPosition();
                            // LongShort is null because these rows have one volume field rather
                            // than separate buy and sale totals.
                            position.LongShort = null;
                            position.PosAvgPrice = GlobalFunctions.PaseDouble(info.FHoldPrice);
                            position.PosVol = GlobalFunctions.PaseInt(info.FHoldVol);
                            // Profit comes from preFuYing in this branch and the next two; the CN
                            // and spot branches read fuying instead.
                            position.PosProfit = GlobalFunctions.PaseDouble(info.preFuYing);
                            listUP.Add(position);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // StockAM rows come from TradeDataManager.StockNASD and follow the same
                    // nonzero-volume rule as the HK branch.
                    for (int i = 0; i < TradeDataManager.StockNASD.ChiCangDataList.Count; i++)
                    {
                        HoldInfoDispStockHK info = TradeDataManager.StockNASD.ChiCangDataList[i];

                        if (info.FCommodityNo == stock.code && GlobalFunctions.PaseInt(info.FHoldVol) != 0)
                        {
                            UserPosition position = new UserPosition();
                            position.LongShort = null;
                            position.PosAvgPrice = GlobalFunctions.PaseDouble(info.FHoldPrice);
                            position.PosVol = GlobalFunctions.PaseInt(info.FHoldVol);
                            position.PosProfit = GlobalFunctions.PaseDouble(info.preFuYing);
                            listUP.Add(position);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX rows come from TradeDataManager.StockKRX under the same rule.
                    for (int i = 0; i < TradeDataManager.StockKRX.ChiCangDataList.Count; i++)
                    {
                        HoldInfoDispStockHK info = TradeDataManager.StockKRX.ChiCangDataList[i];

                        if (info.FCommodityNo == stock.code && GlobalFunctions.PaseInt(info.FHoldVol) != 0)
                        {
                            UserPosition position = new UserPosition();
                            position.LongShort = null;
                            position.PosAvgPrice = GlobalFunctions.PaseDouble(info.FHoldPrice);
                            position.PosVol = GlobalFunctions.PaseInt(info.FHoldVol);
                            position.PosProfit = GlobalFunctions.PaseDouble(info.preFuYing);
                            listUP.Add(position);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // CN stock rows come from a GlobalValues list rather than a TradeDataManager
                    // market object, and a zero or negative FHoldVol is skipped.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
                    {
                        HoldInfoDispStockHK info = GlobalValues.ChiCangDetailDataListStockCN[i];

                        if (info.FCommodityNo == stock.code && GlobalFunctions.PaseInt(info.FHoldVol) > 0)
                        {
                            UserPosition position = new UserPosition();
                            position.LongShort = null;
                            position.PosAvgPrice = GlobalFunctions.PaseDouble(info.FHoldPrice);
                            position.PosVol = GlobalFunctions.PaseInt(info.FHoldVol);
                            position.PosProfit = GlobalFunctions.PaseDouble(info.fuying.ToString());
                            listUP.Add(position);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    // Spot rows follow the CN rule: positive volume only, with profit from fuying.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListSpot.Count; i++)
                    {
                        HoldInfoDispStockHK info = GlobalValues.ChiCangDetailDataListSpot[i];

                        if (info.FCommodityNo == stock.code && GlobalFunctions.PaseInt(info.FHoldVol) > 0)
                        {
                            UserPosition position = new UserPosition();
                            position.LongShort = null;
                            position.PosAvgPrice = GlobalFunctions.PaseDouble(info.FHoldPrice);
                            position.PosVol = GlobalFunctions.PaseInt(info.FHoldVol);
                            position.PosProfit = GlobalFunctions.PaseDouble(info.fuying.ToString());
                            listUP.Add(position);
                        }
                    }
                }

                // Both paths return a new array, so from here on the result is never null.
                if (listUP.Count > 0)
                {
                    return listUP.ToArray();
                }
                return new UserPosition[] { };
            }
            catch (Exception ex)
            {
                // Any exception from list access or parsing is logged and replaced by an empty
                // array, so the caller gets no positions instead of an error.
                BaseLib.GlobalFunctions.logException(ex);
                return new UserPosition[] { };
            }
        }

        /// <summary>
        /// Refreshes the chart's order lines when a notice concerns this form's instrument. It acts
        /// only when stock is this.stockInfo or is that instrument's MainReferenceStockInfo. Any
        /// other stock is ignored, and errors are only logged, so the chart keeps its previous
        /// lines.
        /// </summary>
        public void DrawWeiTuoLine(BaseLib.StockInfo stock)
        {
            try
            {
                if (stock == this.stockInfo || (this.stockInfo != null && this.stockInfo.MainReferenceStockInfo == stock))
                {
                    UserGuaDanPosition[] hisdata = getGuaDanData(stock);
                    // If stock and this.stockInfo are both null, the test above passes and
                    // getGuaDanData returns null. An empty array is drawn in its place so the
                    // canvas never receives null.
                    if (hisdata == null)
                    {
                        hisdata = new UserGuaDanPosition[] { };
                    }
                    // SetGuaDanPosition and InvalidateVisual touch chart objects, so a call from
                    // another thread is marshalled with Invoke. Invoke blocks the caller until the
                    // UI thread has run the work.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            // The new array is handed over before LASTCAVAS is invalidated, so the
                            // repaint WPF schedules already sees the new entries.
                            kLineCanvas.SetGuaDanPosition(hisdata);                            
                            kLineCanvas.LASTCAVAS.InvalidateVisual();

                        }));
                    }
                    else
                    {
                        kLineCanvas.SetGuaDanPosition(hisdata);
                        kLineCanvas.LASTCAVAS.InvalidateVisual();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Builds order entries for one instrument from the order list matching its MarketType.
        /// Main-contract and currency handling follow the same pattern as getHoldData. Only rows
        /// whose status is "已排队" or "部分成交" become entries; every other status is skipped. Returns
        /// null for a null stock, otherwise a fresh array that may be empty, including after a
        /// logged exception.
        /// </summary>
        public UserGuaDanPosition[] getGuaDanData(StockInfo stock)
        {
            try
            {
                List<UserGuaDanPosition> listUP = new List<UserGuaDanPosition>();
                if (stock == null)
                {
                    return null;
                }

                //获取委托数据
                //内盘
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                    {
                        GuaDanInfo info = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (info.code == stock.code)
                        {
                            // A "已排队" row is drawn with its full tradeNumber as the volume.
                            // LongShort is true only when buySale is exactly "买"; any other value,
                            // null included, counts as the other side.
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                // TryParse results are not checked. An unparsable tradePrice or
                                // tradeNumber leaves 0, and the entry is still added.
                                // double.TryParse here uses the current culture's number format.
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            // A "部分成交" row uses restNumber instead of tradeNumber, so only the
                            // unfilled remainder is drawn. For example, tradePrice "3500.5" with
                            // restNumber "3" gives PosPrice 3500.5 and PosVol 3. One row cannot
                            // meet both status tests, so each row adds at most one entry.
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }
                //外盘
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    //如果是外盘主力合约 则对应方程式做     
                    string stockCode = stock.code;
                    // As in getHoldData, a main contract with a reference switches stockCode to
                    // the referenced code, and only the non-currency loop uses stockCode.
                    if (stock.IsMain && stock.MainReferenceStockInfo != null)
                        stockCode = stock.MainReferenceStockInfo.code;

                    if (stock.TradeType == GlobalConstants.TradeType_Currency)
                    {
                        // Currency-type instruments read GuaDanDataListIne and match on stock.code
                        // itself.
                        for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                        {
                            GuaDanInfo info = GlobalValues.GuaDanDataListIne[i];
                            if (info.code == stock.code)
                            {
                                if (info.status == "已排队")
                                {
                                    UserGuaDanPosition position = new UserGuaDanPosition();
                                    position.LongShort = info.buySale == "买" ? true : false;
                                    double dPrice;
                                    double.TryParse(info.tradePrice, out dPrice);
                                    position.PosPrice = dPrice;
                                    int iVol;
                                    int.TryParse(info.tradeNumber, out iVol);
                                    position.PosVol = iVol;
                                    listUP.Add(position);
                                }
                                if (info.status == "部分成交")
                                {
                                    UserGuaDanPosition position = new UserGuaDanPosition();
                                    position.LongShort = info.buySale == "买" ? true : false;
                                    double dPrice;
                                    double.TryParse(info.tradePrice, out dPrice);
                                    position.PosPrice = dPrice;
                                    int iVol;
                                    int.TryParse(info.restNumber, out iVol);
                                    position.PosVol = iVol;
                                    listUP.Add(position);
                                }
                            }
                        }
                    }
                    else
                    {
                        // All other outside futures read GuaDanDataList and match on stockCode.
                        for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                        {
                            GuaDanInfo info = GlobalValues.GuaDanDataList[i];
                            if (info.code == stockCode)
                            {
                                if (info.status == "已排队")
                                {
                                    UserGuaDanPosition position = new UserGuaDanPosition();
                                    position.LongShort = info.buySale == "买" ? true : false;
                                    double dPrice;
                                    double.TryParse(info.tradePrice, out dPrice);
                                    position.PosPrice = dPrice;
                                    int iVol;
                                    int.TryParse(info.tradeNumber, out iVol);
                                    position.PosVol = iVol;
                                    listUP.Add(position);
                                }
                                if (info.status == "部分成交")
                                {
                                    UserGuaDanPosition position = new UserGuaDanPosition();
                                    position.LongShort = info.buySale == "买" ? true : false;
                                    double dPrice;
                                    double.TryParse(info.tradePrice, out dPrice);
                                    position.PosPrice = dPrice;
                                    int iVol;
                                    int.TryParse(info.restNumber, out iVol);
                                    position.PosVol = iVol;
                                    listUP.Add(position);
                                }
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // The StockHK, StockAM and KRX branches read the GuaDanDataList of their
                    // TradeDataManager market object and apply the same two status rules.
                    for (int i = 0; i < TradeDataManager.StockHKEX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo info = TradeDataManager.StockHKEX.GuaDanDataList[i];
                        if (info.code == stock.code)
                        {
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = 0; i < TradeDataManager.StockNASD.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo info = TradeDataManager.StockNASD.GuaDanDataList[i];
                        if (info.code == stock.code)
                        {
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    for (int i = 0; i < TradeDataManager.StockKRX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo info = TradeDataManager.StockKRX.GuaDanDataList[i];
                        if (info.code == stock.code)
                        {
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // CN stock and spot orders come from GlobalValues lists and are matched on
                    // stock.code.
                    for (int i = 0; i < GlobalValues.GuaDanDataListStockCN.Count; i++)
                    {
                        GuaDanInfo info = GlobalValues.GuaDanDataListStockCN[i];
                        if (info.code == stock.code )
                        {
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListSpot.Count; i++)
                    {
                        GuaDanInfo info = GlobalValues.GuaDanDataListSpot[i];
                        if (info.code == stock.code)
                        {
                            if (info.status == "已排队")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.tradeNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                            if (info.status == "部分成交")
                            {
                                UserGuaDanPosition position = new UserGuaDanPosition();
                                position.LongShort = info.buySale == "买" ? true : false;
                                double dPrice;
                                double.TryParse(info.tradePrice, out dPrice);
                                position.PosPrice = dPrice;
                                int iVol;
                                int.TryParse(info.restNumber, out iVol);
                                position.PosVol = iVol;
                                listUP.Add(position);
                            }
                        }
                    }
                }

                // As in getHoldData, a new array is returned from here, empty or not.
                if (listUP.Count > 0)
                {
                    return listUP.ToArray();
                }
                return new UserGuaDanPosition[] { };
            }
            catch (Exception ex)
            {
                // The error is logged and an empty array is returned, so DrawWeiTuoLine hands the
                // canvas no order entries.
                GlobalFunctions.logException(ex);
                return new UserGuaDanPosition[] { };
            }
        }

        /// <summary>
        /// 是否可以选择方向以及取消右键菜单,这个属性的主要作用:当点击止盈止损设置后,出现一条线,
        /// 可以弹出添加订单的菜单.按Esc键后,又清除了此线,然后会释放鼠标右键,出现菜单.这个属性就是解决这个问题的
        /// 默认是未选中的,即可以选择方向.当鼠标右键按下之后是选中的.即不可选择方向.
        /// </summary>
        public bool SelDirectionAndCnacelRightButton
        {
            get { return m_selDirectionAndCnacelRightButton; }
            set { m_selDirectionAndCnacelRightButton = value; }
        }

        /// <summary>
        /// 鼠标右键按下处理函数
        /// </summary>
        void KLineCanvas_OnMouseRightButtonDownEvent()
        {
            // Set before redrawPic so the repaint already sees the right button as pressed. In
            // this file, only the property setter can put the flag back.
            m_selDirectionAndCnacelRightButton = true;

            redrawPic();
        }

        /// <summary>
        /// 智能单状态有更改时触发该重画函数
        /// </summary>
        /// <param name="obj"></param>
        void OrderHelper_OnOrderUpdated_Internal(OrderHelper.SmartOrder obj)
        {
            // OrderHelper reports changes for every instrument. A null object, or one whose
            // Instrument matches neither the current code nor the main reference's code, is
            // ignored. this.stockInfo is dereferenced without a check, so it must be set before
            // updates arrive.
            if (obj == null)
            {
                return;
            }
            else
            {
                if (obj.Instrument == stockInfo.code || (this.stockInfo.MainReferenceStockInfo != null && obj.Instrument == this.stockInfo.MainReferenceStockInfo.code))

                {
                    // Every handled ActionType ends by calling DeleteAllOrderDraw,
                    // DrawTiaojianTuoLine and redrawPic, in that order. ActionType 1, the value
                    // the left-button handler below sends, needs no list change first. Values
                    // other than 1, 2 and 4 do nothing.
                    if (obj.ActionType == 1)
                    {
                        DeleteAllOrderDraw();
                        DrawTiaojianTuoLine();
                        redrawPic();
                    }
                    else if (obj.ActionType == 2)
                    {
                        // With no lines in GuadanList there is nothing to edit, and the method
                        // returns before the redraw steps.
                        if (kLineCanvas.GuadanList == null || kLineCanvas.GuadanList.Count < 1)
                        {
                            return;
                        }
                        // The loop has no break, so every line whose OrderRef equals the order ID
                        // receives the new price, volume, price type and float. Reassigning
                        // OrderRef leaves it unchanged. Convert.ToDecimal parses TriggerPriceStr
                        // with the current culture.
                        foreach (OrderDrawLine orderDraw in kLineCanvas.GuadanList)
                        {
                            if (orderDraw.OrderRef == obj.ID)
                            {
                                orderDraw.OrderRef = obj.ID;
                                orderDraw.Price = Convert.ToDecimal(obj.TriggerPriceStr);
                                orderDraw.Vol = obj.OrderVolume;
                                orderDraw.PriceType = obj.OrderPriceType;
                                orderDraw.PriceFloat = obj.OrderPriceFloat;
                            }
                        }
                        DeleteAllOrderDraw();
                        DrawTiaojianTuoLine();
                        redrawPic();
                    }
                    else if (obj.ActionType == 4)
                    {
                        // ActionType 4 is the value the delete handler sends. The first line whose
                        // OrderRef equals the ID is taken out of GuadanList. If none matches,
                        // orderDraw stays null and Remove finds nothing to take out.
                        bool flag = true;
                        OrderDrawLine orderDraw = null;
                        if (kLineCanvas.GuadanList != null && kLineCanvas.GuadanList.Count >= 1)
                        {
                            foreach (OrderDrawLine orderdraw in kLineCanvas.GuadanList)
                            {
                                if (orderdraw.OrderRef == obj.ID)
                                {
                                    flag = true;
                                    orderDraw = orderdraw;
                                    break;
                                }
                            }
                            if (flag)
                            {
                                kLineCanvas.GuadanList.Remove(orderDraw);
                            }
                        }
                        // These redraw steps run even when GuadanList is null or empty.
                        DeleteAllOrderDraw();
                        DrawTiaojianTuoLine();
                        redrawPic();
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs when the canvas reports that no order line was hit. Both selection fields are
        /// cleared together, matching FindOrderDrawEvent, which sets them as a pair.
        /// </summary>
        void KLineCanvas_FindOrderDrawOutEvent()
        {
            this.NowSelectOrderDrawLine = null;
            this.IsFindOrder = false;
        }

        /// <summary>
        /// 是否选中改单,如果为whether可对选中改单进行压单,追单等操作
        /// </summary>
        public bool IsFindOrder
        {
            get { return this.m_isFindOrder; }
            set
            {
                this.m_isFindOrder = value;
            }
        }
        public WpfPicture.CommonFunction.OrderDrawLine NowSelectOrderDrawLine
        {
            get { return this.m_OrderDrawLine; }
            set
            {
                this.m_OrderDrawLine = value;
            }
        }

        public List<BaseLib.OrderHelper.SmartOrder> GetSmartOrders()
        {
            // Only this.stockInfo.code is passed, not the main reference's code that the update
            // handler also accepts.
            return BaseLib.OrderHelper.GetOrders(stockInfo.code);
        }

        /// <summary>
        /// 当查找点击的地方是订单时触发该函数
        /// </summary>
        /// <param name="orderPrice">订单的价格</param>
        /// <param name="lowprice">当前订单线的最低价</param>
        /// <param name="highPrice">当前订单线的最高价</param>
        void KLineCanvas_FindOrderDrawEvent(WpfPicture.CommonFunction.OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice)
        {
            // Only the selected line is stored; the three price arguments are not used.
            this.NowSelectOrderDrawLine = orderSelect;
            this.IsFindOrder = true;
        }

        /// <summary>
        /// 删除完成后触发该事件
        /// </summary>
        void KLineCanvas_FindOrderDrawDeleteEvent(WpfPicture.CommonFunction.OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice)
        { //点击删除执行该步
            try
            {
                //本地委托
                BaseLib.OrderHelper.SmartOrder so = new BaseLib.OrderHelper.SmartOrder();
                // The request copies the clicked line's fields and sets ActionType 4 with ID taken
                // from OrderRef. That ID is what lets OrderHelper_OnOrderUpdated_Internal later
                // find and remove the same line from GuadanList.
                so.Instrument = this.stockInfo.code;
                so.GoOnOption = orderSelect.GoOnOption;
                so.OrderVolume = orderSelect.Vol;
                so.OrderPriceType = orderSelect.PriceType;
                so.TriggerPriceStr = orderSelect.Price.ToString();
                so.ActionType = 4;
                so.OrderFunction = orderSelect.Direction;
                so.ID = orderSelect.OrderRef;
                so.OrderPriceFloat = orderSelect.PriceFloat;
                // The prompt is in Chinese for zh-CN and zh-TW and in English otherwise. Cancel
                // ends the method without sending anything; WinForms also returns Cancel when an
                // OKCancel box is closed without a choice.
                if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (MessageBox.Show("您确定要删除吗?", "确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        BaseLib.OrderHelper.SetOrder_Internal(so);
                    }
                }
                else
                {
                    if (MessageBox.Show("Are you sure to delete this order?", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        BaseLib.OrderHelper.SetOrder_Internal(so);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a plain Exception that holds only the message.
                // Callers see neither the original exception type nor its stack trace.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// 压单,追单时触发该事件
        /// </summary>

        void KLineCanvas_OnMouseLeftButtonDownEvent(OrderDrawLine o)
        {
            // Builds a new order request from the line the canvas supplies, using ActionType 1.
            // Unlike the delete request, no ID is set here.
            BaseLib.OrderHelper.SmartOrder so = new BaseLib.OrderHelper.SmartOrder();
            so.Instrument = this.stockInfo.code;
            so.GoOnOption = o.GoOnOption;
            so.OrderVolume = o.Vol;
            so.OrderPriceType = o.PriceType;
            so.TriggerPriceStr = o.Price.ToString();
            so.ActionType = 1;
            so.OrderFunction = o.Direction;
            // The float value is copied only for price type 2; for any other type, OrderPriceFloat
            // keeps the SmartOrder default.
            if (so.OrderPriceType == 2)
            {
                so.OrderPriceFloat = o.PriceFloat;
            }
            // Price type 1 is sent only if checkIsSupportOrderType accepts this exchange and
            // commodity with the fixed arguments "2" and "1". Otherwise a message in the current
            // language is shown and nothing is sent. Every other price type is sent without this
            // check.
            if (so.OrderPriceType == 1)
            {
                if (!GlobalFunctions.checkIsSupportOrderType(this.stockInfo.jiaoyisuo, this.stockInfo.commodityNo, "2", "1"))
                {
                    if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                    {
                        MessageBox.Show("当前合约不支持的下单类型!", "确认", MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("This instrument does not support this order type!", "Confirm", MessageBoxButtons.OK);
                        return;
                    }
                }
                else
                {
                    BaseLib.OrderHelper.SetOrder_Internal(so);
                }
            }
            else
                BaseLib.OrderHelper.SetOrder_Internal(so);
        }

        /// <summary>
        /// 点击下期贵金属合约时处理函数
        /// </summary>
        /// <param name="str"></param>
        void KLineCanvas_OneMoreEvent(string str)
        {
        }

        /// <summary>
        /// Does nothing, as do the key-up handler below and OneMoreEvent above, so these canvas
        /// events have no effect on the form.
        /// </summary>
        void KLineCanvas_KeyDownEvent()
        {
        }

        void KLineCanvas_KeyUpEvent()
        {
        }

        #region FormInterface Members

        /// <summary>
        /// Reapplies the form's language. From another thread, ChangeLanguageDelegate is queued
        /// with BeginInvoke and the method returns without waiting. On the UI thread,
        /// changeFormLanguage runs at once. BeginInvoke throws if the window handle does not exist
        /// yet, and like any other error here that is only logged.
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

        #endregion
    }
}
