/*
 * Computes the largest stock order a client can place, sums the base-currency margin held by
 * pending buy orders in each market, finds the current holding for a stock, and maps one-letter
 * fund and goods application codes to display constants. The HK, KRX, SGQ and AM order-size
 * wrappers all pass through calMaxOrderQuantityStock to calMaxOrderQuantityStockN, and every layer
 * catches exceptions, logs them and falls back to 0. calMaxOrderQuantityStockN calls
 * getHoldInfoStock for sells and reads funds records for buys, while getGuaDanMortgageMoneyStock
 * and getGuaDanMortgageMoneyStockAll dispatch to the four per-market pending-order sums. The
 * remaining helpers set a combo box default, open mail forms from the config folder and scroll a
 * DataGridView to a row. State is read from the shared TradeDataManager and GlobalValues
 * collections, and nothing here writes to them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxAcroPDFLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Management;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics;
using DevExpress.XtraBars.Helpers;
using CefSharp;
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
            // Selects the first entry whose value is "1", or the first entry when none matches. A
            // DataSource that is not a BindingList<ComboboxInfo>, or that is empty, leaves the
            // current selection as it was.
            try
            {
                BindingList<ComboboxInfo> comboboxInfos = comboboxOrderType.DataSource as BindingList<ComboboxInfo>;
                if (comboboxInfos != null && comboboxInfos.Count > 0)
                {
                    var find = false;
                    for (int i = 0; i < comboboxInfos.Count; i++)
                    {
                        var currentClass = comboboxInfos[i];
                        // Only the first match is used; the break stops the loop, so a later
                        // duplicate "1" is ignored.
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
                // A failure while reading the list or setting SelectedIndex is logged and
                // swallowed, so the caller is not interrupted.
                logException(ex);
            }
        }


        /// <summary>
        /// Guard layer that returns whatever calMaxOrderQuantityStockN gives, or 0 if it throws.
        /// The HK, KRX, SGQ and AM variants below all route through here, so every market shares
        /// one rule set.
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
            // The result stays 0 for a null stock, a missing funds record, a zero latest price or
            // a negative quotient.
            var maxQty = 0L;
            try
            {
                if (stock != null)
                {
                    // A sell is limited by the holding alone, before the funds are looked up.
                    if (buySale != BuySellDirection.Buy)
                    {
                        HoldInfoDispStockHK holdDispStock = getHoldInfoStock(stock);
                        // Only a long position (holding direction Buy) yields a sellable quantity,
                        // taken from FCanTradeVol; a missing holding or a short one gives 0.
                        if (holdDispStock != null && holdDispStock.Direction == BuySellDirection.Buy)
                        {
                            maxQty = PaseLong(holdDispStock.FCanTradeVol);
                        }
                        return maxQty;
                    }
                    // This funds record supplies only the currency rate used to convert the price;
                    // the spendable cash comes from the base-account record read below.
                    var info = getZiJinInfoByStockInfo(stock);
                    if (info == null)
                    {
                        return maxQty;
                    }
                    var currPrice = stock.GetMarketPrice(MarketPriceType.Latest); 
                    decimal price1 = 0;
                    Int64 tmpQty = 0;

                    // The latest market price is converted into base currency so that it can be
                    // divided into the base-account cash.
                    price1 = transferMoneyToBase(currPrice.ToString(), info.currencyRate);

                    // Cash comes from the first entry in ZiJinDataListStockHK whose accountNo
                    // equals GlobalConstants.baseAccountNo, whatever market the stock belongs to.
                    ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (zjInfo == null)
                    {
                        return maxQty;
                    }
                    var CanUseMoney = zjInfo.cashable;
                    if (buySale == BuySellDirection.Buy)
                    {
                        // The zero test applies to the raw latest price. If the converted price
                        // were 0 while the raw price is not, the division below would throw, and
                        // the catch would return 0.
                        if (currPrice == 0)
                        {
                            return maxQty;
                        }
                        // The cast truncates toward zero. For example, cash of 10,030 and a
                        // converted price of 25 give 401.2, so 401 shares; cash of 24 gives 0.
                        tmpQty = (long)(CanUseMoney.Decimal() / price1);
                        // A negative cash balance produces a negative quotient, which is reported
                        // as 0 instead of being passed on.
                        if (tmpQty < 0)
                        {
                            return maxQty;
                        }
                        maxQty = tmpQty;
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
        /// Totals pending-order margin across HK, AM, KRX and SGQ in base currency. Each per-market
        /// sum catches its own errors, so a failing market contributes its partial sum and does not
        /// stop the others.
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
        /// Picks the one per-market sum that matches stock.MarketType. Any other market type
        /// returns 0, and a null stock throws inside the try, which also returns 0.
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
        /// Looks up the holding whose FCommodityNo equals stock.code in the list for the stock's
        /// market. Branches are tested in order and the first matching market type wins. The
        /// StockCN branch reads GlobalValues rather than TradeDataManager, and the last branch
        /// covers any other trade type listed in TradeType.Stock through the TradeDataManager
        /// indexer. Returns null when nothing matches or when stock is null.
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
        /// This market-specific entry point adds no rule of its own and returns the shared
        /// calculation, or 0 on error; the KRX, SGQ and AM variants below behave the same way.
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
        /// Maps an order-type code to its localized label. Only "1" and "2" have their own key, so
        /// "2" reads Common_comboBox_OrderType_StockAM_2, while any other code, null included,
        /// falls back to the label for "1".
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
        /// Follows the same pattern for HK with six known codes; an unknown code such as "3" or "4"
        /// shows the label for code 1.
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
        /// Sums, in base currency, the margin locked by HK pending buy orders that are not short
        /// sells, for stocks whose FMortgagePercent is positive. Each order adds its price ×
        /// remaining quantity × FMortgagePercent.
        /// </summary>
        public static decimal getGuaDanMortgageMoneyStockHK()
        {
            decimal guaDanMortgageMoney = 0;
            try
            {
                // Reads the list by index from the end; the direction does not affect the sum.
                for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList[i];
                    if (!guaDanInfo.IsShortSellOrder)
                    {
                        StockInfo stock = getStockInfoStockHK(guaDanInfo.code);
                        if (stock == null)
                        {
                            continue;
                        }
                        // A stock with no positive FMortgagePercent holds no margin and is
                        // skipped; sell orders are excluded by the next test.
                        if (PaseDecimal(stock.FMortgagePercent) > 0)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                ZiJinInfo zjInfo = getZiJinInfoByStockInfo(stock);
                                // The price falls back from the order's own price to the stock's
                                // current price and then to the previous close. For example, with
                                // tradePrice 0 and currPrice 12.5, if conversion leaves 12.5, then
                                // restNumber 200 and FMortgagePercent 0.3 add 12.5 × 200 × 0.3 =
                                // 750.
                                decimal dTradePrice = PaseDecimal(guaDanInfo.tradePrice);
                                if (dTradePrice == 0)
                                {
                                    dTradePrice = PaseDecimal(stock.currPrice);
                                    if (dTradePrice == 0)
                                    {
                                        dTradePrice = PaseDecimal(stock.oldClose);
                                    }
                                }
                                // If no funds record is found for the stock, reading currencyRate
                                // throws. The catch then ends the whole loop and returns the sum
                                // accumulated so far.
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
        /// <summary>
        /// Runs the same calculation over the AM pending-order list, looking up stock details
        /// through getStockInfoStockHK as the HK sum does; an order whose stock is not found is
        /// skipped.
        /// </summary>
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
        /// <summary>
        /// In the KRX version there is no short-sell filter, so every pending buy order for a stock
        /// with a positive FMortgagePercent counts.
        /// </summary>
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
        /// <summary>
        /// The SGQ version follows the same rules as the KRX sum: all pending buy orders count,
        /// priced with the same three-step fallback.
        /// </summary>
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
        /// Opens a prepared mail form from the config folder under the current directory with its
        /// associated program: type 1 opens the withdrawal form, and type 2 the deposit form.
        /// Returns false for any other type or when starting the process throws, and true once the
        /// start call returns.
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
        /// Works like the money form opener, but for goods withdrawal (1) and goods deposit (2),
        /// with the same false result for other types or a failed start.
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
            // Code "I" maps to money-in and "O" to money-out; any other code defaults to money-in.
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
            // Uses the same I/O letter mapping as getInOutTypeByCode but returns the HK-specific
            // constants, again defaulting to the in type.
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
            // Uses the same I/O letter mapping for goods deposits and withdrawals, defaulting to
            // the in type.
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
            // Payment code "A" or "B" maps to its own constant; anything else is treated as "A".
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
        public static string getMoneyUsingByCode(string code)
        {
            // Maps the usage letter: A, E, T and F each have a constant, and any other letter gets
            // the same result as "A".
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
        public static string getInMethodByCode(string code)
        {
            // Deposit method codes "C" and "K" map to their own constants; other codes get the
            // same result as "C".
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
        public static string getApplyStatusByCodeFutures(string code)
        {
            // Maps the futures application status from its letter code; an unknown code yields the
            // SUBMIT status, the same as "S".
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
            // Takes the same letters as the futures version but maps them to different constants.
            // Here "S" maps to the Fail status, and an unknown code gets the same result as "F".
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
        /// <summary>
        /// Scrolls a DataGridView just enough to bring rowIndex into view. The grid is left alone
        /// when the row is already visible, is out of range, or when no rows are displayed.
        /// </summary>
        public static void displayDataGridRow(DataGridView view, int rowIndex = 0)
        {
            try
            {
                if (view == null || rowIndex < 0)
                {
                    return;
                }
                // Counts only fully displayed rows (false excludes a partly shown last row), so a
                // half-visible row is treated as off screen.
                var rowCount = view.DisplayedRowCount(false);

                int FirstDisplayedScrollingRowIndex = view.FirstDisplayedScrollingRowIndex;
                // Exclusive end of the visible range: with a first row of 10 and 5 rows shown it
                // is 15, so rows 10 to 14 are visible.
                int LastDisplayedIndex = FirstDisplayedScrollingRowIndex + rowCount;
                // The target must exist and must not already be the first displayed row; the inner
                // test then skips rows already on screen.
                if (rowCount > 0 && view.Rows.Count > rowIndex && view.FirstDisplayedScrollingRowIndex != rowIndex)
                {//需可视区刷新
                    if ((LastDisplayedIndex <= rowIndex) ||
                        (FirstDisplayedScrollingRowIndex > rowIndex))
                    {
                        // When the target is the row just above the view, the grid pages back a
                        // full screen instead of moving by one. With a first row of 10, 5 rows
                        // shown and rowIndex 9, the first row becomes 5, so rows 5 to 9 show with
                        // the target at the bottom. A rowIndex of 3 or 20 instead becomes the
                        // first displayed row.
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
    }
}
