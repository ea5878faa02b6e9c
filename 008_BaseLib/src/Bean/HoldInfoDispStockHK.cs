using System;
using System.ComponentModel;
using CommonClassLib;

namespace BaseLib.Bean
{
    /// <summary>
    /// One Hong Kong stock holding row for the screen. Raw volumes arrive as text, and several of
    /// them keep a signed *Display copy that is negated when the holding is on the sale side. Each
    /// setter raises PropertyChanged with a hand-written name that must match the property name
    /// exactly.
    /// </summary>
    public  class HoldInfoDispStockHK:INotifyPropertyChanged
    {
        #region 属性
        /// <summary>
        ///  属性字段由字母组成,如FClientNo,matchPrice,workVol
        ///  目的:refreshPanel 刷新时，通过反射 根据字段的简写 目录检索显示
        ///  此类在refreshPanel时，最好能动态新建
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is copied into a local so that a handler removed between the null check and
        /// the call cannot cause a null dereference.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private string fClientNo;
        public string FClientNo
        {
            get
            {
                return fClientNo;
            }
            set
            {
                if (fClientNo != value)
                {
                    fClientNo = value;
                    this.OnPropertyChanged("FClientNo");
                }
            }
        }
        private string fExchangeNo;
        public string FExchangeNo
        {
            get
            {
                return fExchangeNo;
            }
            set
            {
                if (fExchangeNo != value)
                {
                    fExchangeNo = value;
                    this.OnPropertyChanged("FExchangeNo");
                }
            }
        }
        private string fCommodityNo;
        public string FCommodityNo
        {
            get
            {
                return fCommodityNo;
            }
            set
            {
                if (fCommodityNo != value)
                {
                    fCommodityNo = value;
                    this.OnPropertyChanged("FCommodityNo");
                }
            }
        }
        private string fCommodityName;
        public string FCommodityName
        {
            get
            {
                return fCommodityName;
            }
            set
            {
                if (fCommodityName != value)
                {
                    fCommodityName = value;
                    this.OnPropertyChanged("FCommodityName");
                }
            }
        }
        private string CurrencyName;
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
        private string CurrencyNo;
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
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        private string fDirect;
        public string FDirect
        {
            get
            {
                return fDirect;
            }
            set
            {
                if (fDirect != value)
                {
                    fDirect = value;
                    this.OnPropertyChanged("FDirect");
                    // The sign is -1 only when FDirect equals GlobalConstants.HOLD_DIRECTORY_SALE;
                    // any other value counts as the buy side. Every signed display is recomputed
                    // here, so a direction that arrives after the volumes still produces the right
                    // signs.
                    coefficient = (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE) ? -1 : 1;
                    // On the sale side the tradable volume is moved into FAvailableForSale and the
                    // tradable display shows 0. For example, FCanTradeVol "300" on the sale side
                    // first gives FCanTradeVolDisplay "-300", then FAvailableForSale "300" and
                    // FCanTradeVolDisplay "0". On the buy side it gives FCanTradeVolDisplay "300"
                    // and FAvailableForSale "0".
                    FCanTradeVolDisplay = (coefficient * GlobalFunctions.PaseInt(fCanTradeVol)).ToString();
                    // The reset comes first so that switching from sale back to buy clears the old
                    // available-for-sale figure. On the sale side this raises two events, "0" and
                    // then the real value, whenever the stored value was already non-zero.
                    FAvailableForSale = "0";
                    if (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                    {
                        // This reads FCanTradeVolDisplay while it still holds the negated volume.
                        // It must run before the reset to "0" below, or the result would always be
                        // 0.
                        FAvailableForSale = (0 - GlobalFunctions.PaseInt(FCanTradeVolDisplay)).ToString();
                        FCanTradeVolDisplay = "0";
                    }
                    // On the sale side, FFrozenVol "100" gives "-100"; on the buy side it gives
                    // "100". T2, T3 and unsettled volumes follow the same rule.
                    FFrozenVolDisplay =  (coefficient * GlobalFunctions.PaseInt(fFrozenVol)).ToString();
                    FHkexT2Display = (coefficient * GlobalFunctions.PaseInt(fHkexT2)).ToString();
                    FHkexT3Display = (coefficient * GlobalFunctions.PaseInt(fHkexT3)).ToString();
                    FUnsettleVolDisplay = (coefficient * GlobalFunctions.PaseInt(fUnsettleVol)).ToString();
                }
            }
        }
        /// <summary>
        /// This is not linked to FDirect in this class. It is a plain auto-property, assigned
        /// separately, and raises no PropertyChanged.
        /// </summary>
        public BuySellDirection  Direction { get; set; }
        private string fHoldPrice;
        public string FHoldPrice
        {
            get
            {
                return fHoldPrice;
            }
            set
            {
                if (fHoldPrice != value)
                {
                    fHoldPrice = value;
                    this.OnPropertyChanged("FHoldPrice");
                }
            }
        }
        private string fHoldVol;
        public string FHoldVol
        {
            get { return fHoldVol; }
            set
            {
                if (fHoldVol != value)
                {
                    fHoldVol = value;
                    this.OnPropertyChanged("FHoldVol");
                }
            }
        }

        private string sellHoldVol;
        public string SellHoldVol
        {
            get { return sellHoldVol; }
            set
            {
                if (sellHoldVol != value)
                {
                    sellHoldVol = value;
                    this.OnPropertyChanged("SellHoldVol");
                }
            }
        }
        private string fCanTradeVol;
        public string FCanTradeVol
        {
            get
            {
                return fCanTradeVol;
            }
            set
            {
                if (fCanTradeVol != value)
                {
                    fCanTradeVol = value;
                    this.OnPropertyChanged("FCanTradeVol");
                    // Applies the same rule as the FDirect setter, using the coefficient last set
                    // there. Keep the two blocks identical, or a row will show different figures
                    // depending on whether direction or volume arrived last.
                    FCanTradeVolDisplay = (coefficient * GlobalFunctions.PaseInt(fCanTradeVol)).ToString();
                    FAvailableForSale = "0";
                    if (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                    {
                        FAvailableForSale = (0 - GlobalFunctions.PaseInt(FCanTradeVolDisplay)).ToString();
                        FCanTradeVolDisplay = "0";
                    }
                }
            }
        }
        private string fCanTradeVollDisplay;
        public string FCanTradeVolDisplay
        {
            get
            {
                return fCanTradeVollDisplay;
            }
            set
            {
                if (fCanTradeVollDisplay != value)
                {
                    fCanTradeVollDisplay = value;
                    this.OnPropertyChanged("FCanTradeVolDisplay");
                }
            }
        }
        private string fAvailableForSale;
        public string FAvailableForSale
        {
            get { return fAvailableForSale; }
            set
            {
                if (fAvailableForSale != value)
                {
                    fAvailableForSale = value;
                    this.OnPropertyChanged("FAvailableForSale");
                }
            }
        }

        private string fTodayBuyVol;
        public string FTodayBuyVol
        {
            get
            {
                return fTodayBuyVol;
            }
            set
            {
                if (fTodayBuyVol != value)
                {
                    fTodayBuyVol = value;
                    this.OnPropertyChanged("FTodayBuyVol");
                }
            }
        }
        private string fFrozenVol;
        public string FFrozenVol
        {
            get
            {
                return fFrozenVol;
            }
            set
            {
                if (fFrozenVol != value)
                {
                    fFrozenVol = value;
                    this.OnPropertyChanged("FFrozenVol");
                    // Uses the current coefficient. If FDirect changes later, its setter
                    // recomputes this display, so the setters may run in either order.
                    FFrozenVolDisplay = (coefficient * GlobalFunctions.PaseInt(fFrozenVol)).ToString();
                }
            }
        }
        private string fFrozenVolDisplay;
        public string FFrozenVolDisplay
        {
            get
            {
                return fFrozenVolDisplay;
            }
            set
            {
                if (fFrozenVolDisplay != value)
                {
                    fFrozenVolDisplay = value;
                    this.OnPropertyChanged("FFrozenVolDisplay");
                }
            }
        }
        private string fTotalBuyMoney;
        public string FTotalBuyMoney
        {
            get
            {
                return fTotalBuyMoney;
            }
            set
            {
                if (fTotalBuyMoney != value)
                {
                    fTotalBuyMoney = value;
                    this.OnPropertyChanged("FTotalBuyMoney");
                }
            }
        }
        private string fTotalSellMoney;
        public string FTotalSellMoney
        {
            get
            {
                return fTotalSellMoney;
            }
            set
            {
                if (fTotalSellMoney != value)
                {
                    fTotalSellMoney = value;
                    this.OnPropertyChanged("FTotalSellMoney");
                }
            }
        }
        private string fTotalBuyVol;
        public string FTotalBuyVol
        {
            get
            {
                return fTotalBuyVol;
            }
            set
            {
                if (fTotalBuyVol != value)
                {
                    fTotalBuyVol = value;
                    this.OnPropertyChanged("FTotalBuyVol");
                }
            }
        }
        private string fTotalSellVol;
        public string FTotalSellVol
        {
            get
            {
                return fTotalSellVol;
            }
            set
            {
                if (fTotalSellVol != value)
                {
                    fTotalSellVol = value;
                    this.OnPropertyChanged("FTotalSellVol");
                }
            }
        }
        private string fOpenDate;
        public string FOpenDate
        {
            get
            {
                return fOpenDate;
            }
            set
            {
                if (fOpenDate != value)
                {
                    fOpenDate = value;
                    this.OnPropertyChanged("FOpenDate");
                }
            }
        }
        private string fFlatProfit;
        public string FFlatProfit
        {
            get
            {
                return fFlatProfit;
            }
            set
            {
                if (fFlatProfit != value)
                {
                    fFlatProfit = value;
                    this.OnPropertyChanged("FFlatProfit");
                }
            }
        }
        /// <summary>
        /// No signed display is derived from FHkexT1 here. Only the T2, T3, frozen, unsettled and
        /// tradable volumes get one.
        /// </summary>
        private string fHkexT1;
        public string FHkexT1
        {
            get
            {
                return fHkexT1;
            }
            set
            {
                if (fHkexT1 != value)
                {
                    fHkexT1 = value;
                    this.OnPropertyChanged("FHkexT1");
                }
            }
        }
        private string fHkexT2;
        public string FHkexT2
        {
            get
            {
                return fHkexT2;
            }
            set
            {
                if (fHkexT2 != value)
                {
                    fHkexT2 = value;
                    this.OnPropertyChanged("FHkexT2");
                    FHkexT2Display = (coefficient * GlobalFunctions.PaseInt(fHkexT2)).ToString();
                }
            }
        }
        private string fHkexT2Display;
        public string FHkexT2Display
        {
            get
            {
                return fHkexT2Display;
            }
            set
            {
                if (fHkexT2Display != value)
                {
                    fHkexT2Display = value;
                    this.OnPropertyChanged("FHkexT2Display");
                }
            }
        }
        private string fHkexT3;
        public string FHkexT3
        {
            get
            {
                return fHkexT3;
            }
            set
            {
                if (fHkexT3 != value)
                {
                    fHkexT3 = value;
                    this.OnPropertyChanged("FHkexT3");
                    FHkexT3Display = (coefficient * GlobalFunctions.PaseInt(fHkexT3)).ToString();
                }
            }
        }
        private string fHkexT3Display;
        public string FHkexT3Display
        {
            get
            {
                return fHkexT3Display;
            }
            set
            {
                if (fHkexT3Display != value)
                {
                    fHkexT3Display = value;
                    this.OnPropertyChanged("FHkexT3Display");
                }
            }
        }
        /// <summary>
        /// These are plain fields, so assigning them raises no PropertyChanged. Bound cells refresh
        /// only through the properties.
        /// </summary>
        public decimal marketValue;
        public decimal marketValueOld;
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
        public decimal fuying;
        private string PreFuYing;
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
        private string OpenPrice;
        public string openPrice
        {
            get
            {
                return OpenPrice;
            }
            set
            {
                if (OpenPrice != value)
                {
                    OpenPrice = value;
                    this.OnPropertyChanged("openPrice");
                }
            }
        }

        private string OldClosePrice;
        public string oldClosePrice
        {
            get
            {
                return OldClosePrice;
            }
            set
            {
                if (OldClosePrice != value)
                {
                    OldClosePrice = value;
                    this.OnPropertyChanged("oldClosePrice");
                }
            }
        }

        private string Royalty;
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
                    this.OnPropertyChanged("currPrice");
                }
            }
        }
        // 可忽略
        private string HoldMargin;
        public string holdMargin
        {
            get
            {
                return HoldMargin;
            }
            set
            {
                if (HoldMargin != value)
                {
                    HoldMargin = value;
                    this.OnPropertyChanged("holdMargin");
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
        private string marketMoney;
        public String MarketMoney
        {
            get
            {
                return marketMoney;
            }
            set
            {
                if (marketMoney != value)
                {
                    marketMoney = value;
                    this.OnPropertyChanged("MarketMoney");
                }
            }
        }
        private string fMortgagePercent;
        public String FMortgagePercent
        {
            get
            {
                return fMortgagePercent;
            }
            set
            {
                if (fMortgagePercent != value)
                {
                    fMortgagePercent = value;
                    this.OnPropertyChanged("FMortgagePercent");
                }
            }
        }
        private string onSaleVol;
        public String OnSaleVol
        {
            get
            {
                return onSaleVol;
            }
            set
            {
                if (onSaleVol != value)
                {
                    onSaleVol = value;
                    this.OnPropertyChanged("OnSaleVol");
                }
            }
        }
        private string fUnsettleVol;
        public String FUnsettleVol
        {
            get
            {
                return fUnsettleVol;
            }
            set
            {
                if (fUnsettleVol != value)
                {
                    fUnsettleVol = value;
                    this.OnPropertyChanged("FUnsettleVol");
                    FUnsettleVolDisplay = (coefficient * GlobalFunctions.PaseInt(fUnsettleVol)).ToString();
                }
            }
        }
        private string fUnsettleVolDisplay;
        public string FUnsettleVolDisplay
        {
            get
            {
                return fUnsettleVolDisplay;
            }
            set
            {
                if (fUnsettleVolDisplay != value)
                {
                    fUnsettleVolDisplay = value;
                    this.OnPropertyChanged("FUnsettleVolDisplay");
                }
            }
        }
        private string fSettledVol;
        public String FSettledVol
        {
            get
            {
                return fSettledVol;
            }
            set
            {
                if (fSettledVol != value)
                {
                    fSettledVol = value;
                    this.OnPropertyChanged("FSettledVol");
                }
            }
        }
        #region 平仓参考相关字段
        /// <summary>
        /// decimal equality ignores trailing zeros, so assigning 1.00 over 1.0 raises no event in
        /// these setters.
        /// </summary>
        private decimal fSellRate;
        public decimal FSellRate
        {
            get { return fSellRate; }
            set
            {
                if (fSellRate != value)
                {
                    fSellRate = value;
                    this.OnPropertyChanged("FSellRate");
                }
            }
        }
        private decimal fSellRateKeep;
        public decimal FSellRateKeep
        {
            get
            {
                return fSellRateKeep;
            }
            set
            {
                if (fSellRateKeep != value)
                {
                    fSellRateKeep = value;
                    this.OnPropertyChanged("FSellRateKeep");
                }
            }
        }
        private decimal fSellFrozenMoney;
        public decimal FSellFrozenMoney
        {
            get
            {
                return fSellFrozenMoney;
            }
            set
            {
                if (fSellFrozenMoney != value)
                {
                    fSellFrozenMoney = value;
                    this.OnPropertyChanged("FSellFrozenMoney");
                }
            }
        }
        private decimal sellNeedAddMargin;
        public decimal SellNeedAddMargin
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
        private decimal fSellMax;
        public decimal FSellMax
        {
            get
            {
                return fSellMax;
            }
            set
            {
                if (fSellMax != value)
                {
                    fSellMax = value;
                    this.OnPropertyChanged("FSellMax");
                }
            }
        }
        #endregion
        #endregion
        #region 缓存区
        /// <summary>
        /// Empties the two floating-profit figures, raising an event for each one that was not
        /// already empty. Handlers run inside the setters, so an exception from a preFuYing handler
        /// is caught and logged here and todayFuYing is left as it was.
        /// </summary>
        public void ClearValue()
        {
            try
            {
                this.preFuYing = "";
                this.todayFuYing = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Only the FDirect setter changes this, and only to -1 or 1. The default of 1 treats a row
        /// as buy side until a sale direction arrives, so volumes set before FDirect show unsigned
        /// at first.
        /// </summary>
        private int coefficient = 1;
        /// <summary>
        /// Starts at -1. Because it is a plain field, assigning it raises no PropertyChanged.
        /// </summary>
        public int status = -1;
    }
}
