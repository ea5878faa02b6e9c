/*
 * Holds one account's funds figures, identifiers and grid colours as bindable properties. Each
 * public property wraps a private field. Its setter compares the incoming value with the stored
 * one, and only a real change stores it and raises PropertyChanged with the property's camelCase
 * name. Decimals compare by numeric value, strings through the null-safe ordinal string.Equals,
 * and brushes by reference. No setter reads or updates any other property, so related figures are
 * kept consistent only by whoever fills the object.
 */
namespace BaseLib.Bean
{
    using System;
    using System.ComponentModel;
    using System.Windows.Media;

    public partial class AccountInfoInner : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields use PascalCase and their properties use camelCase, the reverse of the
        /// usual pattern. For example, the field Available backs the property available, and
        /// bindings must use the camelCase name.
        /// </summary>
        private decimal Available;
        private decimal Balance;
        private string BrokerID;
        private decimal CashIn;
        private decimal Commission;
        private decimal CloseProfit;
        private decimal CurrMargin;
        private string CurrencyName;
        private string CurrencyNo;
        private decimal Deposit;
        private decimal Credit;
        private decimal DeliveryMargin;
        private decimal DongTaiQuanYi;
        private decimal ExchangeDeliveryMargin;
        private decimal ExchangeMargin;
        private decimal Fuying;
        private decimal FrozenCash;
        private decimal FrozenCommission;
        private decimal FrozenMargin;
        private decimal Interest;
        private decimal InterestBase;
        private decimal JingTaiQuanYi;
        private decimal Mortgage;
        private decimal PositionProfit;
        private decimal PreBalance;
        private decimal PreCredit;
        private decimal PreDeposit;
        private decimal PreMargin;
        private decimal PreMortgage;
        private decimal Reserve;
        private string SettlementID;
        private string TradingDay;
        private string UserID;
        /// <summary>
        /// Colour brushes sit among the data fields and follow the same notify-on-change setter
        /// pattern as the figures.
        /// </summary>
        private Brush databackcolor;
        private Brush datafontcolor;
        private Brush headerbackcolor;
        private Brush headerfontcolor;
        private decimal Withdraw;
        private decimal WithdrawQuota;
        /// <summary>
        /// Decimal fields start at 0 and string and brush fields start at null. A first assignment
        /// of 0 to a decimal therefore raises nothing.
        /// </summary>
        private decimal RiskRate;

        /// <summary>
        /// Raised once per real change, carrying the camelCase property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate to a local first means that a subscriber removed on another thread,
        /// between the null check and the call, cannot cause a null invocation. Because the method
        /// is private, only this class's setters can raise the event.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the thread that called the setter, before the
                // setter returns.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Decimal != ignores scale. If the field holds 1.0 and 1.00 is assigned, the two compare
        /// equal, nothing is stored and no event fires, so the old scale and any text formatted
        /// from it remain.
        /// </summary>
        public decimal available
        {
            get => 
                this.Available;
            set
            {
                // Skipping equal values keeps repeated pushes of the same figure from triggering
                // handlers.
                if (this.Available != value)
                {
                    this.Available = value;
                    // The field is written before the event, so a handler that reads available
                    // sees the new value.
                    this.OnPropertyChanged("available");
                }
            }
        }

        /// <summary>
        /// Stored exactly as given. Changing balance does not recompute or notify available or any
        /// other figure.
        /// </summary>
        public decimal balance
        {
            get => 
                this.Balance;
            set
            {
                if (this.Balance != value)
                {
                    this.Balance = value;
                    this.OnPropertyChanged("balance");
                }
            }
        }

        /// <summary>
        /// Static string.Equals is null-safe and ordinal. Going from null to "" counts as a change,
        /// and so does going from "a" to "A".
        /// </summary>
        public string brokerID
        {
            get => 
                this.BrokerID;
            set
            {
                if (!string.Equals(this.BrokerID, value))
                {
                    this.BrokerID = value;
                    this.OnPropertyChanged("brokerID");
                }
            }
        }

