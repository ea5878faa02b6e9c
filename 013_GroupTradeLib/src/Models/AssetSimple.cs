/*
 * Carries one funds account's figures from the trading core to the UI, almost all as text. Only
 * CurrencyRate is a decimal, and TradeUIController multiplies it by the parsed Available text when
 * it sums assets.
 */
namespace GroupTradeLib.Models
{
    /// <summary>
    /// 资金账号.
    /// 用在与UI传递数据，所以全部都设计成了string.
    /// 这也方便ListView显示
    /// </summary>
    public class AssetSimple
    {
        public string LoginUser { get; set; }

        public string AccountNo { get; set; }

        public string YAvailable { get; set; }

        public string Available { get; set; }

        public string Currency { get; set; }

        public decimal CurrencyRate { get; set; }

        public string Deposit { get; set; }

        public string Forzen { get; set; }

        public string todaySettle { get; set; }

        public string unsettleProfit { get; set; }

        public string unexpiredProfit { get; set; }

        public string credit { get; set; }
        
    }
}
