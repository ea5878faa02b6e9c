/*
 * Defines two base types for trade data records. The first is a detail type with identity, price
 * and profit values. The second is a total type that adds volumes, order counts, margin and sale
 * figures. Most values are strings, except that Direction is a BuySellDirection and three sale
 * rates are decimals. All members are virtual auto-properties that raise nothing themselves, and
 * the PropertyChanged event is available for overriding members to raise through
 * OnPropertyChanged.
 */
namespace BaseLib.Bean
{
    using BaseLib;
    using System.ComponentModel;

    /// <summary>
    /// Derives from TradeDataInfoBase and adds change notification, though no member here raises
    /// it.
    /// </summary>
    public class HoldInfoDetailBase : TradeDataInfoBase, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so that derived types can announce changes. The local copy avoids a null call
        /// if the last handler detaches between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Virtual so that derived classes can override it with notifying setters. As written,
        /// assigning a value stores it silently.
        /// </summary>
        public virtual string AccountNo { get; set; }

        public virtual string BuySale { get; set; }

        public virtual string Code { get; set; }

        public virtual BuySellDirection Direction { get; set; }

        public virtual string DeliveryDate { get; set; }

        public virtual string ExchangeCode { get; set; }

        public virtual string FloatingPL { get; set; }

        public virtual string HoldPrice { get; set; }

        public virtual string HoldType { get; set; }

        public virtual string HoldVol { get; set; }

        public virtual string LatestPrice { get; set; }

        public virtual string Name { get; set; }

        public virtual string OpenPrice { get; set; }

        public virtual string OptionValue { get; set; }

        public virtual string TodayTotalProfit { get; set; }

        public virtual string CodeType { get; set; }
    }

    /// <summary>
    /// Inherits every detail property and the event. Listing INotifyPropertyChanged again adds
    /// nothing new to the contract.
    /// </summary>
    public class HoldInfoTotalBase : HoldInfoDetailBase, INotifyPropertyChanged
    {
        public virtual string CanTradeVol { get; set; }

        public virtual string NearLOrderString { get; set; }

        public virtual string NearPOrderString { get; set; }

        public virtual string Royalty { get; set; }

        public virtual string LOrderCnt { get; set; }

        public virtual string POrderCnt { get; set; }

        public virtual string TLOrderCnt { get; set; }

        public virtual string OptionProfit { get; set; }

        public virtual string UsedMargin { get; set; }

        public virtual string FTodayBuyVol { get; set; }

        public virtual string MarketMoney { get; set; }

        public virtual string ProfitRate { get; set; }

        public virtual string FMortgagePercent { get; set; }

        public virtual string FMortgageMoney { get; set; }

        public virtual string FUnsettleVol { get; set; }

        public virtual string FHkexT1 { get; set; }

        public virtual string FHkexT2 { get; set; }

        public virtual string FHkexT3 { get; set; }

        public virtual string FTotalBuyVol { get; set; }

        public virtual string FTotalSellVol { get; set; }

        public virtual string FOpenDate { get; set; }

        public virtual string SellHoldVol { get; set; }

        public virtual string FFrozenVol { get; set; }

        public virtual string FAvailableForSale { get; set; }

        /// <summary>
        /// These three are the only numeric members in this type, and the other values are strings.
        /// </summary>
        public virtual decimal FSellRate { get; set; }

        public virtual decimal FSellRateKeep { get; set; }

        public virtual decimal FSellMax { get; set; }

        public virtual string OnSaleVol { get; set; }

        public virtual string CurrencyNo { get; set; }
    }
}
