using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxAcroPDFLib;
using BaseLib.Bean;
using BaseLib.Form;
using CommonClassLib;
using CommonClassLib.JSON;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using TelnoRio.Common.Exts;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using TelnoRio.Common.BaseTypes;
using TelnoRio.Common.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using TelnoRio.Browser;
using TelnoRio.Common.Controls;
using DevExpress.XtraTreeList.Nodes;
using System.Management;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics;
using CTPInvoke;
using DevExpress.XtraBars.Helpers;
using TelnoRio.Common.Service;
using Microsoft.MSDN.Samples.SharedSerializer;
using SharpZipLib.Zip;
using TelnoRio.Common.Extensions;
using TelnoRio.Common.Exceptions;
using CefSharp;
using CommonFunction;
using TelnoRio.Common.Config.Bean;
using TelnoRio.Common.Extensions.IO;
using TelnoRio.Common.Extensions.Net;
using CommonClassLib.SocketServer;
using CommonClassLib.ValidateInfo;
using AuthCommon;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 股票韩国订单类型默认选中项
        /// </summary>
        /// <param name="comboboxOrderType"></param>
        public static void setOrderTypeDefaultSelectedStockKRX(ZDComboBoxBack comboboxOrderType)
        {
            try
            {
                // Works only when the data source is a BindingList of ComboboxInfo. Any other
                // source, or an empty list, leaves the selection unchanged.
                BindingList<ComboboxInfo> comboboxInfos = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (comboboxInfos != null && comboboxInfos.Count > 0)
                {
                    var find = false;
                    for (int i = 0; i < comboboxInfos.Count; i++)
                    {
                        var currentClass = comboboxInfos[i];
                        // The first item whose value is "1" becomes the default. If none has that
                        // value, the first item is selected.
                        if (currentClass.value == "1")
                        {
                            comboboxOrderType.SelectedIndex = i;
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        comboboxOrderType.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Returns 0 instead of throwing. All four per-market wrappers below route here, so they
        /// share one computation.
        /// </summary>
        public static long calMaxOrderQuantityStock(StockInfo stock, BuySellDirection buySale, string price, string vol,
         string orderType)
        {
            var maxQty = 0L;
            try
            {
                return calMaxOrderQuantityStockN(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        /// <summary>
        /// 股票下单最大数量计算
        /// </summary>
        /// <param name="stock">股票</param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <param name="vol"></param>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public static long calMaxOrderQuantityStockN(StockInfo stock, BuySellDirection buySale, string price, string vol,
          string orderType)
        {
            var maxQty = 0L;
            try
            {
                if (stock != null)
                {
                    var info = getZiJinInfoByStockInfo(stock);
                    if (info == null)
                    {
                        return maxQty;
                    }
                    var currPrice = stock.GetMarketPrice(MarketPriceType.Latest); 
                    decimal price1 = 0;
                    Int64 tmpQty = 0;

                    price1 = transferMoneyToBase(currPrice.ToString(), info.currencyRate);

                    // Cash always comes from the HK fund list's base-account entry, whatever
                    // market the stock trades on. The per-stock fund info above is used only for
                    // its currency rate.
                    ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (zjInfo == null)
                    {
                        return maxQty;
                    }
                    var CanUseMoney = zjInfo.cashable;
                    if (buySale == BuySellDirection.Buy)
                    {
                        // A zero latest price means no quote, so 0 is returned before the
                        // division. The check is on the raw price, not the converted one.
                        if (currPrice == 0)
                        {
                            return maxQty;
                        }
                        // The cast truncates toward zero. For example, cashable 1000 and price1 30
                        // give 33.33, so 33 is returned. If price1 comes out as 0 through the
                        // currency rate, the division throws, the catch logs it, and the method
                        // returns 0.
                        tmpQty = (long)(CanUseMoney.Decimal() / price1);
                        if (tmpQty < 0)
                        {
                            return maxQty;
                        }
                        maxQty = tmpQty;
                    }
                    else
                    {
                        HoldInfoDispStockHK holdDispStock = getHoldInfoStock(stock);
                        // Only a long holding (direction Buy) limits a sell. With no holding, or a
                        // short one, the maximum stays 0.
                        if (holdDispStock != null && holdDispStock.Direction == BuySellDirection.Buy)
                        {
                            maxQty = PaseLong(holdDispStock.FCanTradeVol);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        /// <summary>
        /// Each market total catches its own errors, so one failing market contributes only its
        /// partial sum, and the others are still added.
        /// </summary>
        public static decimal getGuaDanMortgageMoneyStockAll()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                guaDanMortgageMoney += getGuaDanMortgageMoneyStockHK();
                guaDanMortgageMoney += getGuaDanMortgageMoneyStockAM();
                guaDanMortgageMoney += getGuaDanMortgageMoneyStockKRX();
                guaDanMortgageMoney += getGuaDanMortgageMoneyStockSGQ();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        /// <summary>
        /// Only HK, US, KRX and SGQ have collateral totals. Any other market returns 0, and a null
        /// stock is logged and returns 0.
        /// </summary>
        public static decimal getGuaDanMortgageMoneyStock(StockInfo stock)
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    guaDanMortgageMoney += getGuaDanMortgageMoneyStockHK();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    guaDanMortgageMoney += getGuaDanMortgageMoneyStockAM();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    guaDanMortgageMoney += getGuaDanMortgageMoneyStockKRX();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    guaDanMortgageMoney += getGuaDanMortgageMoneyStockSGQ();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        /// <summary>
        /// Named market types are checked first. Only stocks matching none of them fall through to
        /// the generic TradeType lookup. The first holding with a matching code is returned, or
        /// null if none matches or the lookup throws.
        /// </summary>
        public static HoldInfoDispStockHK getHoldInfoStock(StockInfo stock)
        {
            HoldInfoDispStockHK holdDispStock = null;
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    holdDispStock = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    holdDispStock = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The China market reads its holdings from GlobalValues, not from
                    // TradeDataManager.
                    holdDispStock = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    holdDispStock = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    holdDispStock = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (stock.MarketType == TradeType.StockASX.GetTradeTypeConfig().Text)
                {
                    holdDispStock = TradeDataManager.StockASX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    holdDispStock = TradeDataManager.Instance[stock.TradeType].ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return holdDispStock;
        }
        /// <summary>
        /// Same computation as every other market. A market-specific rule would have to be added
        /// here or in calMaxOrderQuantityStockN.
        /// </summary>
        public static long calMaxOrderQuantityStockHK(StockInfo stock, BuySellDirection buySale, string price, string vol,
         string orderType)
        {
            var maxQty = 0L;
            try
            {
                return calMaxOrderQuantityStock(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        public static long calMaxOrderQuantityStockKRX(StockInfo stock, BuySellDirection buySale, string price, string vol,
         string orderType)
        {
            var maxQty = 0L;
            try
            {
                return calMaxOrderQuantityStock(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        public static long calMaxOrderQuantityStockSGQ(StockInfo stock, BuySellDirection buySale, string price, string vol,
         string orderType)
        {
            var maxQty = 0L;
            try
            {
                return calMaxOrderQuantityStock(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        public static long calMaxOrderQuantityStockAM(StockInfo stock, BuySellDirection buySale, string price, string vol,
         string orderType)
        {
            var maxQty = 0L;
            try
            {
                return calMaxOrderQuantityStock(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }
        /// <summary>
        /// 股票卖空最大数量计算
        /// </summary>
        /// <param name="stock">股票</param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <param name="vol"></param>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public static long CalMaxOrderQuantityStockSellEmpty(StockInfo stock, string buySale, string price,
            string vol, string orderType)
        {
            long maxQty = 0;
            try
            {
                if (stock == null)
                {
                    return maxQty;
                }
                // Stocks flagged as not sellable allow no short order at all.
                if (!stock.FCanSell)
                {
                    return maxQty;
                }
                var info = getZiJinInfoByStockInfo(stock);
                if (info == null)
                {
                    return maxQty;
                }
                Decimal orderPrice = 0;
                var orderVol = PaseLong(vol);
                if (buySale == "1")
                {
                    // For order types "2" and "6", the stock's LogicPrice is used instead of the
                    // entered price. Every other type parses the price text. A result of 0 from
                    // either source ends the calculation with 0.
                    if (orderType != "2" && orderType != "6")
                    {
                        orderPrice = PaseDecimal(price);
                    }
                    else
                    {
                        orderPrice = stock.LogicPrice;
                    }
                    if (orderPrice == 0)
                    {
                        return maxQty;
                    }
                    var price1 = transferMoneyToBase(orderPrice.ToString(), info.currencyRate);
                    ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (zjInfo == null)
                    {
                        return maxQty;
                    }
                    decimal cashable = PaseDecimal(zjInfo.cashable);
                    decimal mortgageMoney = 0;
                    // A non-positive balance returns 0 at once, so tq below can never be negative.
                    if (cashable <= 0)
                    {
                        return maxQty;
                    }
                    // The short-sell quantity funds only the part of the price above one share's
                    // value: per-share cost is price1 × (FSellRate − 1). For example, price1 10
                    // and FSellRate 1.5 give 5 per share, so cashable 1000 allows 200 shares. An
                    // FSellRate of 1 or less makes this zero or negative, and the method then
                    // returns 0.
                    var SellMoney = price1 * (stock.FSellRate - 1);
                    if (SellMoney <= 0)
                    {
                        return maxQty;
                    }
                    var tq = (long)((cashable + mortgageMoney) / SellMoney);
                    // US-market quantities are not rounded to lots.
                    if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        maxQty = tq;
                    }
                    else
                    {
                        if (PaseInt(stock.FLotSize) != 0)
                        {
                            // Outside the US market, the quantity is rounded down to a whole
                            // number of lots. For example, tq 1234 with FLotSize 100 gives 1200. A
                            // lot size that reads as 0 skips the rounding, which also avoids a
                            // modulo by zero.
                            maxQty = tq - tq % PaseInt(stock.FLotSize);
                        }
                        else
                        {
                            maxQty = tq;
                        }
                    }
                }
                else
                {
                    HoldInfoDispStockHK holdDispStock = getHoldInfoStock(stock);
                    // This branch only counts a short holding (direction Sell), so the result is
                    // the volume that can be bought back. A long holding gives 0.
                    if (holdDispStock != null && holdDispStock.Direction == BuySellDirection.Sell)
                    {
                        maxQty = PaseLong(holdDispStock.FCanTradeVol);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return maxQty;
        }

        /// <summary>
        /// Only codes "1" and "2" have their own text. Every other code, including null, shows the
        /// text for code 1.
        /// </summary>
        public static string getOrderTypeByCdStockAM(string code)
        {
            if (code == "1" || code == "2")
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockAM_" + code);
            }
            else
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockAM_1");
            }
        }
        /// <summary>
        /// Uses the StockAM text key for code 1. Every other code returns an empty string, not a
        /// fallback text.
        /// </summary>
        public static string getOrderTypeByCdStockSGXQ(string code)
        {
            if (code == "1")
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockAM_" + code);
            }
            return "";
        }
        /// <summary>
        /// Uses the StockAM text key for code 1. Other codes return an empty string.
        /// </summary>
        public static string getOrderTypeByCdStockKRX(string code)
        {
            if (code == "1")
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockAM_" + code);
            }
            return "";
        }
        /// <summary>
        /// Codes outside the six listed fall back to the text for code 1.
        /// </summary>
        public static string getOrderTypeByCdStockHK(string code)
        {
            //1 - 增强限价盘 2 - 限价盘 5 - 竞价限价盘 6 - 特殊限价盘 7 - 竞价盘 8 - 碎股部分成交剩余自动撤单
            if (code == "1" || code == "2" || code == "5" || code == "6" || code == "7" || code == "8")
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockHK_" + code);
            }
            else
            {
                return GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_StockHK_1");
            }
        }
        /// <summary>
        /// Returns 0 unless PackageTypeStockHK is "1" or "2". For non-"M" users, both packages give
        /// todayTotal + tradeLimit. For "M" users, the collateral added is the smaller of
        /// MarginLimit and MortgageMoney. For example, under package "1": todayTotal 1000 +
        /// tradeLimit 200 + min(500, 300) = 1500.
        /// </summary>
        public static decimal getCashableStockHK(ZiJinInfo info, decimal MortgageMoney)
        {
            var cashable = 0M;
            decimal mm1 = 0;
            try
            {//PackageType(CTS)
             //企业账户套餐: contract---- 0:商品本金套餐(E) 1:担保品本金套餐(M) 2:保证金放宽套餐(C)
             //个人账户套餐: clientType---0:商品本金套餐(E) 1:担保品本金套餐(M) 2:保证金放宽套餐(C)
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    if (GlobalValues.userTypeStockHK != "M")
                    {
                        cashable = PaseDecimal(info.todayTotal);
                        mm1 = PaseDecimal(info.tradeLimit);
                        cashable = cashable + mm1;
                    }
                    else
                    {
                        cashable = PaseDecimal(info.todayTotal) + PaseDecimal(info.tradeLimit);
                        decimal mm = PaseDecimal(info.MarginLimit);
                        // When MarginLimit equals MortgageMoney, the else branch adds the same
                        // amount, so the result is still the smaller of the two.
                        if (mm > MortgageMoney)
                        {
                            cashable += MortgageMoney;
                        }
                        else
                        {
                            cashable = cashable + mm;
                        }
                    }
                }
                else if (GlobalValues.PackageTypeStockHK == "2")
                {
                    if (GlobalValues.userTypeStockHK != "M")
                    {
                        cashable = PaseDecimal(info.todayTotal) + PaseDecimal(info.tradeLimit);
                    }
                    else
                    {
                        // Package "2" with an "M" user uses credit instead of tradeLimit as the
                        // second term.
                        cashable = PaseDecimal(info.todayTotal) + PaseDecimal(info.credit);
                        mm1 = PaseDecimal(info.MarginLimit);
                        if (mm1 > MortgageMoney)
                        {
                            cashable += MortgageMoney;
                        }
                        else
                        {
                            cashable = cashable + mm1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return cashable;
        }
        public static decimal getGuaDanMortgageMoneyStockHK()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList[i];
                    // HK and US lists skip short-sell orders here. The KRX and SGQ versions below
                    // have no such filter.
                    if (!guaDanInfo.IsShortSellOrder)
                    {
                        StockInfo stock = getStockInfoStockHK(guaDanInfo.code);
                        if (stock == null)
                        {
                            continue;
                        }
                        // Stocks without a positive mortgage percent add nothing, whichever
                        // direction the order has.
                        if (PaseDecimal(stock.FMortgagePercent) > 0)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                ZiJinInfo zjInfo = getZiJinInfoByStockInfo(stock);
                                // The price falls back in order: the order's own price, then the
                                // current price, then the previous close. The first non-zero value
                                // wins.
                                decimal dTradePrice = PaseDecimal(guaDanInfo.tradePrice);
                                if (dTradePrice == 0)
                                {
                                    dTradePrice = PaseDecimal(stock.currPrice);
                                    if (dTradePrice == 0)
                                    {
                                        dTradePrice = PaseDecimal(stock.oldClose);
                                    }
                                }
                                decimal price1 = transferMoneyToBase(dTradePrice.ToString(), zjInfo.currencyRate);
                                // Each open buy order locks price × remaining quantity × mortgage
                                // percent in base currency. For example, price 20, rest 500 and
                                // percent 0.3 give 3000. An exception stops the loop, and the sum
                                // built up to that point is returned.
                                guaDanMortgageMoney += price1 * PaseInt(guaDanInfo.restNumber) *
                                    PaseDecimal(stock.FMortgagePercent);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        public static decimal getGuaDanMortgageMoneyStockAM()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                for (int i = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDanInfo = TradeDataManager.StockNASD.GuaDanDataList[i];
                    if (!guaDanInfo.IsShortSellOrder)
                    {
                        StockInfo stock = getStockInfoStockHK(guaDanInfo.code);
                        if (stock == null)
                        {
                            continue;
                        }
                        if (PaseDecimal(stock.FMortgagePercent) > 0)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                ZiJinInfo zjInfo = getZiJinInfoByStockInfo(stock);
                                decimal dTradePrice = PaseDecimal(guaDanInfo.tradePrice);
                                if (dTradePrice == 0)
                                {
                                    dTradePrice = PaseDecimal(stock.currPrice);
                                    if (dTradePrice == 0)
                                    {
                                        dTradePrice = PaseDecimal(stock.oldClose);
                                    }
                                }
                                decimal price1 = transferMoneyToBase(dTradePrice.ToString(), zjInfo.currencyRate);
                                guaDanMortgageMoney += price1 * PaseInt(guaDanInfo.restNumber) *
                                    PaseDecimal(stock.FMortgagePercent);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        public static decimal getGuaDanMortgageMoneyStockKRX()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                for (int i = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDanInfo = TradeDataManager.StockKRX.GuaDanDataList[i];
                    StockInfo stock = getStockInfoStockHK(guaDanInfo.code);
                    if (stock == null)
                    {
                        continue;
                    }
                    if (PaseDecimal(stock.FMortgagePercent) > 0)
                    {
                        if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ZiJinInfo zjInfo = getZiJinInfoByStockInfo(stock);

                            decimal dTradePrice = PaseDecimal(guaDanInfo.tradePrice);
                            if (dTradePrice == 0)
                            {
                                dTradePrice = PaseDecimal(stock.currPrice);
                                if (dTradePrice == 0)
                                {
                                    dTradePrice = PaseDecimal(stock.oldClose);
                                }
                            }
                            decimal price1 = transferMoneyToBase(dTradePrice.ToString(), zjInfo.currencyRate);
                            guaDanMortgageMoney += price1 * PaseInt(guaDanInfo.restNumber) *
                                PaseDecimal(stock.FMortgagePercent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        public static decimal getGuaDanMortgageMoneyStockSGQ()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                for (int i = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDanInfo = TradeDataManager.StockSGXQ.GuaDanDataList[i];
                    StockInfo stock = getStockInfoStockHK(guaDanInfo.code);
                    if (stock == null)
                    {
                        continue;
                    }
                    if (PaseDecimal(stock.FMortgagePercent) > 0)
                    {
                        if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ZiJinInfo zjInfo = getZiJinInfoByStockInfo(stock);
                            decimal dTradePrice = PaseDecimal(guaDanInfo.tradePrice);
                            if (dTradePrice == 0)
                            {
                                dTradePrice = PaseDecimal(stock.currPrice);
                                if (dTradePrice == 0)
                                {
                                    dTradePrice = PaseDecimal(stock.oldClose);
                                }
                            }
                            decimal price = transferMoneyToBase(dTradePrice.ToString(), zjInfo.currencyRate);
                            guaDanMortgageMoney += price * PaseInt(guaDanInfo.restNumber) *
                                PaseDecimal(stock.FMortgagePercent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return guaDanMortgageMoney;
        }
        /// <summary>
        /// 股票发邮件
        /// </summary>
        /// <param name="sendToMailAddress"></param>
        /// <param name="mailTitle"></param>
        /// <param name="mailContent"></param>
        /// <returns></returns>
        public static bool sendMail(string sendToMailAddress, string mailTitle, string mailContent)
        {
            try
            {
                var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                var mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                mailItem.To = sendToMailAddress;
                mailItem.Subject = mailTitle;
                mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText;
                mailItem.Body = mailContent;
                // Display only opens the draft for the user. Nothing is sent, and true means the
                // window was shown.
                mailItem.Display(System.Type.Missing);
                outlookApp = null;
            }
            catch (Exception ex)
            {
                // Fails with false when Outlook cannot be started or the item cannot be created.
                logException(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Type 1 opens the withdrawal form and type 2 the deposit form. Any other value returns
        /// false without opening anything. A missing .msg file throws, which is logged and returns
        /// false.
        /// </summary>
        public static bool sendStockHKMoneyApplyMail(int type)
        {
            try
            {
                if (type == 1)
                {
                    System.Diagnostics.Process.Start(GlobalFunctions.getCurrentDirectory() + "\\config\\FundWithdrawalForm.msg");
                }
                else if (type == 2)
                {
                    System.Diagnostics.Process.Start(GlobalFunctions.getCurrentDirectory() + "\\config\\FundDepositForm.msg");
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Same numbering as the money forms: 1 is withdrawal and 2 is deposit. Other values return
        /// false.
        /// </summary>
        public static bool sendStockHKGoodsApplyMail(int type)
        {
            try
            {
                if (type == 1)
                {
                    System.Diagnostics.Process.Start(GlobalFunctions.getCurrentDirectory() + "\\config\\GoodsWithdrawalForm.msg");
                }
                else if (type == 2)
                {
                    System.Diagnostics.Process.Start(GlobalFunctions.getCurrentDirectory() + "\\config\\GoodsDepositForm.msg");
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
            return true;

        }
        /// <summary>
        /// 股票出入金类型
        /// </summary>
        /// <param name="code">出入金表代码值</param>
        /// <returns></returns>
        public static string getInOutTypeByCode(string code)
        {
            // Any code other than "O", including unknown ones, is shown as an inflow.
            if (nvl(code).Equals("I"))
            {
                return GlobalConstants.MONEY_APPLY_TYPE_IN;
            }
            else if (nvl(code).Equals("O"))
            {
                return GlobalConstants.MONEY_APPLY_TYPE_OUT;
            }
            return GlobalConstants.MONEY_APPLY_TYPE_IN;
        }
        /// <summary>
        /// 股票港股通出入金类型
        /// </summary>
        /// <param name="code">出入金表代码值</param>
        /// <returns></returns>
        public static string getInOutTypeByCodeStockHK(string code)
        {
            if (nvl(code).Equals("I"))
            {
                return GlobalConstants.MONEY_APPLY_TYPE_StockHK_IN;
            }
            else if (nvl(code).Equals("O"))
            {
                return GlobalConstants.MONEY_APPLY_TYPE_StockHK_OUT;
            }
            return GlobalConstants.MONEY_APPLY_TYPE_StockHK_IN;
        }
        /// <summary>
        /// 股票港股通存取货类型
        /// </summary>
        /// <param name="code">存取货表代码值</param>
        /// <returns></returns>
        public static string getDepositGoodsTypeByCodeStockHK(string code)
        {
            if (nvl(code).Equals("I"))
            {
                return GlobalConstants.DepositGoods_TYPE_StockHK_IN;
            }
            else if (nvl(code).Equals("O"))
            {
                return GlobalConstants.DepositGoods_TYPE_StockHK_OUT;
            }
            return GlobalConstants.DepositGoods_TYPE_StockHK_IN;
        }
        /// <summary>
        /// 股票港股通存取货付款方式
        /// </summary>
        /// <param name="code">存取货表代码值</param>
        /// <returns></returns>
        public static string getDepositGoodsPayWayByCodeStockHK(string code)
        {
            if (nvl(code).Equals("A"))
            {
                return GlobalConstants.DepositGoods_PayWay_StockHK_A;
            }
            else if (nvl(code).Equals("B"))
            {
                return GlobalConstants.DepositGoods_PayWay_StockHK_B;
            }
            return GlobalConstants.DepositGoods_PayWay_StockHK_A;
        }
        /// <summary>
        /// Unknown codes are shown as a transfer, the same text as "A".
        /// </summary>
        public static string getMoneyUsingByCode(string code)
        {
            if (nvl(code).Equals("A"))
            {
                return GlobalConstants.MONEY_APPLY_USING_ZHUANZHANG;
            }
            else if (nvl(code).Equals("E"))
            {
                return GlobalConstants.MONEY_APPLY_USING_HUANHUI;
            }
            else if (nvl(code).Equals("T"))
            {
                return GlobalConstants.MONEY_APPLY_USING_SHOUXUFEI;
            }
            else if (nvl(code).Equals("F"))
            {
                return GlobalConstants.MONEY_APPLY_USING_YINGKUI;
            }
            return GlobalConstants.MONEY_APPLY_USING_ZHUANZHANG;
        }
        /// <summary>
        /// Only "K" maps to cheque. Every other code shows cash.
        /// </summary>
        public static string getInMethodByCode(string code)
        {
            if (nvl(code).Equals("C"))
            {
                return GlobalConstants.MONEY_APPLY_INMETHOD_XIANJIN;
            }
            else if (nvl(code).Equals("K"))
            {
                return GlobalConstants.MONEY_APPLY_INMETHOD_ZHIPIAO;
            }
            return GlobalConstants.MONEY_APPLY_INMETHOD_XIANJIN;
        }
        /// <summary>
        /// Unknown codes default to the submitted status here, while the StockHK version defaults
        /// to the applied status.
        /// </summary>
        public static string getApplyStatusByCodeFutures(string code)
        {
            if (nvl(code).Equals("F"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_ShenQing;
            }
            else if (nvl(code).Equals("S"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_SUBMIT;
            }
            else if (nvl(code).Equals("A"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_SHENHEING;
            }
            else if (nvl(code).Equals("T"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_YISHENHE;
            }
            else if (nvl(code).Equals("U"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_HUITUI;
            }
            return GlobalConstants.MONEY_APPLY_STATUS_SUBMIT;
        }
        /// <summary>
        /// 股票港股通出入金申请状态
        /// </summary>
        /// <param name="code">出入金表代码值</param>
        /// <returns></returns>
        public static string getApplyStatusByCodeStockHK(string code)
        {
            if (nvl(code).Equals("F"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing;
            }
            else if (nvl(code).Equals("S"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_StockHK_Fail;
            }
            else if (nvl(code).Equals("A"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHe;
            }
            else if (nvl(code).Equals("T"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeOk;
            }
            else if (nvl(code).Equals("U"))
            {
                return GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenHeFail;
            }
            return GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing;
        }
        public static void displayDataGridRow(DataGridView view, int rowIndex = 0)
        {
            try
            {
                if (view == null || rowIndex < 0)
                {
                    return;
                }
                var rowCount = view.DisplayedRowCount(false);

                int FirstDisplayedScrollingRowIndex = view.FirstDisplayedScrollingRowIndex;
                int LastDisplayedIndex = FirstDisplayedScrollingRowIndex + rowCount;
                if (rowCount > 0 && view.Rows.Count > rowIndex && view.FirstDisplayedScrollingRowIndex != rowIndex)
                {//需可视区刷新
                    // The grid scrolls only when the target row lies outside the visible window,
                    // first to first + rowCount − 1. DisplayedRowCount(false) counts fully visible
                    // rows only.
                    if ((LastDisplayedIndex <= rowIndex) ||
                        (FirstDisplayedScrollingRowIndex > rowIndex))
                    {
                        // A row just above the window pages up by a whole screen instead of
                        // putting it on top. For example, with first 10, rowCount 5 and rowIndex
                        // 9, the new first row is 5 and row 9 ends up at the bottom.
                        if (view.FirstDisplayedScrollingRowIndex - 1 == rowIndex && view.FirstDisplayedScrollingRowIndex - rowCount >= 0)
                        {
                            view.FirstDisplayedScrollingRowIndex = view.FirstDisplayedScrollingRowIndex - rowCount;
                        }
                        else
                        {
                            view.FirstDisplayedScrollingRowIndex = rowIndex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Unlike displayDataGridRow, this always puts the row at the top when it is not already
        /// there, even if it is already visible.
        /// </summary>
        public static void displayDataGridFirstRow(DoubleBufferDataGridView view, int rowIndex = 0)
        {
            try
            {
                if (view == null || rowIndex < 0)
                {
                    return;
                }
                var rowCount = view.DisplayedRowCount(false);

                if (rowCount > 0 && view.Rows.Count > rowIndex && view.FirstDisplayedScrollingRowIndex != rowIndex)
                {//需可视区刷新
                    view.FirstDisplayedScrollingRowIndex = rowIndex;

                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 按当前选中股票创建K线请求信息
        /// </summary>
        /// <returns></returns>
        public static KLineInfo createKlineInfo(string marketType)
        {
            var kl = new KLineInfo();
            if (GlobalValues.currSelectedStockInfo != null)
            {
                kl.MarketType = GlobalValues.currSelectedStockInfo.MarketType;
                kl.exChangeNo = GlobalValues.currSelectedStockInfo.jiaoyisuo;
                kl.commodityNo = GlobalValues.currSelectedStockInfo.commodityNo;
                // The contract part is the code with the commodity prefix removed. For example,
                // code "ABC2106" with commodityNo "ABC" gives "2106". Replace removes every
                // occurrence, not just the prefix.
                kl.contactNo = GlobalValues.currSelectedStockInfo.code.Replace(kl.commodityNo, "");
            }
            kl.klineType = marketType;
            return kl;
        }
        /// <summary>
        /// Null or empty names give "", unknown names give "C", and an exception also gives "".
        /// </summary>
        public static string getTradeTypeCodeByName(string name)
        {
            try
            {
                if (isNull(name))
                {
                    return "";
                }
                if (name == GlobalConstants.TRADE_TRADETYPE_MARKET)
                {
                    return "C";
                }
                if (name == GlobalConstants.TRADE_TRADETYPE_FORCE)
                {
                    return "R";
                }
                if (name == GlobalConstants.TRADE_TRADETYPE_DEALER)
                {
                    return "D";
                }
                if (name == GlobalConstants.TRADE_TRADETYPE_YINGSUN)
                {
                    return "Y";
                }
                return "C";
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        ///添加或者更新商品合约信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractStockHK(ContractStockHK tmp)
        {
            try
            {
                // A new code is added. A known code is merged into the instance already stored, so
                // references held elsewhere stay current.
                if (!GlobalValues.ContractDataDicStockHK.ContainsKey(tmp.FCommodityNo))
                {
                    if (isStockHKContract(tmp.FExchangeNo))
                    {
                        // Decimal places are set only for HK and US contracts. Others keep the
                        // FDotNum they arrive with.
                        tmp.FDotNum = 3;//港股是小数3位
                    }
                    else if (isStockAMContract(tmp.FExchangeNo))
                    {
                        tmp.FDotNum = 4;//美股小数4位
                    }
                    GlobalValues.ContractListStockHK.Add(tmp);
                    // The list and the dictionary are filled together, so both must stay in step
                    // when entries are removed.
                    GlobalValues.ContractDataDicStockHK.TryAdd(tmp.FCommodityNo, tmp);
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        string labName = getContractNameByContractStockHK(tmp);
                        string itemTxt = tmp.FCommodityNo + "：" + labName;
                        GlobalValues.glstKeyWords.Add(itemTxt);
                        // The key is the pinyin of the display text. TryAdd keeps the first entry
                        // when two texts give the same key.
                        GlobalValues.glstKeyWordsDic.TryAdd(ChinesePY.GetPYString(itemTxt), itemTxt);
                        // Numeric index only for codes whose part before ".HK" reads as a positive
                        // number. For example, "01234.HK" is stored as 1234.
                        int v = PaseInt(tmp.FCommodityNo.Replace(".HK", ""));
                        if (v > 0)
                        {
                            GlobalValues.stockHKCodeIndexDic.TryAdd(itemTxt, v);
                            GlobalValues.stockHKCodeListDic.TryAdd(tmp.FCommodityNo, v);
                        }
                    }
                    // The combined commodity dictionary may already hold this code, so it is added
                    // only when absent.
                    if (!GlobalValues.CommondityDataDicStock.ContainsKey(tmp.FCommodityNo))
                    {
                        GlobalValues.CommondityListStock.Add(tmp);
                        GlobalValues.CommondityDataDicStock.TryAdd(tmp.FCommodityNo, tmp);
                    }
                }
                else
                {
                    updateContractInfoStockHK(GlobalValues.ContractDataDicStockHK[tmp.FCommodityNo], tmp);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
