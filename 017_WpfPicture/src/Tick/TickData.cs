/*
 * Holds one tick's values: price, previous price, traded and held volume, time and prior close. It
 * also holds cached screen Y positions for the price and the traded volume. The write-only scale
 * properties store the price range, the volume maximum and the drawing heights. When one of these
 * values actually changes, the setter recomputes the cached Y positions through CalPriceYValue and
 * CalVolYValue. Setting a price, a volume, picTopY or picVolTopY recomputes nothing, so those must
 * be set before the scale properties for the Y values to match.
 */
namespace WpfPicture.Tick
{
    public class TickData
    {
        /// <summary>
        /// Scale values start at 0, and the setters skip unchanged values, so assigning 0 first
        /// triggers no recomputation.
        /// </summary>
        private double priceMax;
        private double priceMin;
        private double screenTickHeight;

        private double volMax;
        private double screenVolHeight;
        
        private string _dateTime;//时间
        private double _newPrice;//最新价
        private double _newPriceY;//最新坐标点
        private double _tradeVol;//成交量
        private double _tradeVolY;//成交量坐标点
        private double _holdVol;//持仓量
        private double _yesDayPrice;//昨收
        private double _perPrice;//前面的价格
        private double _perPriceY;//前面的价格坐标点
        public string dateTime
        {
            get { return this._dateTime; }
            set { this._dateTime = value; }
        }
        public double newPrice
        {
            get { return this._newPrice; }
            set { this._newPrice = value; }
        }
        public double newPriceY
        {
            get { return this._newPriceY; }
            set { this._newPriceY = value; }
        }
        public double tradeVol
        {
            get { return this._tradeVol; }
            set { this._tradeVol = value; }
        }
        public double tradeVolY
        {
            get { return this._tradeVolY; }
            set { this._tradeVolY = value; }
        }
        public double holdVol
        {
            get { return this._holdVol; }
            set { this._holdVol = value; }
        }
        public double yesDayPrice
        {
            get { return this._yesDayPrice; }
            set { this._yesDayPrice = value; }
        }
        public double perPrice
        {
            get { return this._perPrice; }
            set { this._perPrice = value; }
        }
        public double perPriceY
        {
            get { return this._perPriceY; }
            set { this._perPriceY = value; }
        }

        public double PriceMax 
        {
            set
            {
                // A repeated value is ignored, leaving the cached newPriceY and perPriceY as they
                // were.
                if (this.priceMax != value)
                {
                    this.priceMax = value;
                    this.perPriceY = CalPriceYValue(this.perPrice);
                    this.newPriceY = CalPriceYValue(this.newPrice);
                }
            }
        }
        public double PriceMin 
        {
            set
            {
                if (this.priceMin != value)
                {
                    this.priceMin = value;
                    this.perPriceY = CalPriceYValue(this.perPrice);
                    this.newPriceY = CalPriceYValue(this.newPrice);
                }
            }
        }
        private double _picTopY;//价格区域顶部坐标Y值
        /// <summary>
        /// Changing the price area's top edge does not move the cached Y values until a price scale
        /// setter runs again with a new value.
        /// </summary>
        public double picTopY
        {
            get { return this._picTopY; }
            set { this._picTopY = value; }
        }
        public double ScreenTickHeight
        {
            set
            {
                if (this.screenTickHeight != value)
                {
                    this.screenTickHeight = value;
                    this.perPriceY = CalPriceYValue(this.perPrice);
                    this.newPriceY = CalPriceYValue(this.newPrice);
                }
            }
        }

        public double VolMax
        {
            set
            {
                // The volume Y is recomputed only here and in ScreenVolHeight, each time only when
                // the stored value changes.
                if (this.volMax != value)
                {
                    this.volMax = value;
                    this.tradeVolY = CalVolYValue(this.tradeVol);
                }
            }
        }
        private double _picVolTopY;//成交量区域顶部坐标Y值
        public double picVolTopY
        {
            get { return this._picVolTopY; }
            set { this._picVolTopY = value; }
        }
        public double ScreenVolHeight
        {
            set
            {
                if (this.screenVolHeight != value)
                {
                    this.screenVolHeight = value;
                    this.tradeVolY = CalVolYValue(this.tradeVol);
                }
            }
        }

        public TickData()
        {
        }
        /// <summary>
        /// 计算画的纵坐标
        /// </summary>
        /// <param name="yValue"></param>
        /// <returns></returns>
        private double CalPriceYValue(double yValue) 
        {
            // Maps a price linearly so that priceMax lands on picTopY and priceMin lands on
            // picTopY + screenTickHeight, because screen Y grows downward. With a range of 100 to
            // 110, height 200 and top 10, one price unit is 20 pixels, so price 105 becomes (110 -
            // 105) * 20 + 10 = 110. If priceMax equals priceMin, the double division yields
            // Infinity, and the result is Infinity or NaN rather than an exception.
            double meanHigh = screenTickHeight / (priceMax - priceMin);
            yValue = (priceMax - yValue) * meanHigh + picTopY;
            return yValue;
        }

        private double CalVolYValue(double yValue)
        {
            // Uses the same mapping for volume, with 0 as the bottom: volMax maps to picVolTopY
            // and 0 maps to picVolTopY + screenVolHeight. With volMax 1000, height 100 and top
            // 300, one unit is 0.1 pixel, so volume 250 becomes 750 * 0.1 + 300 = 375. A volMax of
            // 0 gives Infinity or NaN.
            double meanHigh = screenVolHeight / volMax;
            yValue = (volMax - yValue) * meanHigh + picVolTopY;
            return yValue;
        }
    }
}
