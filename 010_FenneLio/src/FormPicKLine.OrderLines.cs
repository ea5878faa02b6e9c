/*
 * Feeds the K-line chart with the account's open positions and resting orders for the instrument
 * on display. It also turns order actions on the chart canvas into OrderHelper requests.
 * getHoldData and getGuaDanData choose a position or order list by the instrument's market type,
 * keep the rows whose code matches, and convert each row into UserPosition or UserGuaDanPosition
 * entries; DrawWeiTuoLine hands the order entries to kLineCanvas on the UI thread. Canvas events
 * either record the order line that was hit, in m_OrderDrawLine and m_isFindOrder, or build a
 * SmartOrder and submit it through OrderHelper.SetOrder_Internal.
 * OrderHelper_OnOrderUpdated_Internal applies incoming order updates to kLineCanvas.GuadanList and
 * rebuilds the drawn order lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WpfPicture;
using BaseLib;
using WpfPicture.KLine;
using Chart;
using WpfPicture.CommonFunction;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm
    {
        /// <summary>
        /// 获取持仓数据
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static UserPosition[] getHoldData(StockInfo stock)
        {
            // Any exception inside the lookup is logged and turned into an empty array. The only
            // way to get null is a null stock, which returns early from inside the try.
            try
            {
                List<UserPosition> posList = new List<UserPosition>();
                // A null instrument returns null, unlike every no-match path below, which returns
                // an empty array.
                if (stock == null)
                    return null;
                // The market type picks which global position list is read. The branches differ in
                // the list, the field matched against the code, and how direction is stored. A
                // market type that matches no branch falls through with an empty list.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {                  
                    // A domestic futures row holds long and short totals side by side, so one row
                    // can give up to two entries: a long entry (LongShort true) and a short entry
                    // (LongShort false).
                    for (int j = 0; j < GlobalValues.ChiCangDataCNList.Count; j++)//遍历持仓列表
                    {
                        var model = GlobalValues.ChiCangDataCNList[j];
                        // Matching is an exact string comparison of the row code with the
                        // instrument code; rows for other contracts are skipped.
                        if (model.code == stock.code)//合约相等
                        {
                            // The totals are compared as numbers here, so a side with zero or
                            // negative volume produces no entry.
                            if (model.totalHoldBuyNumber > 0)//如果买单数量大于0
                            {
                                UserPosition myUserPosition_buy = new UserPosition();
                                myUserPosition_buy.LongShort = true;
                                // The average price arrives as text and is parsed with
                                // GlobalFunctions.PaseDouble. The profit field is turned into text
                                // first so that the same parser handles it.
                                myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.totalHoldBuyAdvPrice);
                                myUserPosition_buy.PosVol = model.totalHoldBuyNumber;
                                myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.holdProfitMarketBuy.ToString());
                                posList.Add(myUserPosition_buy);
                            }
                            // The short side repeats the conversion using the sale totals and the
                            // sale-side profit.
                            if (model.totalHoldSaleNumber > 0)//如果卖单数量大于0
                            {
                                UserPosition myUserPosition_sell = new UserPosition();
                                myUserPosition_sell.LongShort = false;
                                myUserPosition_sell.PosAvgPrice = GlobalFunctions.PaseDouble(model.totalHoldSaleAdvPrice);
                                myUserPosition_sell.PosVol = model.totalHoldSaleNumber;
                                myUserPosition_sell.PosProfit = GlobalFunctions.PaseDouble(model.holdProfitMarketSale.ToString());
                                posList.Add(myUserPosition_sell);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // stockCode becomes the referenced contract's code when the instrument is a
                    // main-continuous one with a known reference; otherwise it stays the
                    // instrument's own code.
                    string stockCode = stock.code;
                    if (stock.IsMain && stock.MainReferenceStockInfo != null)
                        stockCode = stock.MainReferenceStockInfo.code;
                    // FuturesCNOut instruments read the Ine list and compare against stock.code.
                    // Every other outer futures instrument reads ChiCangDataList and compares
                    // against stockCode.
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        for (int j = 0; j < GlobalValues.ChiCangDataListIne.Count; j++)//遍历持仓列表
                        {
                            var model = GlobalValues.ChiCangDataListIne[j];
                            if (model.code == stock.code)//合约相等
                            {
                                if (model.totalHoldBuyNumber > 0)//如果买单数量大于0
                                {
                                    UserPosition myUserPosition_buy = new UserPosition();
                                    myUserPosition_buy.LongShort = true;
                                    myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.totalHoldBuyAdvPrice);
                                    myUserPosition_buy.PosVol = model.totalHoldBuyNumber;
                                    myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.holdProfitMarketBuy.ToString());
                                    posList.Add(myUserPosition_buy);
                                }
                                if (model.totalHoldSaleNumber > 0)//如果卖单数量大于0
                                {
                                    UserPosition myUserPosition_sell = new UserPosition();
                                    myUserPosition_sell.LongShort = false;
                                    myUserPosition_sell.PosAvgPrice = GlobalFunctions.PaseDouble(model.totalHoldSaleAdvPrice);
                                    myUserPosition_sell.PosVol = model.totalHoldSaleNumber;
                                    myUserPosition_sell.PosProfit = GlobalFunctions.PaseDouble(model.holdProfitMarketSale.ToString());
                                    posList.Add(myUserPosition_sell);
                                }
                            }
                        }
                    }
                    else
                    {
                        // In this list the volume counts are text, so they go through PaseInt
                        // before the greater-than-zero test and again when stored as PosVol.
                        for (int j = 0; j < GlobalValues.ChiCangDataList.Count; j++)//遍历持仓列表
                        {
                            var model = GlobalValues.ChiCangDataList[j];
                            // Because this comparison uses stockCode, a main-continuous chart
                            // shows the positions held in its referenced contract.
                            if (model.code == stockCode)//合约相等
                            {
                                if (GlobalFunctions.PaseInt(model.totalHoldBuyNumber) > 0)//如果买单数量大于0
                                {
                                    UserPosition myUserPosition_buy = new UserPosition();
                                    myUserPosition_buy.LongShort = true;
                                    // Both sides of a row take openPrice as the average price and
                                    // the row's single fuying value as profit. Example: a row with
                                    // 2 long and 1 short gives two entries, volumes 2 and 1, with
                                    // the same price and profit.
                                    myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.openPrice);
                                    myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.totalHoldBuyNumber);
                                    myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.fuying);
                                    posList.Add(myUserPosition_buy);
                                }
                                if (GlobalFunctions.PaseInt(model.totalHoldSaleNumber) > 0)//如果卖单数量大于0
                                {
                                    UserPosition myUserPosition_sell = new UserPosition();
                                    myUserPosition_sell.LongShort = false;
                                    myUserPosition_sell.PosAvgPrice = GlobalFunctions.PaseDouble(model.openPrice);
                                    myUserPosition_sell.PosVol = GlobalFunctions.PaseInt(model.totalHoldSaleNumber);
                                    myUserPosition_sell.PosProfit = GlobalFunctions.PaseDouble(model.fuying);
                                    posList.Add(myUserPosition_sell);
                                }
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // StockHK rows carry a single FHoldVol with no direction. Each matching row
                    // with non-zero volume becomes one entry whose LongShort is null, which marks
                    // it as directionless.
                    for (int j = 0; j < TradeDataManager.StockHKEX.ChiCangDataList.Count; j++)//遍历持仓列表
                    {
                        var model = TradeDataManager.StockHKEX.ChiCangDataList[j];
                        // This test is != 0, so a row whose parsed volume is negative is still
                        // included. The StockCN and Spot branches instead require a volume above
                        // zero.
                        if ((model.FCommodityNo == stock.code) && GlobalFunctions.PaseInt(model.FHoldVol) != 0)//合约相等,合约持仓量不为0
                        {
                            UserPosition myUserPosition_buy = new UserPosition();
                            myUserPosition_buy.LongShort = null;
                            myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.FHoldPrice);
                            myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.FHoldVol);
                            myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.preFuYing);
                            posList.Add(myUserPosition_buy);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // StockAM repeats the StockHK logic against the TradeDataManager.StockNASD
                    // list, with the same non-zero volume rule and null direction.
                    for (int j = 0; j < TradeDataManager.StockNASD.ChiCangDataList.Count; j++)//遍历持仓列表
                    {
                        var model = TradeDataManager.StockNASD.ChiCangDataList[j];
                        if ((model.FCommodityNo == stock.code) && GlobalFunctions.PaseInt(model.FHoldVol) != 0)//合约相等,合约持仓量不为0
                        {
                            UserPosition myUserPosition_buy = new UserPosition();
                            myUserPosition_buy.LongShort = null;
                            myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.FHoldPrice);
                            myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.FHoldVol);
                            myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.preFuYing);
                            posList.Add(myUserPosition_buy);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX follows the same pattern, reading TradeDataManager.StockKRX.
                    for (int j = 0; j < TradeDataManager.StockKRX.ChiCangDataList.Count; j++)//遍历持仓列表
                    {
                        var model = TradeDataManager.StockKRX.ChiCangDataList[j];
                        if ((model.FCommodityNo == stock.code) && GlobalFunctions.PaseInt(model.FHoldVol) != 0)//合约相等,合约持仓量不为0
                        {
                            UserPosition myUserPosition_buy = new UserPosition();
                            myUserPosition_buy.LongShort = null;
                            myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.FHoldPrice);
                            myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.FHoldVol);
                            myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.preFuYing);
                            posList.Add(myUserPosition_buy);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // StockCN reads the detail list and accepts only positive volume. Its profit
                    // comes from fuying, turned into text and then parsed.
                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListStockCN.Count; j++)//遍历持仓列表
                    {
                        var model = GlobalValues.ChiCangDetailDataListStockCN[j];
                        if ((model.FCommodityNo == stock.code) && GlobalFunctions.PaseInt(model.FHoldVol) > 0)//合约相等,合约持仓量大于0
                        {
                            UserPosition myUserPosition_buy = new UserPosition();
                            myUserPosition_buy.LongShort = null;
                            myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.FHoldPrice);
                            myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.FHoldVol);
                            myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.fuying.ToString());
                            posList.Add(myUserPosition_buy);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    // Spot uses the same rules as StockCN, applied to its own GlobalValues detail
                    // list.
                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListSpot.Count; j++)//遍历持仓列表
                    {
                        var model = GlobalValues.ChiCangDetailDataListSpot[j];
                        if ((model.FCommodityNo == stock.code) && GlobalFunctions.PaseInt(model.FHoldVol) > 0)//合约相等,合约持仓量大于0
                        {
                            UserPosition myUserPosition_buy = new UserPosition();
                            myUserPosition_buy.LongShort = null;
                            myUserPosition_buy.PosAvgPrice = GlobalFunctions.PaseDouble(model.FHoldPrice);
                            myUserPosition_buy.PosVol = GlobalFunctions.PaseInt(model.FHoldVol);
                            myUserPosition_buy.PosProfit = GlobalFunctions.PaseDouble(model.fuying.ToString());
                            posList.Add(myUserPosition_buy);
                        }
                    }
                }
                // Example: one matching domestic futures row with 3 long and 0 short lots gives a
                // one-element array. No matches give a zero-length array, never null.
                if (posList.Count > 0)
                    return posList.ToArray();
                return new UserPosition[] { };
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the chart gets no positions instead of an
                // exception.
                GlobalFunctions.logException(ex);
                return new UserPosition[] { };
            }
        }
        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="stock"></param>
        public void DrawWeiTuoLine(StockInfo stock)
        {
            try
            {
                // Drawing happens only when the given instrument is the one this form shows, or is
                // the contract that the shown main-continuous instrument refers to; all other
                // calls do nothing. The test uses == on StockInfo objects, not on their codes.
                if((stock == stockInfo)||((stockInfo!=null)&&(stockInfo.MainReferenceStockInfo == stock)))
                {
                    // getGuaDanData returns null only for a null stock. That case is replaced with
                    // an empty array, so SetGuaDanPosition always receives an array.
                    UserGuaDanPosition[] guaDanData = getGuaDanData(stock);
                    if (guaDanData == null)
                    {
                        guaDanData = new UserGuaDanPosition[] { };
                    }
                    // The canvas belongs to the UI thread. From any other thread the two steps run
                    // through Invoke, which waits until they finish, and the return keeps them
                    // from running a second time on the calling thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.kLineCanvas.SetGuaDanPosition(guaDanData);
                            // Invalidating LASTCAVAS asks WPF to render that layer again so that
                            // the new order positions show.
                            this.kLineCanvas.LASTCAVAS.InvalidateVisual();
                        }));
                        return;
                    }
                    this.kLineCanvas.SetGuaDanPosition(guaDanData);
                    this.kLineCanvas.LASTCAVAS.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown to the caller.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取挂单数据
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public UserGuaDanPosition[] getGuaDanData(StockInfo stock)
        {
            // An exception gives an empty array and a null stock gives null, the same convention
            // as getHoldData.
            try
            {
                List<UserGuaDanPosition> posList = new List<UserGuaDanPosition>();
                if (stock == null)
                    return null;

                // Every market's order rows have the same fields (code, status, buySale,
                // tradePrice, tradeNumber, restNumber). The branches therefore differ only in
                // which list they read and which code they compare against.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int j = 0; j < GlobalValues.GuaDanDataListFuturesCN.Count; j++)//遍历挂单数据表
                    {
                        var model = GlobalValues.GuaDanDataListFuturesCN[j];
                        if (model.code == stock.code)//合约相等
                        {
                            // Only two statuses produce entries. Queued (已排队) uses the full order
                            // quantity tradeNumber; partially filled (部分成交) uses the remaining
                            // quantity restNumber. A row with any other status string is skipped.
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                // Direction is true only for the exact text 买 (buy). Any other
                                // value, null included, is stored as false, a sell.
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                // If the price text fails to parse, priceValue stays 0 and the
                                // entry is still added with price 0.
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                // Example: tradeNumber "5" gives PosVol 5; "abc" gives 0, but the
                                // entry is still kept.
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                // Example: for a 10-lot order with 4 filled, restNumber would be
                                // "6", and the order is drawn with volume 6 rather than 10.
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // For a main-continuous instrument, orders are stored under the code of the
                    // contract it refers to, so both lists are matched on that code.
                    string stockCode = stock.code;
                    if (stock.IsMain && stock.MainReferenceStockInfo != null)
                        stockCode = stock.MainReferenceStockInfo.code;
                    // FuturesCNOut instruments read the Ine order list; every other outer futures
                    // instrument reads GuaDanDataList.
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        for (int j = 0; j < GlobalValues.GuaDanDataListIne.Count; j++)//遍历挂单数据表
                        {
                            var model = GlobalValues.GuaDanDataListIne[j];
                            if (model.code == stockCode)//合约相等
                            {
                                if (model.status == "已排队")//已排队
                                {
                                    UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                    myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                    double priceValue = 0;
                                    double.TryParse(model.tradePrice, out priceValue);//委托价格
                                    myUserPosition.PosPrice = priceValue;
                                    int volumeValue = 0;
                                    int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                    myUserPosition.PosVol = volumeValue;
                                    posList.Add(myUserPosition);
                                }
                                if (model.status == "部分成交")//部分成交
                                {
                                    UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                    myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                    double priceValue = 0;
                                    double.TryParse(model.tradePrice, out priceValue);//委托价格
                                    myUserPosition.PosPrice = priceValue;
                                    int volumeValue = 0;
                                    int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                    myUserPosition.PosVol = volumeValue;
                                    posList.Add(myUserPosition);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < GlobalValues.GuaDanDataList.Count; j++)//遍历挂单数据表
                        {
                            var model = GlobalValues.GuaDanDataList[j];
                            if (model.code == stockCode)//合约相等
                            {
                                if (model.status == "已排队")//已排队
                                {
                                    UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                    myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                    double priceValue = 0;
                                    double.TryParse(model.tradePrice, out priceValue);//委托价格
                                    myUserPosition.PosPrice = priceValue;
                                    int volumeValue = 0;
                                    int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                    myUserPosition.PosVol = volumeValue;
                                    posList.Add(myUserPosition);
                                }
                                if (model.status == "部分成交")//部分成交
                                {
                                    UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                    myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                    double priceValue = 0;
                                    double.TryParse(model.tradePrice, out priceValue);//委托价格
                                    myUserPosition.PosPrice = priceValue;
                                    int volumeValue = 0;
                                    int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                    myUserPosition.PosVol = volumeValue;
                                    posList.Add(myUserPosition);
                                }
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // StockHK, StockAM and KRX orders come from the TradeDataManager stores. They
                    // are compared against stock.code directly, with no main-reference
                    // substitution.
                    for (int j = 0; j < TradeDataManager.StockHKEX.GuaDanDataList.Count; j++)//遍历挂单数据表
                    {
                        var model = TradeDataManager.StockHKEX.GuaDanDataList[j];
                        if (model.code == stock.code)//合约相等
                        {
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // StockAM uses the same status and parsing rules, reading
                    // TradeDataManager.StockNASD.
                    for (int j = 0; j < TradeDataManager.StockNASD.GuaDanDataList.Count; j++)//遍历挂单数据表
                    {
                        var model = TradeDataManager.StockNASD.GuaDanDataList[j];
                        if (model.code == stock.code)//合约相等
                        {
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX reads TradeDataManager.StockKRX with the same rules.
                    for (int j = 0; j < TradeDataManager.StockKRX.GuaDanDataList.Count; j++)//遍历挂单数据表
                    {
                        var model = TradeDataManager.StockKRX.GuaDanDataList[j];
                        if (model.code == stock.code)//合约相等
                        {
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // StockCN and Spot read GlobalValues lists. Status filtering, direction and
                    // parsing follow the same rules as the futures branches.
                    for (int j = 0; j < GlobalValues.GuaDanDataListStockCN.Count; j++)//遍历挂单数据表
                    {
                        var model = GlobalValues.GuaDanDataListStockCN[j];
                        if (model.code == stock.code)//合约相等
                        {
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    for (int j = 0; j < GlobalValues.GuaDanDataListSpot.Count; j++)//遍历挂单数据表
                    {
                        var model = GlobalValues.GuaDanDataListSpot[j];
                        if (model.code == stock.code)//合约相等
                        {
                            if (model.status == "已排队")//已排队
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.tradeNumber, out volumeValue);//委托数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                            if (model.status == "部分成交")//部分成交
                            {
                                UserGuaDanPosition myUserPosition = new UserGuaDanPosition();
                                myUserPosition.LongShort = (model.buySale == "买" ? true : false);
                                double priceValue = 0;
                                double.TryParse(model.tradePrice, out priceValue);//委托价格
                                myUserPosition.PosPrice = priceValue;
                                int volumeValue = 0;
                                int.TryParse(model.restNumber, out volumeValue);//剩余数量
                                myUserPosition.PosVol = volumeValue;
                                posList.Add(myUserPosition);
                            }
                        }
                    }
                }
                // When no branch matches, or the market type is not handled, the result is a
                // zero-length array.
                if (posList.Count > 0)
                    return posList.ToArray();
                return new UserGuaDanPosition[] { };
            }
            catch (Exception ex)
            {
                // The error is logged, and DrawWeiTuoLine then receives an empty array.
                GlobalFunctions.logException(ex);
                return new UserGuaDanPosition[] { };
            }
        }

        /// <summary>
        /// Exposes the flag that a right-click on the canvas sets to true before the chart is
        /// redrawn.
        /// </summary>
        public bool SelDirectionAndCnacelRightButton
        {
            get
            {
                return m_selDirectionAndCnacelRightButton;
            }
            set
            {
                m_selDirectionAndCnacelRightButton = value;
            }
        }

        /// <summary>
        /// The flag is set before redrawPic is called, so it is already true when the redraw runs.
        /// </summary>
        private void KLineCanvas_OnMouseRightButtonDownEvent()
        {
            SelDirectionAndCnacelRightButton = true;
            redrawPic();
        }

        /// <summary>
        /// Handles OrderHelper update notifications. Null orders and orders for other instruments
        /// are ignored; the rest are applied according to their ActionType, and the drawn
        /// conditional-order lines are rebuilt.
        /// </summary>
        private void OrderHelper_OnOrderUpdated_Internal(OrderHelper.SmartOrder order)
        {
            if (order == null)
            {
                return;
            }
            // An order belongs to this chart if its Instrument equals the shown code or, for a
            // main-continuous instrument with a reference, the referenced code. Example: the
            // chart's main contract refers to X; an order on X passes, while an order on Y returns
            // here.
            if (order.Instrument != this.stockInfo.code && (this.stockInfo.MainReferenceStockInfo==null|| order.Instrument != this.stockInfo.MainReferenceStockInfo.code))
            {
                return;
            }
            // ActionType 1 is the value KLineCanvas_OnMouseLeftButtonDownEvent sends for a new
            // order. GuadanList is not edited here; the drawn lines are cleared, rebuilt with
            // DrawTiaojianTuoLine and repainted.
            if (order.ActionType == 1)
            {
                DeleteAllOrderDraw();
                DrawTiaojianTuoLine();
                redrawPic();
            }
            if (order.ActionType == 2)
            {
                // For type 2, the line in GuadanList with the same ID takes the order's new
                // trigger price, volume, price type and float. Nothing is redrawn when GuadanList
                // is null or empty.
                if (kLineCanvas.GuadanList != null && kLineCanvas.GuadanList.Count >= 1)
                {
                    foreach (OrderDrawLine o in kLineCanvas.GuadanList)
                    {
                        if (o.OrderRef == order.ID)
                        {
                            // The fields are changed in place on the existing OrderDrawLine
                            // objects, so the list keeps its count and order.
                            o.OrderRef = order.ID;
                            // Convert.ToDecimal turns a null string into 0 and throws
                            // FormatException on non-numeric text. Nothing in this handler catches
                            // that exception.
                            o.Price = Convert.ToDecimal(order.TriggerPriceStr);
                            o.Vol = order.OrderVolume;
                            o.PriceType = order.OrderPriceType;
                            o.PriceFloat = order.OrderPriceFloat;
                        }
                    }
                    // Existing drawings are removed before DrawTiaojianTuoLine rebuilds them from
                    // the list, and redrawPic paints the result last.
                    DeleteAllOrderDraw();
                    DrawTiaojianTuoLine();
                    redrawPic();
                }
            }
            // ActionType 4 is the value KLineCanvas_FindOrderDrawDeleteEvent sends. The line whose
            // OrderRef equals the order ID is taken out of GuadanList, and the drawing is rebuilt
            // even when GuadanList was null or empty.
            if (order.ActionType == 4)
            {
                bool boo = true;
                OrderDrawLine orderD = null;
                if (kLineCanvas.GuadanList != null && kLineCanvas.GuadanList.Count >= 1)
                {
                    foreach (OrderDrawLine o in kLineCanvas.GuadanList)
                    {
                        // The loop stops at the first match, so at most one line per ID is removed
                        // for each update.
                        if (o.OrderRef == order.ID)
                        {
                            boo = true;
                            orderD = o;
                            break;
                        }
                    }
                    if (boo)
                    {
                        this.kLineCanvas.GuadanList.Remove(orderD);
                    }
                }
                DeleteAllOrderDraw();
                DrawTiaojianTuoLine();
                redrawPic();
            }
        }

        /// <summary>
        /// Reverses KLineCanvas_FindOrderDrawEvent by clearing the selected line and the found flag
        /// together, so the two stay consistent.
        /// </summary>
        private void KLineCanvas_FindOrderDrawOutEvent()
        {
            m_OrderDrawLine = null;
            m_isFindOrder = false;
        }
        /// <summary>
        /// IsFindOrder and NowSelectOrderDrawLine expose the pair that the canvas hit events set
        /// together. Setting one through its property leaves the other unchanged.
        /// </summary>
        public bool IsFindOrder
        {
            get { return this.m_isFindOrder; }
            set { this.m_isFindOrder = value; }
        }
        public WpfPicture.CommonFunction.OrderDrawLine NowSelectOrderDrawLine
        {
            get
            {
                return m_OrderDrawLine;
            }
            set
            {
                m_OrderDrawLine = value;
            }
        }

        /// <summary>
        /// Looks orders up by the shown instrument's own code, not by the main-reference code that
        /// OrderHelper_OnOrderUpdated_Internal also accepts.
        /// </summary>
        public List<OrderHelper.SmartOrder> GetSmartOrders()
        {
            return OrderHelper.GetOrders(this.stockInfo.code);
        }

        private void KLineCanvas_FindOrderDrawEvent(OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice)
        {
            // Records the line the canvas reports as hit; IsFindOrder turns true at the same
            // moment.
            m_OrderDrawLine = orderSelect;
            m_isFindOrder = true;
        }

        /// <summary>
        /// Turns a delete request on a drawn order line into a SmartOrder with ActionType 4, and
        /// sends it only after the user confirms.
        /// </summary>
        private void KLineCanvas_FindOrderDrawDeleteEvent(WpfPicture.CommonFunction.OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice)
        {
            try
            {
                // The request copies each field from the drawn line. OrderRef becomes ID, the
                // value OrderHelper_OnOrderUpdated_Internal compares against OrderRef when
                // removing a line.
                OrderHelper.SmartOrder toOrder = new OrderHelper.SmartOrder();
                // Instrument is always the shown code, even when the chart shows a main-continuous
                // instrument.
                toOrder.Instrument = this.stockInfo.code;
                toOrder.GoOnOption = orderSelect.GoOnOption;
                toOrder.OrderVolume = orderSelect.Vol;
                toOrder.OrderPriceType = orderSelect.PriceType;
                toOrder.TriggerPriceStr = orderSelect.Price.ToString();
                toOrder.ActionType = 4;
                toOrder.OrderFunction = orderSelect.Direction;
                toOrder.ID = orderSelect.OrderRef;
                toOrder.OrderPriceFloat = orderSelect.PriceFloat;
                // The Chinese UI languages get a Chinese prompt and every other language gets the
                // English one. Choosing Cancel returns without sending anything.
                if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (MessageBox.Show("您确定要删除吗?", "确认", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    OrderHelper.SetOrder_Internal(toOrder);
                }
                else
                {
                    if (MessageBox.Show("Are you sure to delete this order?", "Confirm", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    OrderHelper.SetOrder_Internal(toOrder);
                }
            }
            catch (Exception exc)
            {
                // The failure is rethrown as a new Exception that carries only the message text,
                // so the caller does not get the original exception object or its stack trace.
                throw new Exception(exc.Message);
            }
        }

        private void KLineCanvas_OnMouseLeftButtonDownEvent(WpfPicture.CommonFunction.OrderDrawLine o)
        {
            // Builds a new order (ActionType 1) from the line the user placed on the chart,
            // copying its volume, price type, trigger price and direction.
            OrderHelper.SmartOrder toOrder = new OrderHelper.SmartOrder();
            toOrder.Instrument = this.stockInfo.code;
            toOrder.GoOnOption = o.GoOnOption;
            toOrder.OrderVolume = o.Vol;
            toOrder.OrderPriceType = o.PriceType;
            toOrder.TriggerPriceStr = o.Price.ToString();
            toOrder.ActionType = 1;
            toOrder.OrderFunction = o.Direction;
            // OrderPriceFloat is copied only for price type 2; for every other type it keeps the
            // SmartOrder default.
            if (toOrder.OrderPriceType == 2)
            {
                toOrder.OrderPriceFloat = o.PriceFloat;
            }
            // Conditional orders (type 1) are first checked with checkIsSupportOrderType for the
            // instrument's exchange and commodity. If unsupported, a message in the UI language is
            // shown and no order is sent.
            if (toOrder.OrderPriceType == 1)//条件单
            {
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                {
                    // The Chinese message returns straight away, so the English message below is
                    // shown only for other languages.
                    if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
                    {
                        System.Windows.Forms.MessageBox.Show("当前合约不支持的下单类型!", "确认", MessageBoxButtons.OK);
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("This instrument does not support this order type!", "Confirm", MessageBoxButtons.OK);
                    return;
                }
                OrderHelper.SetOrder_Internal(toOrder);
            }
            else
            {
                // Price types other than 1 skip the support check and are sent immediately.
                OrderHelper.SetOrder_Internal(toOrder);
            }
        }

        private void KLineCanvas_OneMoreEvent(string str)
        {
        }

        private void KLineCanvas_KeyDownEvent()
        {
        }

        private void KLineCanvas_KeyUpEvent()
        {
        }
    }
}
