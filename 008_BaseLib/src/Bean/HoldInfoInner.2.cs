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
    public class HoldInfoInner : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners run synchronously, on whichever thread calls the setter, before the setter
        /// returns.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null test. A subscriber removed on
            // another thread between the test and the call then cannot leave a null delegate to
            // invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Private fields carry the capitalised name and public properties the lower-case one. The
        /// string passed to OnPropertyChanged must be the public, lower-case name exactly, or bound
        /// views will not refresh.
        /// </summary>
        private string LocalUpdateTime;
        public string localUpdateTime
        {
            set 
            {
                // String inequality compares content, so re-assigning the same text raises
                // nothing. Null and an empty string compare unequal, so swapping one for the other
                // does raise a notification.
                if(LocalUpdateTime != value)
                {
                    LocalUpdateTime = value;
                    OnPropertyChanged("localUpdateTime");
                }
            }
            get { return LocalUpdateTime; }            
        }

        private string ServerUpdateTime;
        public string serverUpdateTime
        {
            set
            {
                if (ServerUpdateTime != value)
                {
                    ServerUpdateTime = value;
                    OnPropertyChanged("serverUpdateTime");
                }
            }
            get { return ServerUpdateTime; }
        }

        private string MachineID;
        public string machineID
        {
            set
            {
                if (MachineID != value)
                {
                    MachineID = value;
                    OnPropertyChanged("machineID");
                }
            }
            get { return MachineID; }
        }
        private string StrategyID;
        public string strategyID
        {
            set
            {
                if (StrategyID != value)
                {
                    StrategyID = value;
                    OnPropertyChanged("strategyID");
                }
            }
            get { return StrategyID; }
        }
        private string StrategyName;
        public string strategyName
        {
            set
            {
                if (StrategyName != value)
                {
                    StrategyName = value;
                    OnPropertyChanged("strategyName");
                }
            }
            get { return StrategyName; }
        }
        private string Jiaoyisuo_code;
        public string jiaoyisuo_code
        {
            set
            {
                if (Jiaoyisuo_code != value)
                {
                    Jiaoyisuo_code = value;
                    OnPropertyChanged("jiaoyisuo_code");
                }
            }
            get { return Jiaoyisuo_code; }
        }
        private string Name;
        public string name
        {
            set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("name");
                }
            }
            get { return Name; }
        }
        private string CurrencyNo;
        public string currencyNo
        {
            set
            {
                if (CurrencyNo != value)
                {
                    CurrencyNo = value;
                    OnPropertyChanged("currencyNo");
                }
            }
            get { return CurrencyNo; }
        }
        private string CurrencyName;
        public string currencyName
        {
            set
            {
                if (CurrencyName != value)
                {
                    CurrencyName = value;
                    OnPropertyChanged("currencyName");
                }
            }
            get { return CurrencyName; }
        }

        /// <summary>
        /// Brush defines no equality operator, so this is a reference comparison. A new brush of
        /// the same colour still raises a notification. Changing the colour inside the existing
        /// brush raises none from this class.
        /// </summary>
        private Brush headerbackcolor;
        public Brush headerBackColor
        {
            set
            {
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
            get { return headerbackcolor; }
        }
        private Brush headerfontcolor;
        public Brush headerFontColor
        {
            set
            {
                if (headerfontcolor != value)
                {
                    headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
            get { return headerfontcolor; }
        }
        private Brush databackcolor;
        public Brush dataBackColor
        {
            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
            get { return databackcolor; }
        }
        private Brush datafontcolor;
        public Brush dataFontColor
        {
            set
            {
                if (datafontcolor != value)
                {
                    datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
            get { return datafontcolor; }
        }


        /// <summary>
        /// Starts as null. Assigning null to a fresh record raises nothing, because the values
        /// already match.
        /// </summary>
        private string HoldType;

        public string holdType
        {
            set {
                if (HoldType != value)
                {
                    HoldType = value;
                    OnPropertyChanged("holdType");
                }
            }
            get { return HoldType; }
        }
        /// <summary>
        /// Prices here are display text, compared as text. "10.5" replacing "10.50" counts as a
        /// change and raises a notification.
        /// </summary>
        private string CurrPrice;
        public string currPrice
        {
            get
            {
                return CurrPrice;
            }
            set
            {
                if (CurrPrice != value)
                {
                    CurrPrice = value;
                    OnPropertyChanged("currPrice");
                }
            }
        }
        private string CodeType;
        public string codeType
        {
            get
            {
                return CodeType;
            }
            set
            {
                if (CodeType != value)
                {
                    CodeType = value;
                    OnPropertyChanged("codeType");
                }
            }
        }
        /// <summary>
        /// Auto-property: writing it raises no PropertyChanged, so a cell bound to status does not
        /// refresh on its own.
        /// </summary>
        public int status { get; set; }


        /// <summary>
        /// Public field, not a property. Binding cannot reach it, and writing it notifies nothing.
        /// </summary>
        public int dotLen;

        private string Code;
        public string code
        {
            set
            {
                if(Code != value)
                {
                    Code = value;
                    OnPropertyChanged("code");
                }
            }
            get { return Code; }
        }
        private string BrokerID;
        public string brokerID
        {
            set
            {
                if (BrokerID != value)
                {
                    BrokerID = value;
                    OnPropertyChanged("brokerID");
                }
            }
            get { return BrokerID; }
        }
        private string UserID;
        public string userID
        {
            set
            {
                if (UserID != value)
                {
                    UserID = value;
                    OnPropertyChanged("userID");
                }
            }
            get { return UserID; }
        }
        private string BuySale;
        public string buySale
        {
            set
            {
                if (BuySale != value)
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                }
            }
            get { return BuySale; }
        }
        private string TouJi;
        public string touJi
        {
            set
            {
                if (TouJi != value)
                {
                    TouJi = value;
                    OnPropertyChanged("touJi");
                }
            }
            get { return TouJi; }
        }
        private string HoldDate;
        public string holdDate
        {
            set
            {
                if (HoldDate != value)
                {
                    HoldDate = value;
                    OnPropertyChanged("holdDate");
                }
            }
            get { return HoldDate; }
        }
        /// <summary>
        /// Int counters start at zero, so setting zero on a new record raises nothing.
        /// </summary>
        private int YestodayHoldNum;
        public int yestodayHoldNum
        {
            set
            {
                if (YestodayHoldNum != value)
                {
                    YestodayHoldNum = value;
                    OnPropertyChanged("yestodayHoldNum");
                }
            }
            get { return YestodayHoldNum; }
        }
        /// <summary>
        /// holdNum, yestodayHoldNum, the frozen counts and the zuhe counts are each stored as
        /// given. This class keeps no sum across them; todayHoldNum is the only derived count.
        /// </summary>
        private int HoldNum;
        public int holdNum
        {
            set
            {
                if (HoldNum != value)
                {
                    HoldNum = value;
                    OnPropertyChanged("holdNum");
                }
            }
            get { return HoldNum; }
        }
        
        private int BuyFrozenNum;
        public int buyFrozenNum
        {
            set
            {
                if (BuyFrozenNum != value)
                {
                    BuyFrozenNum = value;
                    OnPropertyChanged("buyFrozenNum");
                }
            }
            get { return BuyFrozenNum; }
        }
        private int SaleFrozenNum;
        public int saleFrozenNum
        {
            set
            {
                if (SaleFrozenNum != value)
                {
                    SaleFrozenNum = value;
                    OnPropertyChanged("saleFrozenNum");
                }
            }
            get { return SaleFrozenNum; }
        }
        /// <summary>
        /// Decimal inequality compares numeric value and ignores scale. Changing 1.0m to 1.00m
        /// raises nothing, even though the two print differently.
        /// </summary>
        private decimal BuyFrozenMoney;
        public decimal buyFrozenMoney
        {
            set
            {
                if (BuyFrozenMoney != value)
                {
                    BuyFrozenMoney = value;
                    OnPropertyChanged("buyFrozenMoney");
                }
            }
            get { return BuyFrozenMoney; }
        }
        private decimal SaleFrozenMoney;
        public decimal saleFrozenMoney
        {
            set
            {
                if (SaleFrozenMoney != value)
                {
                    SaleFrozenMoney = value;
                    OnPropertyChanged("saleFrozenMoney");
                }
            }
            get { return SaleFrozenMoney; }
        }
        private int OpenNum;
        public int openNum
        {
            set
            {
                if (OpenNum != value)
                {
                    OpenNum = value;
                    OnPropertyChanged("openNum");
                }
            }
            get { return OpenNum; }
        }
        private int CloseNum;
        public int closeNum
        {
            set
            {
                if (CloseNum != value)
                {
                    CloseNum = value;
                    OnPropertyChanged("closeNum");
                }
            }
            get { return CloseNum; }
        }
        private decimal OpenMoney;
        public decimal openMoney
        {
            set
            {
                if (OpenMoney != value)
                {
                    OpenMoney = value;
                    OnPropertyChanged("openMoney");
                }
            }
            get { return OpenMoney; }
        }
        private decimal CloseMoney;
        public decimal closeMoney
        {
            set
            {
                if (CloseMoney != value)
                {
                    CloseMoney = value;
                    OnPropertyChanged("closeMoney");
                }
            }
            get { return CloseMoney; }
        }
        /// <summary>
        /// holdCostAct is a plain field beside the notifying holdCost. Neither is written from the
        /// other, so callers must keep the two in step, and changes to holdCostAct reach no view.
        /// </summary>
        public decimal holdCostAct;
        private decimal HoldCost;
        public decimal holdCost
        {
            set
            {
                if (HoldCost != value)
                {
                    HoldCost = value;
                    OnPropertyChanged("holdCost");
                }
            }
            get { return HoldCost; }
        }
        private decimal PreMargin;
        public decimal preMargin
        {
            set
            {
                if (PreMargin != value)
                {
                    PreMargin = value;
                    OnPropertyChanged("preMargin");
                }
            }
            get { return PreMargin; }
        }
        private decimal UseMargin;
        public decimal useMargin
        {
            set
            {
                if (UseMargin != value)
                {
                    UseMargin = value;
                    OnPropertyChanged("useMargin");
                }
            }
            get { return UseMargin; }
        }
        private decimal FrozenMargin;
        public decimal frozenMargin
        {
            set
            {
                if (FrozenMargin != value)
                {
                    FrozenMargin = value;
                    OnPropertyChanged("frozenMargin");
                }
            }
            get { return FrozenMargin; }
        }
        private decimal FrozenCash;
        public decimal frozenCash
        {
            set
            {
                if (FrozenCash != value)
                {
                    FrozenCash = value;
                    OnPropertyChanged("frozenCash");
                }
            }
            get { return FrozenCash; }
        }
        private decimal FrozenCommission;
        public decimal frozenCommission
        {
            set
            {
                if (FrozenCommission != value)
                {
                    FrozenCommission = value;
                    OnPropertyChanged("frozenCommission");
                }
            }
            get { return FrozenCommission; }
        }
        private decimal CashIn;
        public decimal cashIn
        {
            set
            {
                if (CashIn != value)
                {
                    CashIn = value;
                    OnPropertyChanged("cashIn");
                }
            }
            get { return CashIn; }
        }
        private decimal Commission;
        public decimal commission
        {
            set
            {
                if (Commission != value)
                {
                    Commission = value;
                    OnPropertyChanged("commission");
                }
            }
            get { return Commission; }
        }
        private decimal CloseProfit;
        public decimal closeProfit
        {
            set
            {
                if (CloseProfit != value)
                {
                    CloseProfit = value;
                    OnPropertyChanged("closeProfit");
                }
            }
            get { return CloseProfit; }
        }
        /// <summary>
        /// holdProfit is a decimal, while holdProfitMarketBuy, holdProfitMarketSale, fuyingBuy and
        /// fuyingSale are strings. Setting any one of them updates none of the others.
        /// </summary>
        private decimal HoldProfit;
        public decimal holdProfit
        {
            set
            {
                if (HoldProfit != value)
                {
                    HoldProfit = value;
                    OnPropertyChanged("holdProfit");
                }
            }
            get { return HoldProfit; }
        }
        private string AccountNo;
        public string accountNo
        {
            set
            {
                if (AccountNo != value)
                {
                    AccountNo = value;
                    OnPropertyChanged("accountNo");
                }
            }
            get { return AccountNo; }
        }
        private string HoldProfitMarketBuy;
        public string holdProfitMarketBuy
        {
            set
            {
                if (HoldProfitMarketBuy != value)
                {
                    HoldProfitMarketBuy = value;
                    OnPropertyChanged("holdProfitMarketBuy");
                }
            }
            get { return HoldProfitMarketBuy; }
        }
        private string HoldProfitMarketSale;
        public string holdProfitMarketSale
        {
            set
            {
                if (HoldProfitMarketSale != value)
                {
                    HoldProfitMarketSale = value;
                    OnPropertyChanged("holdProfitMarketSale");
                }
            }
            get { return HoldProfitMarketSale; }
        }
        private decimal PreSettlementPrice;
        public decimal preSettlementPrice
        {
            set
            {
                if (PreSettlementPrice != value)
                {
                    PreSettlementPrice = value;
                    OnPropertyChanged("preSettlementPrice");
                }
            }
            get { return PreSettlementPrice; }
        }
        private decimal SettlementPrice;
        public decimal settlementPrice
        {
            set
            {
                if (SettlementPrice != value)
                {
                    SettlementPrice = value;
                    OnPropertyChanged("settlementPrice");
                }
            }
            get { return SettlementPrice; }
        }
        private string TradingDate;
        public string tradingDate
        {
            set
            {
                if (TradingDate != value)
                {
                    TradingDate = value;
                    OnPropertyChanged("tradingDate");
                }
            }
            get { return TradingDate; }
        }
        private string SettlementID;//结算ID
        public string settlementID
        {
            set
            {
                if (SettlementID != value)
                {
                    SettlementID = value;
                    OnPropertyChanged("settlementID");
                }
            }
            get { return SettlementID; }
        }
        /// <summary>
        /// openCostAct, like holdCostAct, is a plain field that openCost never reads or writes. It
        /// raises no notification.
        /// </summary>
        public decimal openCostAct;
        private decimal OpenCost;
        public decimal openCost
        {
            set
            {
                if (OpenCost != value)
                {
                    OpenCost = value;
                    OnPropertyChanged("openCost");
                }
            }
            get { return OpenCost; }
        }
        private decimal ExchangeMargin;
        public decimal exchangeMargin
        {
            set
            {
                if (ExchangeMargin != value)
                {
                    ExchangeMargin = value;
                    OnPropertyChanged("exchangeMargin");
                }
            }
            get { return ExchangeMargin; }
        }
        private int ZuheHoldNum;
        public int zuheHoldNum
        {
            set
            {
                if (ZuheHoldNum != value)
                {
                    ZuheHoldNum = value;
                    OnPropertyChanged("zuheHoldNum");
                }
            }
            get { return ZuheHoldNum; }
        }
        private int ZuheBuyFrozenNum;
        public int zuheBuyFrozenNum
        {
            set
            {
                if (ZuheBuyFrozenNum != value)
                {
                    ZuheBuyFrozenNum = value;
                    OnPropertyChanged("zuheBuyFrozenNum");
                }
            }
            get { return ZuheBuyFrozenNum; }
        }
        private int ZuheSaleFrozenNum;
        public int zuheSaleFrozenNum
        {
            set
            {
                if (ZuheSaleFrozenNum != value)
                {
                    ZuheSaleFrozenNum = value;
                    OnPropertyChanged("zuheSaleFrozenNum");
                }
            }
            get { return ZuheSaleFrozenNum; }
        }
        private decimal CloseProfitByDate;
        public decimal closeProfitByDate
        {
            set
            {
                if (CloseProfitByDate != value)
                {
                    CloseProfitByDate = value;
                    OnPropertyChanged("closeProfitByDate");
                }
            }
            get { return CloseProfitByDate; }
        }
        private decimal CloseProfitByTrade;
        public decimal closeProfitByTrade
        {
            set
            {
                if (CloseProfitByTrade != value)
                {
                    CloseProfitByTrade = value;
                    OnPropertyChanged("closeProfitByTrade");
                }
            }
            get { return CloseProfitByTrade; }
        }
        /// <summary>
        /// Also written by the todayHoldBuyNumber and todayHoldSaleNumber setters below. A value
        /// set here directly stands only until one of those two sides changes, and then the sum
        /// replaces it.
        /// </summary>
        private int TodayHoldNum;
        public int todayHoldNum
        {
            set
            {
                if (TodayHoldNum != value)
                {
                    TodayHoldNum = value;
                    OnPropertyChanged("todayHoldNum");
                }
            }
            get { return TodayHoldNum; }
        }
        /// <summary>
        /// Both rates are stored as given. Nothing in this class applies them to useMargin or
        /// exchangeMargin.
        /// </summary>
        private decimal MarginRateByMoney;
        public decimal marginRateByMoney
        {
            set
            {
                if (MarginRateByMoney != value)
                {
                    MarginRateByMoney = value;
                    OnPropertyChanged("marginRateByMoney");
                }
            }
            get { return MarginRateByMoney; }
        }
        private decimal MarginRateByVolume;
        public decimal marginRateByVolume
        {
            set
            {
                if (MarginRateByVolume != value)
                {
                    MarginRateByVolume = value;
                    OnPropertyChanged("marginRateByVolume");
                }
            }
            get { return MarginRateByVolume; }
        }

        private int TotalHoldBuyNumber;		//总持买仓数量
        public int totalHoldBuyNumber
        {
            set
            {
                if (TotalHoldBuyNumber != value)
                {
                    TotalHoldBuyNumber = value;
                    OnPropertyChanged("totalHoldBuyNumber");
                }
            }
            get { return TotalHoldBuyNumber; }
        }
        private int TotalHoldSaleNumber;		//总持卖仓数量
        public int totalHoldSaleNumber
        {
            set
            {
                if (TotalHoldSaleNumber != value)
                {
                    TotalHoldSaleNumber = value;
                    OnPropertyChanged("totalHoldSaleNumber");
                }
            }
            get { return TotalHoldSaleNumber; }
        }
        private string TotalHoldBuyAdvPrice;//总持买仓均价
        /// <summary>
        /// The decimal *Act and *Yestoday fields sit beside the string display properties. No
        /// setter derives one from the other, and as fields they raise no notification.
        /// </summary>
        public decimal totalHoldBuyAdvPriceActYestoday;
        public decimal totalHoldSaleAdvPriceActYestoday;
        public int totalHoldBuyNumberYestoday;
        public int totalHoldSaleNumberYestoday;

        public decimal openPriceBuyActYestoday;//昨日开买均价
        public decimal openPriceSaleActYestoday;//昨日开卖均价


        public decimal totalHoldBuyAdvPriceAct;//总持买仓均价
        public decimal totalHoldSaleAdvPriceAct;//总持卖仓均价
        /// <summary>
        /// Display text only. Setting it leaves totalHoldBuyAdvPriceAct untouched, and setting that
        /// field leaves this text untouched.
        /// </summary>
        public string totalHoldBuyAdvPrice
        {
            set
            {
                if (TotalHoldBuyAdvPrice != value)
                {
                    TotalHoldBuyAdvPrice = value;
                    OnPropertyChanged("totalHoldBuyAdvPrice");
                }
            }
            get { return TotalHoldBuyAdvPrice; }
        }

        public decimal openPriceBuyAct; //总开买均价
        public decimal openPriceSaleAct;//总开卖均价


        private string TotalHoldSaleAdvPrice;//总持卖仓均价
        public string totalHoldSaleAdvPrice
        {
            set
            {
                if (TotalHoldSaleAdvPrice != value)
                {
                    TotalHoldSaleAdvPrice = value;
                    OnPropertyChanged("totalHoldSaleAdvPrice");
                }
            }
            get { return TotalHoldSaleAdvPrice; }
        }

        private int TodayHoldBuyNumber;		//今持买仓数量
        /// <summary>
        /// Keeps todayHoldNum equal to buy plus sale whenever either side changes. For example, buy
        /// 3 and sale 2 give 5.
        /// </summary>
        public int todayHoldBuyNumber
        {
            set
            {
                if (TodayHoldBuyNumber != value)
                {
                    TodayHoldBuyNumber = value;
                    // Writes the backing field, not the property, so the only notification sent is
                    // for todayHoldBuyNumber. Re-setting a side to its current value skips this
                    // line, so it does not restore the sum after todayHoldNum was set directly.
                    TodayHoldNum = TodayHoldBuyNumber + TodayHoldSaleNumber;
                    OnPropertyChanged("todayHoldBuyNumber");
                }
            }
            get { return TodayHoldBuyNumber; }
        }
        private int TodayHoldSaleNumber;		//今持卖仓数量
        public int todayHoldSaleNumber
        {
            set
            {
                if (TodayHoldSaleNumber != value)
                {
                    TodayHoldSaleNumber = value;
                    // Same recompute as in todayHoldBuyNumber. For example, sale going from 2 to 4
                    // with buy at 3 moves the total from 5 to 7. Only todayHoldSaleNumber is
                    // announced.
                    TodayHoldNum = TodayHoldBuyNumber + TodayHoldSaleNumber;
                    OnPropertyChanged("todayHoldSaleNumber");
                }
            }
            get { return TodayHoldSaleNumber; }
        }
        private string OpenPriceBuy;//开买均价
        public string openPriceBuy
        {
            set
            {
                if (OpenPriceBuy != value)
                {
                    OpenPriceBuy = value;
                    OnPropertyChanged("openPriceBuy");
                }
            }
            get { return OpenPriceBuy; }
        }
        private string OpenPriceSale;//开卖均价
        public string openPriceSale
        {
            set
            {
                if (OpenPriceSale != value)
                {
                    OpenPriceSale = value;
                    OnPropertyChanged("openPriceSale");
                }
            }
            get { return OpenPriceSale; }
        }


        private string FuyingBuy;//持买浮动盈亏
        public string fuyingBuy
        {
            set
            {
                if (FuyingBuy != value)
                {
                    FuyingBuy = value;
                    OnPropertyChanged("fuyingBuy");
                }
            }
            get { return FuyingBuy; }
        }
        private string FuyingSale;//持卖浮动盈亏
        public string fuyingSale
        {
            set
            {
                if (FuyingSale != value)
                {
                    FuyingSale = value;
                    OnPropertyChanged("fuyingSale");
                }
            }
            get { return FuyingSale; }
        }
        /// <summary>
        /// Yesterday's margins are decimal fields, while useMarginBuy and useMarginSale are
        /// strings. Nothing here converts between them.
        /// </summary>
        public decimal useMarginBuyYestoday;
        public decimal useMarginSaleYestoday;
        private string UseMarginBuy;
        public string useMarginBuy
        {
            set
            {
                if (UseMarginBuy != value)
                {
                    UseMarginBuy = value;
                    OnPropertyChanged("useMarginBuy");
                }
            }
            get { return UseMarginBuy; }
        }
        private string UseMarginSale;
        public string useMarginSale
        {
            set
            {
                if (UseMarginSale != value)
                {
                    UseMarginSale = value;
                    OnPropertyChanged("useMarginSale");
                }
            }
            get { return UseMarginSale; }
        }
        private int PingcangBuyNumber;
        public int pingcangBuyNumber
        {
            set
            {
                if (PingcangBuyNumber != value)
                {
                    PingcangBuyNumber = value;
                    OnPropertyChanged("pingcangBuyNumber");
                }
            }
            get { return PingcangBuyNumber; }
        }
        private int PingcangSaleNumber;
        public int pingcangSaleNumber
        {
            set
            {
                if (PingcangSaleNumber != value)
                {
                    PingcangSaleNumber = value;
                    OnPropertyChanged("pingcangSaleNumber");
                }
            }
            get { return PingcangSaleNumber; }
        }
    }
}
