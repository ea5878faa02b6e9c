/*
 * Holds one trading account's funds snapshot as a bindable object. It carries identifiers,
 * currency, previous-period and current money figures, margins, profits and a risk rate, plus four
 * WPF brushes for header and data cell colours. Nothing here computes or checks a figure: callers
 * assign each value, and every setter stores it and raises PropertyChanged only when it differs
 * from what is held. A bound view therefore refreshes one property at a time, in the order the
 * caller writes them.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.Bean
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that WPF bindings on the camelCase properties re-read a
    /// value when its setter raises the event under that exact name. A misspelled name string would
    /// leave the view stale without any error.
    /// </summary>
    public class AccountInfoInner : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until a subscriber attaches. A binding engine subscribes when an instance becomes a
        /// binding source, so a lone instance raises into nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate into a local before the null check. A subscriber removed on another
        /// thread between the check and the call therefore cannot turn the invocation into a
        /// NullReferenceException. With no subscribers the call does nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Backing fields use PascalCase and the public properties camelCase. Outside code reads
        /// and writes through the properties so that every change is announced. On a fresh instance
        /// the strings are null and the decimals 0.
        /// </summary>
        private string CurrencyNo;
        private string CurrencyName;
        /// <summary>
        /// WPF media brushes used only for display colours. They never take part in any figure.
        /// </summary>
        private Brush headerbackcolor;
        private Brush headerfontcolor;
        private Brush databackcolor;
        private Brush datafontcolor;
        private string BrokerID;
        private string UserID;
        /// <summary>
        /// Money figures are decimal, so sums and differences that callers form stay exact in base
        /// ten instead of picking up binary rounding as double would.
        /// </summary>
        private decimal PreMortgage;
        private decimal PreCredit;
        private decimal PreDeposit;
        private decimal PreBalance;
        private decimal PreMargin;
        private decimal InterestBase;
        private decimal Interest;
        private decimal Deposit;
        private decimal Withdraw;
        private decimal FrozenMargin;
        private decimal FrozenCash;
        private decimal FrozenCommission;
        private decimal CurrMargin;
        private decimal CashIn;
        private decimal Commission;
        private decimal CloseProfit;
        private decimal PositionProfit;
        private decimal Fuying;
        private decimal Balance;
        private decimal Available;
        private decimal WithdrawQuota;
        private decimal Reserve;
        /// <summary>
        /// Trading day and settlement id are plain text, stored as given with no parsing, format or
        /// range check.
        /// </summary>
        private string TradingDay;
        private string SettlementID;
        private decimal Credit;
        private decimal Mortgage;
        private decimal ExchangeMargin;
        private decimal DeliveryMargin;
        private decimal ExchangeDeliveryMargin;
        private decimal JingTaiQuanYi;
        private decimal DongTaiQuanYi;
        private decimal RiskRate;
        /// <summary>
        /// Each setter keeps the same order: compare with the stored value, store, then notify.
        /// Assigning an equal value raises nothing. String comparison is by content, and null and
        /// an empty string count as different values, so switching between them notifies.
        /// </summary>
        public string currencyNo
        {
            get
            {
                return CurrencyNo;
            }
            set
            {
                if (CurrencyNo != value)
                {
                    CurrencyNo = value;
                    // Raised after the field is written. A handler that reads the property back
                    // during the callback therefore sees the new value; notifying first would show
                    // it the old one.
                    OnPropertyChanged("currencyNo");
                }
            }
        }
        public string currencyName
        {
            get
            {
                return CurrencyName;
            }
            set
            {
                if (CurrencyName != value)
                {
                    CurrencyName = value;
                    OnPropertyChanged("currencyName");
                }
            }
        }

        /// <summary>
        /// WPF brushes compare by reference here. Assigning a different Brush object with the same
        /// colour still stores it and notifies, while reassigning the same instance does not.
        /// </summary>
        public Brush headerBackColor
        {
            get
            {
                return headerbackcolor;
            }

            set
            {
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }

        /// <summary>
        /// Same reference-based check as headerBackColor. Sharing one brush instance across several
        /// rows keeps repeated assignments from raising events.
        /// </summary>
        public Brush headerFontColor
        {
            get
            {
                return headerfontcolor;
            }

            set
            {
                if (headerfontcolor != value)
                {
                    headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
        }
        public Brush dataBackColor
        {
            get
            {
                return databackcolor;
            }

            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
        }

        public Brush dataFontColor
        {
            get
            {
                return datafontcolor;
            }

            set
            {
                if (datafontcolor != value)
                {
                    datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
        }
        /// <summary>
        /// Broker and user identifiers are only stored. The class never uses them as a key, so two
        /// instances with the same pair are independent, and updating one leaves the other
        /// unchanged.
        /// </summary>
        public string brokerID
        {
            get
            {
                return BrokerID;
            }
            set
            {
                if (BrokerID != value)
                {
                    BrokerID = value;
                    OnPropertyChanged("brokerID");
                }
            }
        }
        public string userID
        {
            get
            {
                return UserID;
            }
            set
            {
                if (UserID != value)
                {
                    UserID = value;
                    OnPropertyChanged("userID");
                }
            }
        }
        /// <summary>
        /// Decimal comparison is by numeric value and ignores scale. With 1.0m stored, assigning
        /// 1.00m counts as equal, so no event fires and the field keeps scale 1. This shows if a
        /// view formats the raw decimal without a fixed pattern.
        /// </summary>
        public decimal preMortgage
        {
            get
            {
                return PreMortgage;
            }
            set
            {
                if (PreMortgage != value)
                {
                    PreMortgage = value;
                    OnPropertyChanged("preMortgage");
                }
            }
        }
        public decimal preCredit
        {
            get
            {
                return PreCredit;
            }
            set
            {
                if (PreCredit != value)
                {
                    PreCredit = value;
                    OnPropertyChanged("preCredit");
                }
            }
        }
        public decimal preDeposit
        {
            get
            {
                return PreDeposit;
            }
            set
            {
                if (PreDeposit != value)
                {
                    PreDeposit = value;
                    OnPropertyChanged("preDeposit");
                }
            }
        }
        /// <summary>
        /// Stored as given. It is not linked to balance or to any current-period figure, so
        /// changing it does not notify those properties.
        /// </summary>
        public decimal preBalance
        {
            get
            {
                return PreBalance;
            }
            set
            {
                if (PreBalance != value)
                {
                    PreBalance = value;
                    OnPropertyChanged("preBalance");
                }
            }
        }
        public decimal preMargin
        {
            get
            {
                return PreMargin;
            }
            set
            {
                if (PreMargin != value)
                {
                    PreMargin = value;
                    OnPropertyChanged("preMargin");
                }
            }
        }
        public decimal interestBase
        {
            get
            {
                return InterestBase;
            }
            set
            {
                if (InterestBase != value)
                {
                    InterestBase = value;
                    OnPropertyChanged("interestBase");
                }
            }
        }
        public decimal interest
        {
            get
            {
                return Interest;
            }
            set
            {
                if (Interest != value)
                {
                    Interest = value;
                    OnPropertyChanged("interest");
                }
            }
        }
        /// <summary>
        /// Deposit and withdraw are independent stored amounts. Setting either does not adjust
        /// balance or available; the caller must assign those too to keep the snapshot consistent.
        /// </summary>
        public decimal deposit
        {
            get
            {
                return Deposit;
            }
            set
            {
                if (Deposit != value)
                {
                    Deposit = value;
                    OnPropertyChanged("deposit");
                }
            }
        }
        public decimal withdraw
        {
            get
            {
                return Withdraw;
            }
            set
            {
                if (Withdraw != value)
                {
                    Withdraw = value;
                    OnPropertyChanged("withdraw");
                }
            }
        }
        /// <summary>
        /// Frozen amounts are separate values. Setting frozenMargin, frozenCash or frozenCommission
        /// does not move available or currMargin.
        /// </summary>
        public decimal frozenMargin
        {
            get
            {
                return FrozenMargin;
            }
            set
            {
                if (FrozenMargin != value)
                {
                    FrozenMargin = value;
                    OnPropertyChanged("frozenMargin");
                }
            }
        }
        public decimal frozenCash
        {
            get
            {
                return FrozenCash;
            }
            set
            {
                if (FrozenCash != value)
                {
                    FrozenCash = value;
                    OnPropertyChanged("frozenCash");
                }
            }
        }
        public decimal frozenCommission
        {
            get
            {
                return FrozenCommission;
            }
            set
            {
                if (FrozenCommission != value)
                {
                    FrozenCommission = value;
                    OnPropertyChanged("frozenCommission");
                }
            }
        }
        /// <summary>
        /// Negative and zero values are accepted like any other decimal. No setter in this class
        /// rejects or clamps a figure.
        /// </summary>
        public decimal currMargin
        {
            get
            {
                return CurrMargin;
            }
            set
            {
                if (CurrMargin != value)
                {
                    CurrMargin = value;
                    OnPropertyChanged("currMargin");
                }
            }
        }
        public decimal cashIn
        {
            get
            {
                return CashIn;
            }
            set
            {
                if (CashIn != value)
                {
                    CashIn = value;
                    OnPropertyChanged("cashIn");
                }
            }
        }
        public decimal commission
        {
            get
            {
                return Commission;
            }
            set
            {
                if (Commission != value)
                {
                    Commission = value;
                    OnPropertyChanged("commission");
                }
            }
        }
        /// <summary>
        /// Close and position profit are held separately. Nothing sums them, so a view showing a
        /// total must compute it itself.
        /// </summary>
        public decimal closeProfit
        {
            get
            {
                return CloseProfit;
            }
            set
            {
                if (CloseProfit != value)
                {
                    CloseProfit = value;
                    OnPropertyChanged("closeProfit");
                }
            }
        }
        public decimal positionProfit
        {
            get
            {
                return PositionProfit;
            }
            set
            {
                if (PositionProfit != value)
                {
                    PositionProfit = value;
                    OnPropertyChanged("positionProfit");
                }
            }
        }
        public decimal fuying
        {
            get
            {
                return Fuying;
            }
            set
            {
                if (Fuying != value)
                {
                    Fuying = value;
                    OnPropertyChanged("fuying");
                }
            }
        }
        /// <summary>
        /// Not recomputed from deposit, withdraw, commission or profit. It changes only when a
        /// caller assigns it, and only this name is raised.
        /// </summary>
        public decimal balance
        {
            get
            {
                return Balance;
            }
            set
            {
                if (Balance != value)
                {
                    Balance = value;
                    OnPropertyChanged("balance");
                }
            }
        }
        /// <summary>
        /// Like balance, available is taken as given. A caller updating several figures triggers
        /// one PropertyChanged per changed property, so a view may briefly show a mix of old and
        /// new values between assignments.
        /// </summary>
        public decimal available
        {
            get
            {
                return Available;
            }
            set
            {
                if (Available != value)
                {
                    Available = value;
                    OnPropertyChanged("available");
                }
            }
        }
        /// <summary>
        /// Another independent stored figure. No relation to available or balance is enforced here.
        /// </summary>
        public decimal withdrawQuota
        {
            get
            {
                return WithdrawQuota;
            }
            set
            {
                if (WithdrawQuota != value)
                {
                    WithdrawQuota = value;
                    OnPropertyChanged("withdrawQuota");
                }
            }
        }
        public decimal reserve
        {
            get
            {
                return Reserve;
            }
            set
            {
                if (Reserve != value)
                {
                    Reserve = value;
                    OnPropertyChanged("reserve");
                }
            }
        }
        /// <summary>
        /// Text compare: values that differ only in formatting count as different and notify, even
        /// if a reader would treat them as the same day.
        /// </summary>
        public string tradingDay
        {
            get
            {
                return TradingDay;
            }
            set
            {
                if (TradingDay != value)
                {
                    TradingDay = value;
                    OnPropertyChanged("tradingDay");
                }
            }
        }
        public string settlementID
        {
            get
            {
                return SettlementID;
            }
            set
            {
                if (SettlementID != value)
                {
                    SettlementID = value;
                    OnPropertyChanged("settlementID");
                }
            }
        }
        /// <summary>
        /// Credit and mortgage mirror preCredit and preMortgage as separate fields. Setting one
        /// never copies to or compares with the other.
        /// </summary>
        public decimal credit
        {
            get
            {
                return Credit;
            }
            set
            {
                if (Credit != value)
                {
                    Credit = value;
                    OnPropertyChanged("credit");
                }
            }
        }
        public decimal mortgage
        {
            get
            {
                return Mortgage;
            }
            set
            {
                if (Mortgage != value)
                {
                    Mortgage = value;
                    OnPropertyChanged("mortgage");
                }
            }
        }
        /// <summary>
        /// The three margin figures below are distinct fields. Assigning one raises only its own
        /// name, so each bound column refreshes independently.
        /// </summary>
        public decimal exchangeMargin
        {
            get
            {
                return ExchangeMargin;
            }
            set
            {
                if (ExchangeMargin != value)
                {
                    ExchangeMargin = value;
                    OnPropertyChanged("exchangeMargin");
                }
            }
        }
        public decimal deliveryMargin
        {
            get
            {
                return DeliveryMargin;
            }
            set
            {
                if (DeliveryMargin != value)
                {
                    DeliveryMargin = value;
                    OnPropertyChanged("deliveryMargin");
                }
            }
        }
        public decimal exchangeDeliveryMargin
        {
            get
            {
                return ExchangeDeliveryMargin;
            }
            set
            {
                if (ExchangeDeliveryMargin != value)
                {
                    ExchangeDeliveryMargin = value;
                    OnPropertyChanged("exchangeDeliveryMargin");
                }
            }
        }
        /// <summary>
        /// Stored and notified like the other decimals. Nothing links it to dongTaiQuanYi, balance
        /// or riskRate.
        /// </summary>
        public decimal jingTaiQuanYi
        {
            get
            {
                return JingTaiQuanYi;
            }
            set
            {
                if (JingTaiQuanYi != value)
                {
                    JingTaiQuanYi = value;
                    OnPropertyChanged("jingTaiQuanYi");
                }
            }
        }
        public decimal dongTaiQuanYi
        {
            get
            {
                return DongTaiQuanYi;
            }
            set
            {
                if (DongTaiQuanYi != value)
                {
                    DongTaiQuanYi = value;
                    OnPropertyChanged("dongTaiQuanYi");
                }
            }
        }
        /// <summary>
        /// Set from outside like every other figure. Nothing here divides values or checks the
        /// range, so any decimal, including zero or a negative, is stored and shown.
        /// </summary>
        public decimal riskRate
        {
            get
            {
                return RiskRate;
            }
            set
            {
                if (RiskRate != value)
                {
                    RiskRate = value;
                    OnPropertyChanged("riskRate");
                }
            }
        }
    }
}
