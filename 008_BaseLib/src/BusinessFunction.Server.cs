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
            if (weituo == null)
            {
                return null;
            }
            return GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code)
                ?? GlobalFunctions.getStockInfoFuturesInner(weituo.code)
                ?? GlobalFunctions.getStockInfoSpotGold(weituo.code)
                ?? GlobalFunctions.getStockInfoStockHK(weituo.code);
        }
    }
}
