/*
 * Carries one fill to the UI with every field as text; TradeUIController keeps the newest fifty
 * and forwards each one to subscribers.
 */
namespace GroupTradeLib.Models
{
    /// <summary>
    /// 成交
    /// 用在与UI传递数据，所以全部都设计成了string.
    ///  这也方便ListView显示
    /// </summary>
    public class DealSimple
    {
        public string LoginUser { get; set; }

        public string DealNo { get; set; }

        public string Instrument { get; set; }

        public string TradeDirection { get; set; }

        public string Price { get; set; }

        public string Volume { get; set; }

        public string Time { get; set; }
    }
}