        /// <summary>
        /// There is no range check, so zero and negative amounts are stored like any other decimal.
        /// </summary>
        public decimal cashIn
        {
            get => 
                this.CashIn;
            set
            {
                if (this.CashIn != value)
                {
                    this.CashIn = value;
                    this.OnPropertyChanged("cashIn");
                }
            }
        }

        /// <summary>
        /// closeProfit and positionProfit are separate fields, and neither setter touches the
        /// other.
        /// </summary>
        public decimal closeProfit
        {
            get => 
                this.CloseProfit;
            set
            {
                if (this.CloseProfit != value)
                {
                    this.CloseProfit = value;
                    this.OnPropertyChanged("closeProfit");
                }
            }
        }

        /// <summary>
        /// A plain notified decimal. commission and frozenCommission are independent values.
        /// </summary>
        public decimal commission
        {
            get => 
                this.Commission;
            set
            {
                if (this.Commission != value)
                {
                    this.Commission = value;
                    this.OnPropertyChanged("commission");
                }
            }
        }

        /// <summary>
        /// currMargin is independent of preMargin, exchangeMargin and deliveryMargin, and each must
        /// be set on its own.
        /// </summary>
        public decimal currMargin
        {
            get => 
                this.CurrMargin;
            set
            {
                if (this.CurrMargin != value)
                {
                    this.CurrMargin = value;
                    this.OnPropertyChanged("currMargin");
                }
            }
        }

        /// <summary>
        /// currencyName and currencyNo are not linked. Setting the number does not look up or
        /// refresh the name.
        /// </summary>
        public string currencyName
        {
            get => 
                this.CurrencyName;
            set
            {
                if (!string.Equals(this.CurrencyName, value))
                {
                    this.CurrencyName = value;
                    this.OnPropertyChanged("currencyName");
                }
            }
        }

