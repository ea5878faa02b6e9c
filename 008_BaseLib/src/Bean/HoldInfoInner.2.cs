using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.Bean
{
    /// <summary>
    /// Bindable position record behind the holdings grids. Every notifying setter compares the new
    /// value with the old one first. It raises PropertyChanged only on a real change, so assigning
    /// the same value again does nothing. Public fields and the status auto-property raise nothing,
    /// and data binding cannot see the fields at all.
    /// </summary>
    public partial class HoldInfoInner : INotifyPropertyChanged
    {








        private string CodeType;



        private string TouJi;
        /// <summary>
        /// Int counters start at zero, so setting zero on a new record raises nothing.
        /// </summary>
        private int YestodayHoldNum;
        /// <summary>
        /// holdNum, yestodayHoldNum, the frozen counts and the zuhe counts are each stored as
        /// given. This class keeps no sum across them; todayHoldNum is the only derived count.
        /// </summary>
        private int HoldNum;
        
        private int BuyFrozenNum;
        private int SaleFrozenNum;
        /// <summary>
        /// Decimal inequality compares numeric value and ignores scale. Changing 1.0m to 1.00m
        /// raises nothing, even though the two print differently.
        /// </summary>
        private decimal BuyFrozenMoney;
        private decimal SaleFrozenMoney;
        private int OpenNum;
        private int CloseNum;
        private decimal OpenMoney;
        private decimal CloseMoney;
        private int ZuheHoldNum;
        private int ZuheBuyFrozenNum;
        private int ZuheSaleFrozenNum;
        private decimal CloseProfitByDate;
        private decimal CloseProfitByTrade;
        /// <summary>
        /// Also written by the todayHoldBuyNumber and todayHoldSaleNumber setters below. A value
        /// set here directly stands only until one of those two sides changes, and then the sum
        /// replaces it.
        /// </summary>
        private int TodayHoldNum;
        /// <summary>
        /// Both rates are stored as given. Nothing in this class applies them to useMargin or
        /// exchangeMargin.
        /// </summary>
        private decimal MarginRateByMoney;
        private decimal MarginRateByVolume;

        private int TotalHoldBuyNumber;		        private int TotalHoldSaleNumber;		        private string TotalHoldBuyAdvPrice;

 //总开卖均价


        private string TotalHoldSaleAdvPrice;
        private int TodayHoldBuyNumber;		        private int TodayHoldSaleNumber;		        private string OpenPriceBuy;        private string OpenPriceSale;

        private string FuyingBuy;        private string FuyingSale;        private string UseMarginBuy;
        private string UseMarginSale;
        private int PingcangBuyNumber;
        private int PingcangSaleNumber;
    }
}
