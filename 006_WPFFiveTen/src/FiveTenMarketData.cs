using System.Reflection;

namespace WPFFiveTen
{
    /// <summary>
    /// 十档行情数据: the quote that FiveTenPic draws (level 1 in last*, levels 2-10 in Buy/Sale*N).
    /// </summary>
    public class FiveTenMarketData
    {
        public string key = "";
        public string code = "";
        public string lastPrice, lastOpen, lastHigh, lastLow, lastOldClose, upDown, upDownPercent;
        public string lastNumber, lastFilledNumber, lastHoldNumber;
        public string lastBuyPrice, lastBuyNumber, lastSalePrice, lastSaleNumber;
        public string BuyPrice2, BuyPrice3, BuyPrice4, BuyPrice5, BuyPrice6, BuyPrice7, BuyPrice8, BuyPrice9, BuyPrice10;
        public string BuyNumber2, BuyNumber3, BuyNumber4, BuyNumber5, BuyNumber6, BuyNumber7, BuyNumber8, BuyNumber9, BuyNumber10;
        public string SalePrice2, SalePrice3, SalePrice4, SalePrice5, SalePrice6, SalePrice7, SalePrice8, SalePrice9, SalePrice10;
        public string SaleNumber2, SaleNumber3, SaleNumber4, SaleNumber5, SaleNumber6, SaleNumber7, SaleNumber8, SaleNumber9, SaleNumber10;
        public string hideBuyPrice, hideBuyNumber, hideSalePrice, hideSaleNumber;

        /// <summary>
        /// 清空行情: every value becomes empty, so the panel draws no prices.
        /// </summary>
        public void ClearData()
        {
            foreach (FieldInfo f in GetType().GetFields())
                f.SetValue(this, "");
        }
    }

    /// <summary>
    /// 成交明细的一行
    /// </summary>
    public class TradeData
    {
        public string timeValue;
        public string priceValue;
        public string numValue;
        public string typeValue;
    }
}
