/*
 * Represents one price level of a live buy or sell book for binding. Direction and level are fixed
 * at construction, and the localised level title is resolved once in the constructor. Price and
 * Quantity are text and QuantityPCT a decimal share, each raising PropertyChanged on change.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{    
    /// <summary>
    /// 实时买卖盘数量价格信息
    /// </summary>
    public class MarketPriceLevelInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="direct">买卖方向</param>
        /// <param name="level">档位</param>
        public MarketPriceLevelInfo(BuySellDirection direct, int level)
        {
            this.Direct = direct;
            this.Level = level;
            // A direction other than Buy or Sell leaves LevelTitle null, since neither branch
            // runs.
            if (Direct == BuySellDirection.Buy)
            {
                // The level number is appended to the resource key, e.g. a buy level 3 looks up
                // "Common_comboBox_BuyFivePrice_Name_3". The title is not refreshed later if the
                // language changes.
                LevelTitle = ZDExtensionMethods.ResourceValue("Common_comboBox_BuyFivePrice_Name_" + Level);
            }
            else if (Direct == BuySellDirection.Sell)
            {
                LevelTitle = ZDExtensionMethods.ResourceValue("Common_comboBox_SaleFivePrice_Name_" + Level);
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public BuySellDirection Direct { get; private set; }
        /// <summary>
        /// 五档等级
        /// </summary>
        public int Level { get; private set; }

        /// <summary>
        /// 买卖五档标题
        /// </summary>
        public string LevelTitle { get; private set; }

        private string prcie;
        /// <summary>
        /// 价格
        /// </summary>
        public string Price 
        {
            get { return prcie; }
            set 
            {
                // Text comparison: the same price in a different format, such as "10" and "10.0",
                // counts as a change.
                if (prcie != value) 
                {
                    prcie = value;
                    OnPropertyChanged("Price");
                }
            }
        }

        private string quantity;
        /// <summary>
        /// 数量
        /// </summary>
        public string Quantity 
        {
            get { return quantity; }
            set 
            {
                if (quantity != value) 
                {
                    quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
        }

        private decimal quantityPCT;
        /// <summary>
        /// 数量百分比
        /// </summary>
        public decimal QuantityPCT 
        {
            get { return quantityPCT; }
            set 
            {
                // Decimal equality ignores trailing zeros, so changing 0.5 to 0.50 raises nothing.
                if (quantityPCT != value) 
                {
                    quantityPCT = value;
                    OnPropertyChanged("QuantityPCT");
                }
            }
        }

        /// <summary>
        /// 属性值发生变化时触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 属性发生变化过后触发
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Protected so a subclass can raise notifications for properties of its own.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
