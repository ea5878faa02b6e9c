/*
 * Finds the quote behind an order and recomputes how many lots of each energy-centre position can
 * still be closed. The order lookup tries foreign futures first, matching both exchange and code.
 * It then tries domestic futures, spot gold and stocks by code alone. The closable counts are
 * rebuilt from the shared position list and the shared pending-order list in GlobalValues, and are
 * written back onto each position row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;

namespace BaseLib
{
    //程序（IxviVel）处理委托时调用而缺少的成员
    public static partial class BusinessFunction
    {
        /// <summary>
        /// 委托所属合约的行情：按交易所与代码找外盘期货，再按代码找内盘期货、现货、股票；都没有则为 null
        /// </summary>
        public static StockInfo GetStockByWeituo(WeiTuoInfo weituo)
        {
            // A null order yields null, so callers need only one null check on the result.
            if (weituo == null)
            {
                return null;
            }
            // The first non-null lookup wins, so a code present in several markets resolves to the
            // earliest source in this chain.
            return GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code)
                ?? GlobalFunctions.getStockInfoFuturesInner(weituo.code)
                ?? GlobalFunctions.getStockInfoSpotGold(weituo.code)
                ?? GlobalFunctions.getStockInfoStockHK(weituo.code);
        }

        /// <summary>
        /// 能源中心（INE）各持仓的可平数量：多头手数减去该合约卖出的平仓、平今挂单余量，空头手数减去买入的；
        /// 合计行由持仓汇总另算
        /// </summary>
        public static void ReCaculateAllHoldINEPingCangCnt()
        {
            // Close and close-today orders are filtered once here rather than once per position.
            List<GuaDanInfo> closing = GlobalValues.GuaDanDataListIne.Where(g => g.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG || g.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN).ToList();
            foreach (HoldInfoInner hold in GlobalValues.ChiCangDataListIne.ToList())
            {
                // The total row carries no contract of its own and is left for the summary logic.
                if (hold.code == GlobalConstants.baseChiCangTotal)
                {
                    continue;
                }
                // Pending sell closes reduce the long side and buy closes reduce the short side.
                // restNumber is parsed, so unparsable text counts as whatever PaseInt yields.
                int closingSale = closing.Where(g => g.code == hold.code && g.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(g => GlobalFunctions.PaseInt(g.restNumber));
                int closingBuy = closing.Where(g => g.code == hold.code && g.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(g => GlobalFunctions.PaseInt(g.restNumber));
                // Example: 5 long lots with sell-close orders resting 2 and 4 gives max(0, 5 - 6)
                // = 0, never a negative count.
                hold.pingcangBuyNumber = Math.Max(0, hold.totalHoldBuyNumber - closingSale);
                hold.pingcangSaleNumber = Math.Max(0, hold.totalHoldSaleNumber - closingBuy);
            }
        }
    }
}