        public string currencyNo
        {
            get => 
                this.CurrencyNo;
            set
            {
                if (!string.Equals(this.CurrencyNo, value))
                {
                    this.CurrencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        public decimal deliveryMargin
        {
            get => 
                this.DeliveryMargin;
            set
            {
                if (this.DeliveryMargin != value)
                {
                    this.DeliveryMargin = value;
                    this.OnPropertyChanged("deliveryMargin");
                }
            }
        }

        /// <summary>
        /// deposit and withdraw are kept separately, and nothing here nets them into balance.
        /// </summary>
        public decimal deposit
        {
            get => 
                this.Deposit;
            set
            {
                if (this.Deposit != value)
                {
                    this.Deposit = value;
                    this.OnPropertyChanged("deposit");
                }
            }
        }

        /// <summary>
        /// credit has a matching preCredit, and both are independent stored values.
        /// </summary>
        public decimal credit
        {
            get => 
                    this.Credit;
            set
            {
                if (this.Credit != value)
                {
                    this.Credit = value;
                    this.OnPropertyChanged("credit");
                }
            }
        }

        /// <summary>
        /// Brushes compare by reference. Assigning a different brush object of the same colour
        /// still stores it and raises the event, while reassigning the same object does nothing.
        /// Null is accepted.
        /// </summary>
        public Brush dataBackColor
        {
            get => 
                this.databackcolor;
            set
            {
                if (this.databackcolor != value)
                {
                    this.databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        /// <summary>
        /// Same reference rule as dataBackColor. The data and header colours are four independent
        /// properties.
        /// </summary>
        public Brush dataFontColor
        {
            get => 
                this.datafontcolor;
            set
            {
                if (this.datafontcolor != value)
                {
                    this.datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// dongTaiQuanYi and jingTaiQuanYi are plain stored decimals, and neither is computed from
        /// the other figures in this class.
        /// </summary>
        public decimal dongTaiQuanYi
        {
            get => 
                this.DongTaiQuanYi;
            set
            {
                if (this.DongTaiQuanYi != value)
                {
                    this.DongTaiQuanYi = value;
                    this.OnPropertyChanged("dongTaiQuanYi");
                }
            }
        }

        /// <summary>
        /// exchangeDeliveryMargin sits beside deliveryMargin and exchangeMargin without any link
        /// between the three.
        /// </summary>
        public decimal exchangeDeliveryMargin
        {
            get => 
                this.ExchangeDeliveryMargin;
            set
            {
                if (this.ExchangeDeliveryMargin != value)
                {
                    this.ExchangeDeliveryMargin = value;
                    this.OnPropertyChanged("exchangeDeliveryMargin");
                }
            }
        }

        public decimal exchangeMargin
        {
            get => 
                this.ExchangeMargin;
            set
            {
                if (this.ExchangeMargin != value)
                {
                    this.ExchangeMargin = value;
                    this.OnPropertyChanged("exchangeMargin");
                }
            }
        }

        /// <summary>
        /// fuying follows the same decimal rule, so a value of 0 replacing 0.00 raises nothing.
        /// </summary>
        public decimal fuying
        {
            get => 
                this.Fuying;
            set
            {
                if (this.Fuying != value)
                {
                    this.Fuying = value;
                    this.OnPropertyChanged("fuying");
                }
            }
        }

        /// <summary>
        /// The three frozen amounts are set one at a time, so a handler may see a state where only
        /// some of them have changed.
        /// </summary>
        public decimal frozenCash
        {
            get => 
                this.FrozenCash;
            set
            {
                if (this.FrozenCash != value)
                {
                    this.FrozenCash = value;
                    this.OnPropertyChanged("frozenCash");
                }
            }
        }

        public decimal frozenCommission
        {
            get => 
                this.FrozenCommission;
            set
            {
                if (this.FrozenCommission != value)
                {
                    this.FrozenCommission = value;
                    this.OnPropertyChanged("frozenCommission");
                }
            }
        }

        public decimal frozenMargin
        {
            get => 
                this.FrozenMargin;
            set
            {
                if (this.FrozenMargin != value)
                {
                    this.FrozenMargin = value;
                    this.OnPropertyChanged("frozenMargin");
                }
            }
        }

        /// <summary>
        /// Header colours follow the same reference comparison as the data colours.
        /// </summary>
        public Brush headerBackColor
        {
            get => 
                this.headerbackcolor;
            set
            {
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        public Brush headerFontColor
        {
            get => 
                this.headerfontcolor;
            set
            {
                if (this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        /// <summary>
        /// interest and interestBase are separate, and setting the base does not recalculate
        /// interest.
        /// </summary>
        public decimal interest
        {
            get => 
                this.Interest;
            set
            {
                if (this.Interest != value)
                {
                    this.Interest = value;
                    this.OnPropertyChanged("interest");
                }
            }
        }

        public decimal interestBase
        {
            get => 
                this.InterestBase;
            set
            {
                if (this.InterestBase != value)
                {
                    this.InterestBase = value;
                    this.OnPropertyChanged("interestBase");
                }
            }
        }

        public decimal jingTaiQuanYi
        {
            get => 
                this.JingTaiQuanYi;
            set
            {
                if (this.JingTaiQuanYi != value)
                {
                    this.JingTaiQuanYi = value;
                    this.OnPropertyChanged("jingTaiQuanYi");
                }
            }
        }

        /// <summary>
        /// mortgage and preMortgage are separate, and nothing copies one into the other.
        /// </summary>
        public decimal mortgage
        {
            get => 
                this.Mortgage;
            set
            {
                if (this.Mortgage != value)
                {
                    this.Mortgage = value;
                    this.OnPropertyChanged("mortgage");
                }
            }
        }

        public decimal positionProfit
        {
            get => 
                this.PositionProfit;
            set
            {
                if (this.PositionProfit != value)
                {
                    this.PositionProfit = value;
                    this.OnPropertyChanged("positionProfit");
                }
            }
        }

        /// <summary>
        /// The pre* figures are not taken from their current counterparts here. Setting balance
        /// leaves preBalance as it was.
        /// </summary>
        public decimal preBalance
        {
            get => 
                this.PreBalance;
            set
            {
                if (this.PreBalance != value)
                {
                    this.PreBalance = value;
                    this.OnPropertyChanged("preBalance");
                }
            }
        }

        public decimal preCredit
        {
            get => 
                this.PreCredit;
            set
            {
                if (this.PreCredit != value)
                {
                    this.PreCredit = value;
                    this.OnPropertyChanged("preCredit");
                }
            }
        }

        public decimal preDeposit
        {
            get => 
                this.PreDeposit;
            set
            {
                if (this.PreDeposit != value)
                {
                    this.PreDeposit = value;
                    this.OnPropertyChanged("preDeposit");
                }
            }
        }

        /// <summary>
        /// preMargin has no tie to currMargin.
        /// </summary>
        public decimal preMargin
        {
            get => 
                this.PreMargin;
            set
            {
                if (this.PreMargin != value)
                {
                    this.PreMargin = value;
                    this.OnPropertyChanged("preMargin");
                }
            }
        }

        public decimal preMortgage
        {
            get => 
                this.PreMortgage;
            set
            {
                if (this.PreMortgage != value)
                {
                    this.PreMortgage = value;
                    this.OnPropertyChanged("preMortgage");
                }
            }
        }

        /// <summary>
        /// reserve is a plain notified decimal with no bounds.
        /// </summary>
        public decimal reserve
        {
            get => 
                this.Reserve;
            set
            {
                if (this.Reserve != value)
                {
                    this.Reserve = value;
                    this.OnPropertyChanged("reserve");
                }
            }
        }

        /// <summary>
        /// settlementID and tradingDay are kept as raw strings with no parsing, so "1" and "01"
        /// count as different values and raise the event.
        /// </summary>
        public string settlementID
        {
            get => 
                this.SettlementID;
            set
            {
                if (!string.Equals(this.SettlementID, value))
                {
                    this.SettlementID = value;
                    this.OnPropertyChanged("settlementID");
                }
            }
        }

        public string tradingDay
        {
            get => 
                this.TradingDay;
            set
            {
                if (!string.Equals(this.TradingDay, value))
                {
                    this.TradingDay = value;
                    this.OnPropertyChanged("tradingDay");
                }
            }
        }

        /// <summary>
        /// The property userID and its field UserID differ only in case. The event name is
        /// "userID".
        /// </summary>
        public string userID
        {
            get => 
                this.UserID;
            set
            {
                if (!string.Equals(this.UserID, value))
                {
                    this.UserID = value;
                    this.OnPropertyChanged("userID");
                }
            }
        }

        /// <summary>
        /// Setting withdraw does not lower available or balance.
        /// </summary>
        public decimal withdraw
        {
            get => 
                this.Withdraw;
            set
            {
                if (this.Withdraw != value)
                {
                    this.Withdraw = value;
                    this.OnPropertyChanged("withdraw");
                }
            }
        }

        /// <summary>
        /// withdrawQuota is stored as given and is not checked against withdraw or available.
        /// </summary>
        public decimal withdrawQuota
        {
            get => 
                this.WithdrawQuota;
            set
            {
                if (this.WithdrawQuota != value)
                {
                    this.WithdrawQuota = value;
                    this.OnPropertyChanged("withdrawQuota");
                }
            }
        }

        /// <summary>
        /// riskRate is stored, not derived. It changes only when assigned, not when margin or
        /// balance figures change.
        /// </summary>
        public decimal riskRate
        {
            get => 
                this.RiskRate;
            set
            {
                if (this.RiskRate != value)
                {
                    this.RiskRate = value;
                    this.OnPropertyChanged("riskRate");
                }
            }
        }
    }
}
