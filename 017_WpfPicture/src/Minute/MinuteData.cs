/*
 * Holds one point of an intraday price chart, with its price, trade volume and open interest, and
 * caches the screen Y position of the price, the previous price and the volume. Setting a price
 * bound, the volume maximum or a screen height recomputes the cached Y values, but only when the
 * new value differs from the stored one. Setting newPrice, perPrice, tradeVol, priceTop or
 * tradeVolTop recomputes nothing, so set these before the scale values, or the Y values stay stale
 * until a scale value changes.
 */
namespace WpfPicture.Minute
{
    /// <summary>
    /// 分时数据。包含一条线的所有数值。以及其他数据显示。分时和其他的都在这里面。
    /// </summary>
    public class MinuteData
    {
        /// <summary>
        /// 结算价。
        /// </summary>
        public double newPrice { get; set; }
        /// <summary>
        /// 价格在屏幕上的Y值位置。
        /// </summary>
        public double newPriceY { get; set; }
        /// <summary>
        /// 交易量。
        /// </summary>

        public double tradeVol { get; set; }
        /// <summary>
        /// 交易量的屏幕Y值位置。
        /// </summary>
        public double tradeVolY { get; set; }
        /// <summary>
        /// 持仓量。
        /// </summary>
        public double holdVol { get; set; }
        /// <summary>
        /// 价格线最大值。
        /// </summary>
        private double priceMaxValue;
        /// <summary>
        /// Together with priceMaxValue, sets the price range that is mapped onto priceScreenHeight
        /// pixels.
        /// </summary>
        private double priceMinValue;
        /// <summary>
        /// Pixel offset added to every price Y. Changing it triggers no recompute.
        /// </summary>
        public double priceTop;
        /// <summary>
        /// 设置价格线的最大值。
        /// </summary>
        public double PriceMaxValue
        {
            // Write-only setter. Both newPriceY and perPriceY are rebuilt, so the current and
            // previous price stay on the same scale.
            set
            {
                // 如果前后的2个值不相同，就说明 分时的最大值问题。
                if (priceMaxValue != value)
                {
                    priceMaxValue = value;
                    this.newPriceY = CalPriceY(newPrice);
                    this.perPriceY= CalPriceY(perPrice);
                }
            }
        }
        public double PriceMinValue
        {
            set
            {
                // 如果前后的2个值不相同，就说明 分时的最小值问题。
                if (priceMinValue != value)
                {
                    priceMinValue = value;
                    newPriceY = CalPriceY(newPrice);
                    perPriceY=CalPriceY(perPrice);
                }
            }
        }
        /// <summary>
        /// 价格屏幕高度
        /// </summary>
        private double priceScreenHeight;
        public double PriceScreenHeight
        {
            set
            {
                if (priceScreenHeight != value)
                {
                    priceScreenHeight = value;
                    newPriceY = CalPriceY(newPrice);
                    perPriceY=CalPriceY(perPrice);
                }
            }
        }
        /// <summary>
        /// 交易最大值
        /// </summary>
        private double tradeVolMax;
        public double TradeVolMax
        {
            set
            {
                if (tradeVolMax != value)
                {
                    tradeVolMax = value;
                    tradeVolY = CalVolY(tradeVol);
                }
            }
        }
        /// <summary>
        /// 交易屏幕高度
        /// </summary>
        private double tradeVolScreenHeight;
        /// <summary>
        /// The only scale property that can also be read.
        /// </summary>
        public double TradeVolScreenHeight
        {
            get
            {
                return tradeVolScreenHeight;
            }
            set
            {
                if (tradeVolScreenHeight != value)
                {
                    tradeVolScreenHeight = value;
                    tradeVolY = CalVolY(tradeVol);
                }
            }
        }
        /// <summary>
        /// Pixel offset added to every volume Y. Changing it triggers no recompute.
        /// </summary>
        public double tradeVolTop;
        /// <summary>
        /// 时间 年月日时分秒。24小时制
        /// </summary>
        public string dateTime { get; set; }
        /// <summary>
        /// 时间 年月日。
        /// </summary>
        public string tradeDay;
        /// <summary>
        /// 计算价格的Y值
        /// </summary>
        /// <param name="yValue"></param>
        /// <returns></returns>
        public double CalPriceY( double yValue)
        {
            // A height of zero means the scale is not set yet, so 0 is returned and the range is
            // never divided.
            if (this.priceScreenHeight == 0)
                return 0;
            // Example: height 200, max 110, min 100 gives 20 pixels per price unit. A price of 105
            // maps to (110 - 105) * 20 + priceTop = 100 + priceTop, so higher prices sit nearer
            // the top.
            double unit = this.priceScreenHeight / (priceMaxValue - priceMinValue);
            yValue = (priceMaxValue - yValue) * unit + priceTop;
            return yValue;
        }
        /// <summary>
        /// 计算交易量的Y值
        /// </summary>
        /// <param name="yValue"></param>
        /// <returns></returns>
        public double CalVolY(double yValue)
        {
            // 如果还没有设置。
            if (this.tradeVolScreenHeight == 0)
                return 0;
            // Volume is scaled from zero up to tradeVolMax. With height 50 and max 1000, a volume
            // of 400 maps to 600 * 0.05 + tradeVolTop = 30 + tradeVolTop, and a volume of 0 maps
            // to the bottom edge.
            double unit = this.tradeVolScreenHeight / tradeVolMax;
            yValue = (tradeVolMax - yValue) * unit + tradeVolTop;
            return yValue;
        }
        /// <summary>
        /// 昨日结算价。
        /// </summary>
        public double yesDayPrice { get; set; }
        /// <summary>
        /// 上个价格。主要用来判断线的颜色。
        /// </summary>
        public double perPrice { get; set; }
        /// <summary>
        /// 5日的数据 对应 的日期
        /// </summary>
        public int dayNum { get; set; }
        /// <summary>
        /// 上一个价格对应的Y值。画5日数据

        /// </summary>
        public double perPriceY { get; set; }
    }
}
