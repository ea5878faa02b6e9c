/*
 * Holds one instrument's long and short position as text; TradeUIController parses LongVolume and
 * ShortVolume as integers when asked for position sizes.
 */
namespace GroupTradeLib.Models
{
    /// <summary>
    /// 持仓数据
    /// 用在与UI传递数据，所以全部都设计成了string.
    /// 这也方便ListView显示
    /// </summary>
    public class HoldSimple
    {
        public string LoginUser { get; set; }

        public string Instrument { get; set; }

        public string LongVolume { get; set; }

        public string LongAvgPrice { get; set; }

        public string ShortVolume { get; set; }

        public string ShortAvgPrice { get; set; }
    }
}
