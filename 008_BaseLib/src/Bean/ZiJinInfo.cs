/*
 * Holds one account's funds figures for one currency as display strings, raising PropertyChanged
 * when a value's text changes so a panel that finds properties by their short names can redraw
 * that cell. Most properties are plain store-and-notify pairs. The todayTotal and promiseMoney
 * setters both recompute additionalMargin as promiseMoney minus todayTotal, floored at zero.
 * additionalMargin accepts a value only while accountNo equals GlobalConstants.baseAccountNo, so
 * accountNo must be set before those amounts. DisplayText is built on first read from accountNo,
 * currencyNo, the language and global currency lists, then cached.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using CommonClassLib;

namespace BaseLib.Bean
{
    /// <summary>
    /// Each public property pairs with a private backing field whose name differs mainly in the
    /// case of its first letter. The event name strings below always use the property's spelling,
    /// not the field's, because that is the name a listener resolves.
    /// </summary>
    public class ZiJinInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// AbstractRefreshPanelWindow中通过反射 根据字段的简写 目录检索显示
        /// </summary>
        #region databean
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Takes a local copy of the delegate before the null test, so a handler removed
        /// concurrently cannot turn the call into a null reference. With no subscriber, setting a
        /// property only stores the value.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// currencyNo and currencyRate are auto-properties without notification, so a bound view is
        /// not told when they change. currencyNo is also read into the cached DisplayText.
        /// </summary>
        public string currencyNo { get; set; }
        public decimal currencyRate { get; set; }
        private string CurrencyName;
        /// <summary>
        /// DisplayText does not consult this instance value; it looks names up in the global
        /// currency lists instead, so setting currencyName leaves the label unchanged.
        /// </summary>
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
                    this.OnPropertyChanged("currencyName");
                }
            }
        }
        private string fMortgageMoney;
        public String FMortgageMoney
        {
            get
            {
                return fMortgageMoney;
            }
            set
            {
                if (fMortgageMoney != value)
                {
                    fMortgageMoney = value;
                    this.OnPropertyChanged("FMortgageMoney");
                }
            }
        }
        /// <summary>
        /// Brush is compared by reference here. Assigning a new brush of the same color still
        /// raises the event, while reassigning the same instance does not.
        /// </summary>
        private Brush headerbackcolor;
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
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }
        private Brush headerfontcolor;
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
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }
        private Brush databackcolor;
        public Brush dataBackColor
        {
            get { return databackcolor; }
            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }
        private Brush datafontcolor;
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
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// accountNo gates additionalMargin: until it equals GlobalConstants.baseAccountNo, margin
        /// values computed by todayTotal or promiseMoney are dropped. It is also read into
        /// DisplayText on the first read.
        /// </summary>
        private string AccountNo;
        public string accountNo
        {
            get
            {
                return AccountNo;
            }
            set
            {
                if (AccountNo != value)
                {
                    AccountNo = value;
                    this.OnPropertyChanged("accountNo");
                }
            }
        }

        /// <summary>
        /// String properties compare by value, so setting the same text again raises no event. A
        /// change from null to an empty string, or back, still counts as a change and notifies.
        /// </summary>
        private string OldCanUse;
        public string oldCanUse
        {
            get { return OldCanUse; }
            set
            {
                if (OldCanUse != value)
                {
                    OldCanUse = value;
                    this.OnPropertyChanged("oldCanUse");
                }
            }
        }

        private string OldTotal;
        public string oldTotal
        {
            get
            {
                return OldTotal;
            }
            set
            {
                if (OldTotal != value)
                {
                    OldTotal = value;
                    this.OnPropertyChanged("oldTotal");
                }
            }
        }

        private string OldAccount;
        public string oldAccount
        {
            get
            {
                return OldAccount;
            }
            set
            {
                if (OldAccount != value)
                {
                    OldAccount = value;
                    this.OnPropertyChanged("oldAccount");
                }
            }
        }

        #region today
        /// <summary>
        /// The inMoney to todayAccount group stores text as given; none of these setters parses,
        /// validates or derives other values from its input.
        /// </summary>
        private string InMoney;
        public string inMoney
        {
            get
            {
                return InMoney;
            }
            set
            {
                if (InMoney != value)
                {
                    InMoney = value;
                    this.OnPropertyChanged("inMoney");
                }
            }
        }

        private string OutMoney;
        public string outMoney
        {
            get
            {
                return OutMoney;
            }
            set
            {
                if (OutMoney != value)
                {
                    OutMoney = value;
                    this.OnPropertyChanged("outMoney");
                }
            }
        }

        private string OperationMoney;
        public string operationMoney
        {
            get
            {
                return OperationMoney;
            }
            set
            {
                if (OperationMoney != value)
                {
                    OperationMoney = value;
                    this.OnPropertyChanged("operationMoney");
                }
            }
        }

        private string TodayAccount;
        public string todayAccount
        {
            get
            {
                return TodayAccount;
            }
            set
            {
                if (TodayAccount != value)
                {
                    TodayAccount = value;
                    this.OnPropertyChanged("todayAccount");
                }
            }
        }
        #endregion
        private string marginLimit;
        public string MarginLimit
        {
            get
            {
                return marginLimit;
            }
            set
            {
                if (marginLimit != value)
                {
                    marginLimit = value;
                    this.OnPropertyChanged("MarginLimit");
                }
            }
        }
        private string borrowValue;
        public string BorrowValue
        {
            get
            {
                return borrowValue;
            }
            set
            {
                if (borrowValue != value)
                {
                    borrowValue = value;
                    this.OnPropertyChanged("BorrowValue");
                }
            }
        }
        private string TodayCanUse;
        public string todayCanUse
        {
            get { return TodayCanUse; }
            set
            {
                if (TodayCanUse != value)
                {
                    TodayCanUse = value;
                    this.OnPropertyChanged("todayCanUse");
                }
            }
        }

        /// <summary>
        /// FCanCashOut is the text shown. The server's number is kept separately in the decimal
        /// field FCanCashOutServerValue below, which is a plain field and raises no event when
        /// assigned, so the two can differ.
        /// </summary>
        private string fCanCashOut;
        public string FCanCashOut
        {
            get
            {
                return fCanCashOut;
            }
            set
            {
                if (fCanCashOut != value)
                {
                    fCanCashOut = value;
                    this.OnPropertyChanged("FCanCashOut");
                }
            }
        }
        //-----服务器原始值--------
        public decimal FCanCashOutServerValue;

        private string fAccruedCrInt;
        public string FAccruedCrInt
        {
            get
            {
                return fAccruedCrInt;
            }
            set
            {
                if (fAccruedCrInt != value)
                {
                    fAccruedCrInt = value;
                    this.OnPropertyChanged("FAccruedCrInt");
                }
            }
        }
        private string fAccruedDrInt;
        public string FAccruedDrInt
        {
            get
            {
                return fAccruedDrInt;
            }
            set
            {
                if (fAccruedDrInt != value)
                {
                    fAccruedDrInt = value;
                    this.OnPropertyChanged("FAccruedDrInt");
                }
            }
        }
        private string totalMoney;
        public string TotalMoney
        {
            get
            {
                return totalMoney;
            }
            set
            {
                if (totalMoney != value)
                {
                    totalMoney = value;
                    this.OnPropertyChanged("TotalMoney");
                }
            }
        }

        private string TodayTotal;
        /// <summary>
        /// Changing todayTotal also recomputes additionalMargin, mirroring the promiseMoney setter.
        /// Both setters must stay identical, or the margin would depend on which amount arrived
        /// last.
        /// </summary>
        public string todayTotal
        {
            get
            {
                return TodayTotal;
            }
            set
            {
                if (TodayTotal != value)
                {
                    TodayTotal = value;
                    this.OnPropertyChanged("todayTotal");
                    decimal todayTotalD = 0;
                    decimal promiseMoneyD = 0;
                    // decimal.TryParse sets its out value to zero on failure, so null, empty or
                    // non-numeric text counts as 0. With todayTotal unparseable the margin equals
                    // promiseMoney; with promiseMoney unset and todayTotal not negative, it
                    // becomes zero.
                    decimal.TryParse(TodayTotal, out todayTotalD);
                    decimal.TryParse(PromiseMoney, out promiseMoneyD);
                    // For example, promiseMoney 1200 and todayTotal 1000 give 200, while
                    // todayTotal 1500 gives -300, which is floored to 0.
                    decimal temp = promiseMoneyD - todayTotalD;
                    if (temp < 0) temp = 0;
                    // Assigning through the property rather than the field lets the account gate
                    // and the change check apply and the event fire. Both the parse above and this
                    // ToString follow the current culture's number format.
                    additionalMargin = temp.ToString();
                }
            }
        }

        private string TodayTotalDisplay;
        /// <summary>
        /// todayTotalDisplay and TodayTotalServerValue are independent of todayTotal. Setting them
        /// does not touch additionalMargin, and nothing in this class keeps the three in step.
        /// </summary>
        public string todayTotalDisplay
        {
            get
            {
                return TodayTotalDisplay;
            }
            set
            {
                if (TodayTotalDisplay != value)
                {
                    TodayTotalDisplay = value;
                    this.OnPropertyChanged("todayTotalDisplay");
                }
            }
        }

        private string todayTotalServerValue;
        public string TodayTotalServerValue
        {
            get { return todayTotalServerValue; }
            set
            {
                if (todayTotalServerValue != value)
                {
                    todayTotalServerValue = value;
                    this.OnPropertyChanged("TodayTotalServerValue");
                }
            }
        }
        //解决交易资金不点刷新按钮，折合后的追加保证金不会实时刷新的问题
        private string FreezenMoney;
        public string freezenMoney
        {
            get
            {
                return FreezenMoney;
            }
            set
            {
                if (FreezenMoney != value)
                {
                    FreezenMoney = value;
                    this.OnPropertyChanged("freezenMoney");
                }
            }
        }

        private string PromiseMoney;
        public string promiseMoney
        {
            get
            {
                return PromiseMoney;
            }
            set
            {
                if (PromiseMoney != value)
                {
                    PromiseMoney = value;
                    this.OnPropertyChanged("promiseMoney");
                    // Same computation as in todayTotal, reading the TodayTotal backing field, so
                    // whichever of the two amounts is set second determines the final margin.
                    decimal todayTotalD = 0;
                    decimal promiseMoneyD = 0;
                    decimal.TryParse(TodayTotal, out todayTotalD);
                    decimal.TryParse(PromiseMoney, out promiseMoneyD);
                    decimal temp = promiseMoneyD - todayTotalD;
                    if (temp < 0) temp = 0;
                    additionalMargin = temp.ToString();
                }
            }
        }

        private string AdditionalMargin;
        public string additionalMargin
        {
            get
            {
                return AdditionalMargin;
            }
            set
            {
                // When accountNo is not the base account, the value is silently ignored and
                // additionalMargin keeps its earlier value, or null if it was never set. The check
                // runs at assignment, so setting accountNo afterwards does not recompute the
                // margin.
                if (AdditionalMargin != value && AccountNo == GlobalConstants.baseAccountNo)//只显示主账号的追加保证金
                {
                    AdditionalMargin = value;
                    this.OnPropertyChanged("additionalMargin");
                }
            }
        }

        private string PreFuYing;
        /// <summary>
        /// The pre- and today- profit figures are stored as given. No setter derives one from
        /// another, so any totals must arrive already computed.
        /// </summary>
        public string preFuYing
        {
            get
            {
                return PreFuYing;
            }
            set
            {
                if (PreFuYing != value)
                {
                    PreFuYing = value;
                    this.OnPropertyChanged("preFuYing");
                }
            }
        }

        private string RiskRate;
        /// <summary>
        /// riskRate is stored as text with no range check; it is not parsed or clamped here.
        /// </summary>
        public string riskRate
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
                    this.OnPropertyChanged("riskRate");
                }
            }
        }

        private string PrePingYing;
        public string prePingYing
        {
            get
            {
                return PrePingYing;
            }
            set
            {
                if (PrePingYing != value)
                {
                    PrePingYing = value;
                    this.OnPropertyChanged("prePingYing");
                }
            }
        }

        private string PreTotalProfit;
        public string preTotalProfit
        {
            get
            {
                return PreTotalProfit;
            }
            set
            {
                if (PreTotalProfit != value)
                {
                    PreTotalProfit = value;
                    this.OnPropertyChanged("preTotalProfit");
                }
            }
        }

        private string ProfitRate;
        public string profitRate
        {
            get
            {
                return ProfitRate;
            }
            set
            {
                if (ProfitRate != value)
                {
                    ProfitRate = value;
                    this.OnPropertyChanged("profitRate");
                }
            }
        }

        private string TodayFuYing;
        public string todayFuYing
        {
            get
            {
                return TodayFuYing;
            }
            set
            {
                if (TodayFuYing != value)
                {
                    TodayFuYing = value;
                    this.OnPropertyChanged("todayFuYing");
                }
            }
        }

        private string TodayPingYing;
        public string todayPingYing
        {
            get
            {
                return TodayPingYing;
            }
            set
            {
                if (TodayPingYing != value)
                {
                    TodayPingYing = value;
                    this.OnPropertyChanged("todayPingYing");
                }
            }
        }

        private string TodayTotalProfit;
        public string todayTotalProfit
        {
            get
            {
                return TodayTotalProfit;
            }
            set
            {
                if (TodayTotalProfit != value)
                {
                    TodayTotalProfit = value;
                    this.OnPropertyChanged("todayTotalProfit");
                }
            }
        }

        private string UnexpiredProfit;
        public string unexpiredProfit
        {
            get
            {
                return UnexpiredProfit;
            }
            set
            {
                if (UnexpiredProfit != value)
                {
                    UnexpiredProfit = value;
                    this.OnPropertyChanged("unexpiredProfit");
                }
            }
        }

        private string UnaccountProfit;
        public string unaccountProfit
        {
            get
            {
                return UnaccountProfit;
            }
            set
            {
                if (UnaccountProfit != value)
                {
                    UnaccountProfit = value;
                    this.OnPropertyChanged("unaccountProfit");
                }
            }
        }
        private string KeepDeposit;
        public string keepDeposit
        {
            get
            {
                return KeepDeposit;
            }
            set
            {
                if (KeepDeposit != value)
                {
                    KeepDeposit = value;
                    this.OnPropertyChanged("keepDeposit");
                }
            }
        }

        private string Royalty;
        /// <summary>
        /// royalty, optionValue and optionProfit use the same spelling as the like-named properties
        /// of HoldInfoDispStockHK. Each notifies under its own lower-case name, so both classes can
        /// be read by the same short names.
        /// </summary>
        public string royalty
        {
            get
            {
                return Royalty;
            }
            set
            {
                if (Royalty != value)
                {
                    Royalty = value;
                    this.OnPropertyChanged("royalty");
                }
            }
        }

        private string OptionValue;
        public string optionValue
        {
            get
            {
                return OptionValue;
            }
            set
            {
                if (OptionValue != value)
                {
                    OptionValue = value;
                    this.OnPropertyChanged("optionValue");
                }
            }
        }

        private string OptionProfit;
        public string optionProfit
        {
            get
            {
                return OptionProfit;
            }
            set
            {
                if (OptionProfit != value)
                {
                    OptionProfit = value;
                    this.OnPropertyChanged("optionProfit");
                }
            }
        }
        private string Credit;
        public string credit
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
                    this.OnPropertyChanged("credit");
                }
            }
        }
        private string FAddCapital;
        /// <summary>
        /// Here the public property begins lower-case and the field upper-case, the reverse of
        /// FMortgageMoney. The event string follows the property, fAddCapital, and must keep doing
        /// so.
        /// </summary>
        public string fAddCapital
        {
            get
            {
                return FAddCapital;
            }
            set
            {
                if (FAddCapital != value)
                {
                    FAddCapital = value;
                    this.OnPropertyChanged("fAddCapital");
                }
            }
        }
        private string FIniEquity;
        public string fIniEquity
        {
            get
            {
                return FIniEquity;
            }
            set
            {
                if (FIniEquity != value)
                {
                    FIniEquity = value;
                    this.OnPropertyChanged("fIniEquity");
                }
            }
        }
        private string UserBalance;
        public string userBalance
        {
            get
            {
                return UserBalance;
            }
            set
            {
                if (UserBalance != value)
                {
                    UserBalance = value;
                    this.OnPropertyChanged("userBalance");
                }
            }
        }
        private string Cashable;
        public string cashable
        {
            get
            {
                return Cashable;
            }
            set
            {
                if (Cashable != value)
                {
                    Cashable = value;
                    this.OnPropertyChanged("cashable");
                }
            }
        }

        private string t1;
        /// <summary>
        /// T1, T2, T3 and TN raise events under their upper-case property names; their backing
        /// fields start lower-case.
        /// </summary>
        public string T1
        {
            get
            {
                return t1;
            }
            set
            {
                if (t1 != value)
                {
                    t1 = value;
                    this.OnPropertyChanged("T1");
                }
            }
        }

        private string t2;
        public string T2
        {
            get
            {
                return t2;
            }
            set
            {
                if (t2 != value)
                {
                    t2 = value;
                    this.OnPropertyChanged("T2");
                }
            }
        }


        private string t3;
        public string T3
        {
            get
            {
                return t3;
            }
            set
            {
                if (t3 != value)
                {
                    t3 = value;
                    this.OnPropertyChanged("T3");
                }
            }
        }


        private string tN;
        public string TN
        {
            get
            {
                return tN;
            }
            set
            {
                if (tN != value)
                {
                    tN = value;
                    this.OnPropertyChanged("TN");
                }
            }
        }
        private string TradeLimit;
        public string tradeLimit
        {
            get
            {
                return TradeLimit;
            }
            set
            {
                if (TradeLimit != value)
                {
                    TradeLimit = value;
                    this.OnPropertyChanged("tradeLimit");
                }
            }
        }
        private string fCrossMax;
        //交易账户最大张数
        public string FCrossMax
        {
            get
            {
                return fCrossMax;
            }
            set
            {
                if (fCrossMax != value)
                {
                    fCrossMax = value;
                    this.OnPropertyChanged("FCrossMax");
                }
            }
        }

        //2017-09-13 start
        private string sellFreezenMoney;
        /// <summary>
        /// The Sell-prefixed amounts and KeepMoneyRatio take no part in the additionalMargin
        /// calculation; they are stored and announced like the rest.
        /// </summary>
        public String SellFreezenMoney
        {
            get
            {
                return sellFreezenMoney;
            }
            set
            {
                if (sellFreezenMoney != value)
                {
                    sellFreezenMoney = value;
                    this.OnPropertyChanged("SellFreezenMoney");
                }
            }
        }
        private string sellInterest;
        public String SellInterest
        {
            get
            {
                return sellInterest;
            }
            set
            {
                if (sellInterest != value)
                {
                    sellInterest = value;
                    this.OnPropertyChanged("SellInterest");
                }
            }
        }
        private string sellNeedAddMargin;
        public String SellNeedAddMargin
        {
            get
            {
                return sellNeedAddMargin;
            }
            set
            {
                if (sellNeedAddMargin != value)
                {
                    sellNeedAddMargin = value;
                    this.OnPropertyChanged("SellNeedAddMargin");
                }
            }
        }
        private string keepMoneyRatio;
        public String KeepMoneyRatio
        {
            get
            {
                return keepMoneyRatio;
            }
            set
            {
                if (keepMoneyRatio != value)
                {
                    keepMoneyRatio = value;
                    this.OnPropertyChanged("KeepMoneyRatio");
                }
            }
        }
        #endregion
        #region 显示的文本
        private string displayText;

        /// <summary>
        /// Read-only and never raises PropertyChanged, so a view that reads it once keeps that
        /// text.
        /// </summary>
        public string DisplayText
        {
            get 
            {
                // Computed once. After the first read the cached text is returned even if
                // accountNo, currencyNo or the language change. A read before accountNo is set
                // caches a label with an empty account part, since concatenating null yields an
                // empty string.
                if (displayText.IsNull())
                {
                    // English shows the raw code; for example, account A1 with currencyNo HKD
                    // gives A1:HKD.
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        displayText = this.accountNo + ":" + this.currencyNo;
                    }
                    else
                    {
                        // This local shadows the currencyName property, so the lookups below
                        // neither read nor update the instance's own currencyName.
                        String currencyName = "";
                        // The null-conditional yields null when no entry matches, which the next
                        // check treats as not found. The general CurrencyList is searched before
                        // CurrencyListStockHK.
                        currencyName = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == currencyNo)?.currencyName;
                        if (currencyName.IsNull())
                        {
                            currencyName = GlobalValues.CurrencyListStockHK.FirstOrDefault(x => x.currencyNo == currencyNo)?.currencyName;
                        }
                        if (currencyName.IsNull())
                        {
                            // Falls back to the code itself when neither list has a name, so the
                            // label still has a currency part unless currencyNo is itself unset.
                            currencyName = currencyNo;
                        }

                        displayText = this.accountNo + ":" + currencyName;
                    }
                }

                return displayText;
            }
        }
        #endregion
        public int status = -1;
    }
}
