/*
 * Builds order-ticket defaults: a quantity chosen by direction name, numbered local order ids for
 * strategies, and the open/close flag for a new order. The default quantity turns the direction
 * name into a direction code and passes it on. Strategy ids come from one counter in GlobalValues,
 * guarded by a shared lock. Automatic open/close sums the opposite side's holdings of the same
 * code in GlobalValues.ChiCangDataCNList and compares them with the order quantity.
 */
using System;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// Members the order tickets of VelnoVik call: default quantity by direction name, local
    /// order numbers of strategies, and automatic open/close.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 默认下单数量：buySale 为买卖名称（买/卖）
        /// </summary>
        public static string getDefaultOrderNumberByStockInfo(StockInfo stock, string buySale, bool isFiveTenFill)
        {
            // Only the sell name maps to "2"; the buy name, an empty string or any other text maps
            // to "1". The third argument is always passed as an empty string.
            return getDefaultOrderNumber(stock, buySale == GlobalConstants.TRADE_BUYSALE_SALE ? "2" : "1", "", isFiveTenFill);
        }

        /// <summary>
        /// 获取策略本地单号
        /// </summary>
        public static string getNextLocalNumberStrategy()
        {
            // The increment and the read happen as one step under the lock, so two strategies
            // asking at once never get the same number.
            lock (GlobalValues.lockStrategyLocanNo)
            {
                GlobalValues.localCurrentNumberStrategy++;
                // The id is the prefix constant with the counter appended as text. For example, if
                // the counter goes from 4 to 5, the id is the prefix followed by "5".
                return GlobalConstants.STRATEGY_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStrategy;
            }
        }

        /// <summary>
        /// 自动开平：反向持仓足够时平仓（支持平今的交易所先平今仓），否则开仓；其它开平原样返回，
        /// 不支持平今的交易所平今改为平仓
        /// </summary>
        public static string setKaiPingByStockInfo(StockInfo stock, string buySale, string kaiping, string orderNumber)
        {
            string result = kaiping;
            try
            {
                // Only the auto flag is worked out from holdings. Any other flag is returned
                // unchanged, except close-today on an exchange that does not support it.
                if (kaiping == GlobalConstants.TRADE_KAIPING_AUTO)
                {
                    int total = 0;
                    int today = 0;
                    // A buy closes sell-side holdings, so it sums the sale numbers; a sell sums
                    // the buy numbers. Rows with the same code are added together. Any other
                    // direction leaves both sums at 0.
                    foreach (HoldInfoInner hold in GlobalValues.ChiCangDataCNList)
                    {
                        if (hold.code != stock.code)
                        {
                            continue;
                        }
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            total += hold.totalHoldSaleNumber;
                            today += hold.todayHoldSaleNumber;
                        }
                        else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            total += hold.totalHoldBuyNumber;
                            today += hold.todayHoldBuyNumber;
                        }
                    }
                    int number = PaseInt(orderNumber);
                    // Example: total 10, today 3, on an exchange that supports close-today. An
                    // order of 5 gives close, because 3 < 5 and 10 - 3 = 7 ≥ 5. An order of 12
                    // gives open, because 10 < 12.
                    if (total < number)
                    {
                        result = GlobalConstants.TRADE_KAIPING_KAICANG;
                    }
                    else if (!isSupportPingJin(stock.jiaoyisuo))
                    {
                        result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                    }
                    else if (today >= number)
                    {
                        result = GlobalConstants.TRADE_KAIPING_PINGJIN;
                    }
                    else if (total - today >= number)
                    {
                        result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                    }
                    else
                    {
                        // Empty when the holdings cover the quantity only by combining today's and
                        // older positions. For example, total 10, today 3 and an order of 8 give
                        // "", because neither 3 nor 7 reaches 8.
                        result = "";
                    }
                }
                else if (kaiping == GlobalConstants.TRADE_KAIPING_PINGJIN && !isSupportPingJin(stock.jiaoyisuo))
                {
                    result = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
            }
            catch (Exception ex)
            {
                // After an exception, the result reached so far is returned. If the exception came
                // before any change, that is the kaiping passed in.
                logException(ex);
            }
            return result;
        }
    }
}
