/*
 * Holds the shared model classes, enums, interfaces and delegates of BaseLib. HoldInfoDispStockHK
 * is a bindable stock holding row. Each of its setters stores into a private field only when the
 * value differs, then raises PropertyChanged. Where a second property reads the same field (Code
 * and FCommodityNo, HoldVol and FHoldVol, and others), it raises that name too, so a control bound
 * to either name refreshes. Raw volume setters also derive a Display string by multiplying by
 * coefficient. AlarmInfo keeps one price alarm and flattens it into @-separated text. The enums
 * are numeric codes whose values, aliases and bit layouts other code compares against.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseLib;
using Exception = System.Exception;

namespace BaseLib
{
    #region Bean
    namespace Bean
    {
        /// <summary>
        /// 港股股票持仓DC 持仓信息SZDC
        /// </summary>
        public partial class HoldInfoDispStockHK : HoldInfoTotalBase, INotifyPropertyChanged
        {
            #region 属性
            private string fClientNo;
            /// <summary>
            /// Every setter in this class has the same shape: compare with the stored field using
            /// string value equality, return silently when equal, otherwise store and notify.
            /// Reassigning the same text, or null over null, raises nothing. FClientNo notifies
            /// only its own name.
            /// </summary>
            public string FClientNo
            {
                get { return fClientNo; }
                set
                {
                    if (fClientNo != value)
                    {
                        fClientNo = value;
                        OnPropertyChanged("FClientNo");
                    }
                }
            }

            private string fExchangeNo;
            /// <summary>
            /// Raises ExchangeCode before FExchangeNo because ExchangeCode reads the same
            /// fExchangeNo field. The ExchangeCode setter raises the same pair in the opposite
            /// order, so a control bound to either name refreshes.
            /// </summary>
            public string FExchangeNo
            {
                get { return fExchangeNo; }
                set
                {
                    if (fExchangeNo != value)
                    {
                        fExchangeNo = value;
                        OnPropertyChanged("ExchangeCode");
                        OnPropertyChanged("FExchangeNo");
                    }
                }
            }

            private string fCommodityNo;
            /// <summary>
            /// Shares fCommodityNo with Code, so both names are raised. Setting FCommodityNo to
            /// "600" when Code already returns "600" raises neither event, because the shared field
            /// already holds that value.
            /// </summary>
            public string FCommodityNo
            {
                get { return fCommodityNo; }
                set
                {
                    if (fCommodityNo != value)
                    {
                        fCommodityNo = value;
                        OnPropertyChanged("Code");
                        OnPropertyChanged("FCommodityNo");
                    }
                }
            }

            private string fCommodityName;
            /// <summary>
            /// Shares fCommodityName with Name, whose setter mirrors this one with the two event
            /// names swapped in order.
            /// </summary>
            public string FCommodityName
            {
                get { return fCommodityName; }
                set
                {
                    if (fCommodityName != value)
                    {
                        fCommodityName = value;
                        OnPropertyChanged("Name");
                        OnPropertyChanged("FCommodityName");
                    }
                }
            }

            private string CurrencyName;
            /// <summary>
            /// The capitalised CurrencyName is the field and the lower-case currencyName is the
            /// property; the event carries the property's spelling. CurrencyNo reads currencyNo,
            /// not this value.
            /// </summary>
            public string currencyName
            {
                get { return CurrencyName; }
                set
                {
                    if (CurrencyName != value)
                    {
                        CurrencyName = value;
                        OnPropertyChanged("currencyName");
                    }
                }
            }

            private string _currencyNo;
            /// <summary>
            /// Shares _currencyNo with CurrencyNo, whose getter reads this property, so both names
            /// are raised.
            /// </summary>
            public string currencyNo
            {
                get { return _currencyNo; }
                set
                {
                    if (_currencyNo != value)
                    {
                        _currencyNo = value;
                        OnPropertyChanged("CurrencyNo");
                        OnPropertyChanged("currencyNo");
                    }
                }
            }
            /// <summary>
            /// Read by the FCanTradeVol and CanTradeVol setters. When it equals
            /// GlobalConstants.HOLD_DIRECTORY_SALE, the can-trade volume is reported through
            /// FAvailableForSale as a negative number. It is read only at the moment a can-trade
            /// volume changes, so it must hold its value before that assignment for the branch to
            /// apply.
            /// </summary>
            private string fDirect;

            private BuySellDirection direction;
            /// <summary>
            /// Besides storing the enum, the setter rewrites BuySale through
            /// ZDExtensionMethods.GetDirectionString, so BuySale's event fires (when that text
            /// changes) before Direction's. The link runs one way: assigning BuySale leaves
            /// direction untouched.
            /// </summary>
            public override BuySellDirection Direction
            {
                get { return direction; }
                set
                {
                    if (direction != value)
                    {
                        direction = value;
                        BuySale = ZDExtensionMethods.GetDirectionString(value);
                        OnPropertyChanged("Direction");
                    }
                }
            }
			
			private string fHoldPrice;
			/// <summary>
			/// Keeps its own copy in fHoldPrice and forwards the value to OpenPrice and HoldPrice,
			/// which both write _openPrice. For example, with _openPrice "12" and FHoldPrice set to
			/// "12.5", the OpenPrice setter stores "12.5" and raises openPrice, OpenPrice and
			/// HoldPrice. The HoldPrice setter then finds the same value and returns. If OpenPrice
			/// is later set to "13", FHoldPrice still returns "12.5". Reassigning "12.5" to
			/// FHoldPrice is then ignored, leaving OpenPrice at "13".
			/// </summary>
			public string FHoldPrice
            {
                get { return fHoldPrice; }
                set
                {
                    if (fHoldPrice != value)
                    {
                        fHoldPrice = value;
                        OnPropertyChanged("FHoldPrice");
                        OpenPrice = value;
                        HoldPrice = value;
                    }
                }
            }
            private string fHoldVol;
            /// <summary>
            /// Shares fHoldVol with HoldVol, so both names are raised and both getters return the
            /// new text.
            /// </summary>
            public string FHoldVol
            {
                get { return fHoldVol; }
                set
                {
                    if (fHoldVol != value)
                    {
                        fHoldVol = value;
                        OnPropertyChanged("HoldVol");
                        OnPropertyChanged("FHoldVol");
                    }
                }
            }

            private string sellHoldVol;
            /// <summary>
            /// Stores only the raw text; no Display value is derived from it.
            /// </summary>
            public override string SellHoldVol
            {
                get { return sellHoldVol; }
                set
                {
                    if (sellHoldVol != value)
                    {
                        sellHoldVol = value;
                        OnPropertyChanged("SellHoldVol");
                    }
                }
            }

            private string fCanTradeVol;
            /// <summary>
            /// The raw can-trade volume. After storing it, the setter derives FCanTradeVolDisplay
            /// and FAvailableForSale, and raises CanTradeVol last.
            /// </summary>
            public string FCanTradeVol
            {
                get { return fCanTradeVol; }
                set
                {
                    if (fCanTradeVol != value)
                    {
                        fCanTradeVol = value;
                        OnPropertyChanged("FCanTradeVol");

                        // Example: with coefficient at its initial 1 and PaseInt giving 300 for
                        // "300", the display becomes "300". A coefficient of 100 would give
                        // "30000".
                        FCanTradeVolDisplay = (coefficient * GlobalFunctions.PaseInt(fCanTradeVol)).ToString();

                        // Reset before the direction test. A row not on the sale side therefore
                        // never keeps a negative value left over from an assignment made while
                        // fDirect held the sale constant.
                        FAvailableForSale = "0";

                        // On the sale side the volume is reported as negative availability instead
                        // of tradable volume. Continuing the example, FAvailableForSale becomes
                        // "-300" and FCanTradeVolDisplay becomes "0". The subtraction reads
                        // FCanTradeVolDisplay before it is zeroed, so these two lines cannot swap.
                        if (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                        {
                            FAvailableForSale = (0 - GlobalFunctions.PaseInt(FCanTradeVolDisplay)).ToString();
                            FCanTradeVolDisplay = "0";
                        }
                        // Raised after the derived values are in place, so a handler reading
                        // CanTradeVol, FCanTradeVolDisplay or FAvailableForSale sees them updated.
                        OnPropertyChanged("CanTradeVol");
                    }
                }
            }

            private string fCanTradeVollDisplay;
            /// <summary>
            /// Derived as coefficient times the parsed can-trade volume, or "0" on the sale side.
            /// It has a public setter, but the next change through FCanTradeVol or CanTradeVol
            /// overwrites any value written here.
            /// </summary>
            public string FCanTradeVolDisplay
            {
                get { return fCanTradeVollDisplay; }
                set
                {
                    if (fCanTradeVollDisplay != value)
                    {
                        fCanTradeVollDisplay = value;
                        OnPropertyChanged("FCanTradeVolDisplay");
                    }
                }
            }

            private string fAvailableForSale;
            /// <summary>
            /// Both can-trade setters write it: "0" normally, or the negated scaled can-trade
            /// volume when fDirect is the sale constant.
            /// </summary>
            public override string FAvailableForSale
            {
                get { return fAvailableForSale; }
                set
                {
                    if (fAvailableForSale != value)
                    {
                        fAvailableForSale = value;
                        OnPropertyChanged("FAvailableForSale");
                    }
                }
            }

            private string fTodayBuyVol;
            /// <summary>
            /// Plain notifying string; unlike the frozen and unsettled volumes it has no Display
            /// counterpart.
            /// </summary>
            public override string FTodayBuyVol
            {
                get { return fTodayBuyVol; }
                set
                {
                    if (fTodayBuyVol != value)
                    {
                        fTodayBuyVol = value;
                        OnPropertyChanged("FTodayBuyVol");
                    }
                }
            }

            private string fFrozenVol;
            /// <summary>
            /// Also recomputes FFrozenVolDisplay as coefficient times the parsed value. Unlike the
            /// can-trade volume there is no sale-side branch, so fDirect does not affect it.
            /// </summary>
            public override string FFrozenVol
            {
                get { return fFrozenVol; }
                set
                {
                    if (fFrozenVol != value)
                    {
                        fFrozenVol = value;
                        OnPropertyChanged("FFrozenVol");

                        FFrozenVolDisplay = (coefficient * GlobalFunctions.PaseInt(fFrozenVol)).ToString();
                    }
                }
            }

            private string fFrozenVolDisplay;
            /// <summary>
            /// Follows FFrozenVol's setter. It is recomputed only when FFrozenVol changes to a
            /// different string, not when coefficient or fDirect change.
            /// </summary>
            public string FFrozenVolDisplay
            {
                get { return fFrozenVolDisplay; }
                set
                {
                    if (fFrozenVolDisplay != value)
                    {
                        fFrozenVolDisplay = value;
                        OnPropertyChanged("FFrozenVolDisplay");
                    }
                }
            }

            private string fTotalBuyMoney;
            /// <summary>
            /// Money totals are kept as text and notify only their own names; nothing here derives
            /// them from the volume fields.
            /// </summary>
            public string FTotalBuyMoney
            {
                get { return fTotalBuyMoney; }
                set
                {
                    if (fTotalBuyMoney != value)
                    {
                        fTotalBuyMoney = value;
                        OnPropertyChanged("FTotalBuyMoney");
                    }
                }
            }

            private string fTotalSellMoney;
            public string FTotalSellMoney
            {
                get { return fTotalSellMoney; }
                set
                {
                    if (fTotalSellMoney != value)
                    {
                        fTotalSellMoney = value;
                        OnPropertyChanged("FTotalSellMoney");
                    }
                }
            }

            private string fTotalBuyVol;
            public override string FTotalBuyVol
            {
                get { return fTotalBuyVol; }
                set
                {
                    if (fTotalBuyVol != value)
                    {
                        fTotalBuyVol = value;
                        OnPropertyChanged("FTotalBuyVol");
                    }
                }
            }

            private string fTotalSellVol;
            public override string FTotalSellVol
            {
                get { return fTotalSellVol; }
                set
                {
                    if (fTotalSellVol != value)
                    {
                        fTotalSellVol = value;
                        OnPropertyChanged("FTotalSellVol");
                    }
                }
            }

            private string fOpenDate;
            /// <summary>
            /// The open date is kept as the raw string it is assigned; no parsing or formatting
            /// happens here.
            /// </summary>
            public override string FOpenDate
            {
                get { return fOpenDate; }
                set
                {
                    if (fOpenDate != value)
                    {
                        fOpenDate = value;
                        OnPropertyChanged("FOpenDate");
                    }
                }
            }

            private string fFlatProfit;
            /// <summary>
            /// Plain notifying string; no other property reads fFlatProfit.
            /// </summary>
            public string FFlatProfit
            {
                get { return fFlatProfit; }
                set
                {
                    if (fFlatProfit != value)
                    {
                        fFlatProfit = value;
                        OnPropertyChanged("FFlatProfit");
                    }
                }
            }

            private string fHkexT1;
            /// <summary>
            /// Unlike FHkexT2 and FHkexT3, stores only the raw text and derives no Display value.
            /// </summary>
            public override string FHkexT1
            {
                get { return fHkexT1; }
                set
                {
                    if (fHkexT1 != value)
                    {
                        fHkexT1 = value;
                        OnPropertyChanged("FHkexT1");
                    }
                }
            }

            private string fHkexT2;
            /// <summary>
            /// Raises its own name first, then derives FHkexT2Display as coefficient times the
            /// parsed value. That assignment raises FHkexT2Display in turn when the product's text
            /// changes.
            /// </summary>
            public override string FHkexT2
            {
                get { return fHkexT2; }
                set
                {
                    if (fHkexT2 != value)
                    {
                        fHkexT2 = value;
                        OnPropertyChanged("FHkexT2");
                        FHkexT2Display = (coefficient * GlobalFunctions.PaseInt(fHkexT2)).ToString();
                    }
                }
            }

            private string fHkexT2Display;
            public string FHkexT2Display
            {
                get { return fHkexT2Display; }
                set
                {
                    if (fHkexT2Display != value)
                    {
                        fHkexT2Display = value;
                        OnPropertyChanged("FHkexT2Display");
                    }
                }
            }

            private string fHkexT3;
            /// <summary>
            /// Same steps as FHkexT2, feeding FHkexT3Display.
            /// </summary>
            public override string FHkexT3
            {
                get { return fHkexT3; }
                set
                {
                    if (fHkexT3 != value)
                    {
                        fHkexT3 = value;
                        OnPropertyChanged("FHkexT3");
                        FHkexT3Display = (coefficient * GlobalFunctions.PaseInt(fHkexT3)).ToString();
                    }
                }
            }

            private string fHkexT3Display;
            /// <summary>
            /// Follows FHkexT3's setter; writing it directly lasts only until FHkexT3 next changes.
            /// </summary>
            public string FHkexT3Display
            {
                get { return fHkexT3Display; }
                set
                {
                    if (fHkexT3Display != value)
                    {
                        fHkexT3Display = value;
                        OnPropertyChanged("FHkexT3Display");
                    }
                }
            }
            /// <summary>
            /// As public fields, marketValue and marketValueOld raise no PropertyChanged, and
            /// property-based data binding does not see them. A bound view is not told when they
            /// change.
            /// </summary>
            public decimal marketValue = 0;
            public decimal marketValueOld = 0;//昨收市值

            // Not named profitRate: that name is the property in Bean/HoldInfoDispStockHK.cs, which reads ProfitRate.
            private string _profitRate;
            /// <summary>
            /// Raises only ProfitRate when the text changes.
            /// </summary>
            public override string ProfitRate
            {
                get { return _profitRate; }
                set
                {
                    if (_profitRate != value)
                    {
                        _profitRate = value;
                        OnPropertyChanged("ProfitRate");
                    }
                }
            }
            /// <summary>
            /// A decimal field with no notification; the floating profit shown through FloatingPL
            /// is the string preFuYing, not this value.
            /// </summary>
            public decimal fuying = 0;
            private string PreFuYing;
            /// <summary>
            /// The capitalised PreFuYing is the field; FloatingPL returns it too, so both names are
            /// raised. ClearValue empties it.
            /// </summary>
            public string preFuYing
            {
                get { return PreFuYing; }
                set
                {
                    if (PreFuYing != value)
                    {
                        PreFuYing = value;
                        OnPropertyChanged("FloatingPL");
                        OnPropertyChanged("preFuYing");
                    }
                }
            }

            private string TodayFuYing;
            /// <summary>
            /// Notifies only its own name; ClearValue resets it to an empty string.
            /// </summary>
            public string todayFuYing
            {
                get { return TodayFuYing; }
                set
                {
                    if (TodayFuYing != value)
                    {
                        TodayFuYing = value;
                        OnPropertyChanged("todayFuYing");
                    }
                }
            }

            private string _openPrice;
            /// <summary>
            /// Writes the _openPrice field that OpenPrice and HoldPrice both return, so all three
            /// names are raised.
            /// </summary>
            public string openPrice
            {
                get { return _openPrice; }
                set
                {
                    if (_openPrice != value)
                    {
                        _openPrice = value;
                        OnPropertyChanged("OpenPrice");
                        OnPropertyChanged("openPrice");
                        OnPropertyChanged("HoldPrice");
                    }
                }
            }

            private string OldClosePrice;
            /// <summary>
            /// Plain notifying string; the previous close is not used in any calculation in this
            /// class.
            /// </summary>
            public string oldClosePrice
            {
                get { return OldClosePrice; }
                set
                {
                    if (OldClosePrice != value)
                    {
                        OldClosePrice = value;
                        OnPropertyChanged("oldClosePrice");
                    }
                }
            }

            private string _royalty;

            private string _optionValue;


            private string _optionProfit;



            private string CurrPrice;
            /// <summary>
            /// Shares the CurrPrice field with LatestPrice, so both names are raised.
            /// </summary>
            public string currPrice
            {
                get { return CurrPrice; }
                set
                {
                    if (CurrPrice != value)
                    {
                        CurrPrice = value;
                        OnPropertyChanged("LatestPrice");
                        OnPropertyChanged("currPrice");
                    }
                }
            }
            /// <summary>
            /// Multiplier for every Display derivation (can-trade, frozen, HkexT2, HkexT3,
            /// unsettled). With its initial 1, each display equals PaseInt's result. A display is
            /// recomputed only when its raw value changes, so a different coefficient takes effect
            /// from the next such change.
            /// </summary>
            private int coefficient = 1;
            public int status = -1;// -1:未挂交易 0:已挂交易 1:已交易
            private string HoldMargin;
            /// <summary>
            /// Margin kept as text; notifies only holdMargin.
            /// </summary>
            public string holdMargin
            {
                get { return HoldMargin; }
                set
                {
                    if (HoldMargin != value)
                    {
                        HoldMargin = value;
                        OnPropertyChanged("holdMargin");
                    }
                }
            }
            private string fMortgageMoney;
            /// <summary>
            /// Plain notifying override; nothing here derives it from MarketMoney or
            /// FMortgagePercent.
            /// </summary>
            public override string FMortgageMoney
            {
                get { return fMortgageMoney; }
                set
                {
                    if (fMortgageMoney != value)
                    {
                        fMortgageMoney = value;
                        OnPropertyChanged("FMortgageMoney");
                    }
                }
            }
            private string marketMoney;
            public override string MarketMoney
            {
                get { return marketMoney; }
                set
                {
                    if (marketMoney != value)
                    {
                        marketMoney = value;
                        OnPropertyChanged("MarketMoney");
                    }
                }
            }
            private string fMortgagePercent;
            public override string FMortgagePercent
            {
                get { return fMortgagePercent; }
                set
                {
                    if (fMortgagePercent != value)
                    {
                        fMortgagePercent = value;
                        OnPropertyChanged("FMortgagePercent");
                    }
                }
            }
            private string onSaleVol;
            /// <summary>
            /// Plain notifying override; unlike FUnsettleVol it has no Display counterpart.
            /// </summary>
            public override string OnSaleVol
            {
                get { return onSaleVol; }
                set
                {
                    if (onSaleVol != value)
                    {
                        onSaleVol = value;
                        OnPropertyChanged("OnSaleVol");
                    }
                }
            }
            private string fUnsettleVol;

            /// <summary>
            /// Also recomputes FUnsettleVolDisplay as coefficient times the parsed value, without
            /// the sale-side branch the can-trade setters have.
            /// </summary>
            public override string FUnsettleVol
            {
                get { return fUnsettleVol; }
                set
                {
                    if (fUnsettleVol != value)
                    {
                        fUnsettleVol = value;
                        OnPropertyChanged("FUnsettleVol");

                        FUnsettleVolDisplay = (coefficient * GlobalFunctions.PaseInt(fUnsettleVol)).ToString();
                    }
                }
            }

            private string fUnsettleVolDisplay;
            /// <summary>
            /// Follows FUnsettleVol's setter and keeps its value until FUnsettleVol next changes.
            /// </summary>
            public string FUnsettleVolDisplay
            {
                get { return fUnsettleVolDisplay; }
                set
                {
                    if (fUnsettleVolDisplay != value)
                    {
                        fUnsettleVolDisplay = value;
                        OnPropertyChanged("FUnsettleVolDisplay");
                    }
                }
            }

            /// <summary>
            /// Without an access modifier a class field is private, the same as the explicitly
            /// private fields around it.
            /// </summary>
            string fSettledVol;

            public string FSettledVol
            {
                get { return fSettledVol; }
                set
                {
                    if (fSettledVol != value)
                    {
                        fSettledVol = value;
                        OnPropertyChanged("FSettledVol");
                    }
                }
            }

            private decimal fSellRate;
            /// <summary>
            /// Decimal inequality compares numeric value and ignores scale. Assigning 1.00m over a
            /// stored 1.0m raises nothing and keeps the old scale.
            /// </summary>
            public override decimal FSellRate
            {
                get { return fSellRate; }
                set
                {
                    if (fSellRate != value)
                    {
                        fSellRate = value;
                        OnPropertyChanged("FSellRate");
                    }
                }
            }
            private decimal fSellRateKeep;

            /// <summary>
            /// Same decimal rule as FSellRate: only a numerically different value is stored and
            /// announced.
            /// </summary>
            public override decimal FSellRateKeep
            {
                get { return fSellRateKeep; }
                set
                {
                    if (fSellRateKeep != value)
                    {
                        fSellRateKeep = value;
                        OnPropertyChanged("FSellRateKeep");
                    }
                }
            }
            private decimal fSellFrozenMoney;
            /// <summary>
            /// Decimal with change notification, unlike the public marketValue fields.
            /// </summary>
            public decimal FSellFrozenMoney
            {
                get { return fSellFrozenMoney; }
                set
                {
                    if (fSellFrozenMoney != value)
                    {
                        fSellFrozenMoney = value;
                        OnPropertyChanged("FSellFrozenMoney");
                    }
                }
            }
            decimal sellNeedAddMargin;
            /// <summary>
            /// Private field without a modifier; the property raises SellNeedAddMargin only on a
            /// numerically different value.
            /// </summary>
            public decimal SellNeedAddMargin
            {
                get { return sellNeedAddMargin; }
                set
                {
                    if (sellNeedAddMargin != value)
                    {
                        sellNeedAddMargin = value;
                        OnPropertyChanged("SellNeedAddMargin");
                    }
                }
            }
            private decimal fSellMax;
            /// <summary>
            /// Decimal override; equal numeric values, whatever their scale, are ignored.
            /// </summary>
            public override decimal FSellMax
            {
                get { return fSellMax; }
                set
                {
                    if (fSellMax != value)
                    {
                        fSellMax = value;
                        OnPropertyChanged("FSellMax");
                    }
                }
            }
            #endregion

            /// <summary>
            /// Empties the two floating-profit strings through their properties, so preFuYing,
            /// FloatingPL and todayFuYing are raised unless already empty. Nothing else is reset.
            /// An exception thrown by a PropertyChanged handler is passed to
            /// GlobalFunctions.logException; if it comes from the first assignment, the second one
            /// is skipped.
            /// </summary>
            public void ClearValue()
            {
                try
                {
                    preFuYing = "";
                    todayFuYing = "";
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// Reads and writes fCommodityNo, the same field as FCommodityNo, and raises both
            /// names. The setter's early return keeps a repeated value silent.
            /// </summary>
            public override string Code
            {
                get
                {
                    return fCommodityNo;
                }
                set
                {
                    if (fCommodityNo == value)
                    {
                        return;
                    }
                    fCommodityNo = value;
                    OnPropertyChanged("FCommodityNo");
                    OnPropertyChanged("Code");
                }
            }

            /// <summary>
            /// Same pairing as Code, over fCommodityName and FCommodityName.
            /// </summary>
            public override string Name
            {
                get
                {
                    return fCommodityName;
                }
                set
                {
                    if (fCommodityName == value)
                    {
                        return;
                    }
                    fCommodityName = value;
                    OnPropertyChanged("FCommodityName");
                    OnPropertyChanged("Name");
                }
            }

            private string _buySale;

            /// <summary>
            /// Direction's setter writes this through GetDirectionString. Assigning it directly
            /// changes only the text and leaves direction as it was.
            /// </summary>
            public override string BuySale
            {
                get { return _buySale; }
                set
                {
                    if (_buySale == value)
                    {
                        return;
                    }
                    _buySale = value;
                    OnPropertyChanged("BuySale");
                }
            }

            /// <summary>
            /// Writes fHoldVol directly instead of calling FHoldVol, so each name is raised exactly
            /// once per change.
            /// </summary>
            public override string HoldVol
            {
                get
                {
                    return fHoldVol;
                }
                set
                {
                    if (fHoldVol == value)
                    {
                        return;
                    }
                    fHoldVol = value;
                    OnPropertyChanged("FHoldVol");
                    OnPropertyChanged("HoldVol");
                }
            }

            public override string CanTradeVol
            {
                get
                {
                    return fCanTradeVol;
                }
                set
                {
                    // Writes fCanTradeVol directly. Like the FCanTradeVol setter, it recomputes
                    // FCanTradeVolDisplay and FAvailableForSale.
                    if (fCanTradeVol == value)
                    {
                        return;
                    }
                    fCanTradeVol = value;
                    OnPropertyChanged("FCanTradeVol");
                    FCanTradeVolDisplay = (coefficient * GlobalFunctions.PaseInt(fCanTradeVol)).ToString();
                    FAvailableForSale = "0";
                    if (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                    {
                        FAvailableForSale = (0 - GlobalFunctions.PaseInt(FCanTradeVolDisplay)).ToString();
                        FCanTradeVolDisplay = "0";
                    }
                    // Both can-trade setters write the field themselves and neither calls the
                    // other. Their steps are duplicated, and the two stay equivalent only while
                    // they match.
                    OnPropertyChanged("CanTradeVol");
                }
            }

            /// <summary>
            /// Same field as openPrice and HoldPrice. fHoldPrice is not touched, so FHoldPrice can
            /// differ from the value returned here.
            /// </summary>
            public override string OpenPrice
            {
                get
                {
                    return _openPrice;
                }
                set
                {
                    if (_openPrice == value)
                    {
                        return;
                    }
                    _openPrice = value;
                    OnPropertyChanged("openPrice");
                    OnPropertyChanged("OpenPrice");
                    OnPropertyChanged("HoldPrice");
                }
            }

            /// <summary>
            /// The getter returns _openPrice, not fHoldPrice. HoldPrice and OpenPrice are therefore
            /// always the same text, while FHoldPrice keeps only what was last assigned to it.
            /// </summary>
            public override string HoldPrice
            {
                get
                {
                    return _openPrice;
                }
                set
                {
                    if (_openPrice == value)
                    {
                        return;
                    }
                    _openPrice = value;
                    OnPropertyChanged("openPrice");
                    OnPropertyChanged("HoldPrice");
                    OnPropertyChanged("OpenPrice");
                }
            }

            /// <summary>
            /// Returns PreFuYing, the field behind preFuYing. Setting either property changes both
            /// and raises both names.
            /// </summary>
            public override string FloatingPL
            {
                get
                {
                    return PreFuYing;
                }
                set
                {
                    if (PreFuYing == value)
                    {
                        return;
                    }
                    PreFuYing = value;
                    OnPropertyChanged("preFuYing");
                    OnPropertyChanged("FloatingPL");
                }
            }

            /// <summary>
            /// The getter and the comparison go through the currPrice property, but the write goes
            /// straight to the CurrPrice field. No nested setter runs, and each of the two events
            /// fires once.
            /// </summary>
            public override string LatestPrice
            {
                get
                {
                    return currPrice;
                }
                set
                {
                    if (currPrice == value)
                    {
                        return;
                    }
                    CurrPrice = value;
                    OnPropertyChanged("currPrice");
                    OnPropertyChanged("LatestPrice");
                }
            }

            /// <summary>
            /// Compares through currencyNo and writes _currencyNo directly, the same shape as
            /// LatestPrice.
            /// </summary>
            public override string CurrencyNo
            {
                get
                {
                    return currencyNo;
                }
                set
                {
                    if (currencyNo == value)
                    {
                        return;
                    }
                    _currencyNo = value;
                    OnPropertyChanged("currencyNo");
                    OnPropertyChanged("CurrencyNo");
                }
            }

            /// <summary>
            /// 持仓所在交易所
            /// </summary>
            public override string ExchangeCode
            {
                // Returns fExchangeNo, the field FExchangeNo also exposes.
                get
                {
                    return fExchangeNo;
                }
                set
                {
                    if (fExchangeNo == value)
                    {
                        return;
                    }
                    fExchangeNo = value;
                    OnPropertyChanged("FExchangeNo");
                    OnPropertyChanged("ExchangeCode");
                }
            }
        }

        /// <summary>
        /// 提示信息.
        /// </summary>
        public partial class AlarmInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// 修改状态
            /// </summary>
            public string alarmModifyStatus = "0";
            /// <summary>
            /// 编号查询
            /// </summary>
            public string alarmNo { get; set; }

            /// <summary>
            /// 交易类型
            /// </summary>
            public TradeType TradeType { get; set; }

            /// <summary>
            /// alarmCode and alarmName, like alarmNo, alarmStatus and the four properties from
            /// alarmTime on, are auto-properties. Assigning them raises no PropertyChanged, so
            /// bound controls are not told of the change.
            /// </summary>
            public string alarmCode { get; set; }
            public string alarmName { get; set; }

            private string AlarmCondition;
            /// <summary>
            /// The event carries the field's capitalised spelling, AlarmCondition, not the property
            /// name alarmCondition. A listener filtering on PropertyName must match that spelling;
            /// the same holds for the other notifying properties of this class.
            /// </summary>
            public string alarmCondition
            {
                get { return AlarmCondition; }
                set
                {
                    if (AlarmCondition != value)
                    {
                        AlarmCondition = value;
                        OnPropertyChanged("AlarmCondition");
                    }
                }
            }

            private int AlarmConparePrice;
            /// <summary>
            /// 提示价格
            /// </summary>
            public int alarmConparePrice
            {
                // Kept as an int while alarmSetPrice is a string; MySetToString prints it as plain
                // decimal digits.
                get { return AlarmConparePrice; }
                set
                {
                    if (AlarmConparePrice != value)
                    {
                        AlarmConparePrice = value;
                        OnPropertyChanged("AlarmConparePrice");
                    }
                }
            }

            private int AlarmConpareFlag;
            /// <summary>
            /// Int flag raising AlarmConpareFlag; its values are not interpreted anywhere in this
            /// class.
            /// </summary>
            public int alarmConpareFlag
            {
                get { return AlarmConpareFlag; }
                set
                {
                    if (AlarmConpareFlag != value)
                    {
                        AlarmConpareFlag = value;
                        OnPropertyChanged("AlarmConpareFlag");
                    }
                }
            }

            private string AlarmSetPrice;
            /// <summary>
            /// 对比设定值
            /// </summary>
            public string alarmSetPrice
            {
                // Kept as text; it appears in MySetToString but not in MyHistoryToString.
                get { return AlarmSetPrice; }
                set
                {
                    if (AlarmSetPrice != value)
                    {
                        AlarmSetPrice = value;
                        OnPropertyChanged("AlarmSetPrice");
                    }
                }
            }

            /// <summary>
            /// Auto-property: changes are not announced, and it appears only in the set-string
            /// form.
            /// </summary>
            public string alarmStatus { get; set; }

            private string AlarmSetTime;
            /// <summary>
            /// Notifies AlarmSetTime; the value is emitted unchanged as the ninth field of
            /// MySetToString.
            /// </summary>
            public string alarmSetTime
            {
                get { return AlarmSetTime; }
                set
                {
                    if (AlarmSetTime != value)
                    {
                        AlarmSetTime = value;
                        OnPropertyChanged("AlarmSetTime");
                    }
                }
            }

            /// <summary>
            /// Of the two flatteners, only MyHistoryToString uses alarmTime, alarmPrice and
            /// alarmReason. alarmUserID appears in both.
            /// </summary>
            public string alarmTime { get; set; }
            public string alarmPrice { get; set; }
            public string alarmReason { get; set; }
            public string alarmUserID { get; set; }

            /// <summary>
            /// 预警条件信息，以@分隔，格式如下：
            /// AlarmNo@Code@Name@Condition@ConparePrice@ConpareFlag@SetPrice@Status@SetTime@UserID@TradeType
            /// </summary>
            public string MySetToString()
            {
                // Joins eleven values with ten @ signs, in the documented order. A null string
                // contributes nothing, so an unset alarmCondition leaves two adjacent @ signs. The
                // two ints print as digits, and TradeType prints its member name (or its number if
                // undefined). No value is escaped, so text containing @ adds an extra separator
                // and shifts every later field for whatever splits the string.
                return alarmNo + "@" +
                    alarmCode + "@" +
                    alarmName + "@" +
                    alarmCondition + "@" +
                    alarmConparePrice + "@" +
                    alarmConpareFlag + "@" +
                    alarmSetPrice + "@" +
                    alarmStatus + "@" +
                    alarmSetTime + "@" +
                    alarmUserID + "@" + TradeType;
            }

            /// <summary>
            /// 预警历史信息，以@分隔，格式如下：
            /// AlarmNo@Code@Name@AlarmTime@AlarmPrice@Condition@Reason@UserID@TradeType
            /// </summary>
            public string MyHistoryToString()
            {
                // Joins nine values with eight @ signs. alarmCondition sits sixth here but fourth
                // in MySetToString, so the two strings cannot be split by the same field
                // positions. Nulls and @ in the text behave as in MySetToString.
                return alarmNo + "@" +
                    alarmCode + "@" +
                    alarmName + "@" +
                    alarmTime + "@" +
                    alarmPrice + "@" +
                    alarmCondition + "@" +
                    alarmReason + "@" + alarmUserID + "@" + TradeType;
            }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when at least one handler is attached; with none, the
            /// null check skips the call.
            /// </summary>
            private void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion
}

namespace BaseLib
{
    #region Enum
    /// <summary>
    /// Explicit values 0 to 3; a stored or transmitted number maps to these members directly.
    /// </summary>
    public enum AccountType
    {
        Normal = 0,
        Sub = 1,
        Main = 2,
        /// <summary>模拟账户（FenneLio.FormAllMarket hides the online-business link for it）</summary>
        Virtual = 3,
    }

    /// <summary>
    /// Starts at 1, so default(OrderPriceOption), which is 0, names no member.
    /// </summary>
    public enum OrderPriceOption
    {
        Rival = 1,
        Pending = 2,
        Latest = 3,
        Market = 4,
    }

    /// <summary>
    /// 沪港深账户状态
    /// </summary>
    public enum AccountState
    {
        /// <summary>
        /// Values 0 to 6 are explicit, so reordering the members does not change any stored number.
        /// </summary>
        UnLogin = 0,
        Logining = 1,
        Disconnection = 2,
        Timeout = 3,
        LoadingData = 4,
        LoginError = 5,
        Login = 6,
    }

    /// <summary>
    /// 模糊搜索中，键盘输入的类型.主要用于搜索的优化。
    /// </summary>
    public enum LetterType
    {
        Number,     //数字0~9
        SimpleOperator,//+，-
        Function, //函数:ROUND() MAX|MIN AVG COUNT ROC SMA LLV
        OpeningParenthesis, //开括号(([
        ClosingParenthesis,//闭括号)]
        MarketData,//可取值的变量:LP BP SP OC HP LLP HV OI OV
        Paramter,  //函数参数：此事件是在完成模糊搜索后加载的。规定：当变量或是函数的后面输出'(',下一个值必然是函数参数，不需要定义值。
        AndOr,  //条件与或：AND or
    }

    /// <summary>
    /// No zero member: an unset ChangeDirection field is 0 and matches neither Add nor Reduce.
    /// </summary>
    public enum ChangeDirection
    {
        Add = 1,
        Reduce = 2
    }
    /// <summary>
    /// 服务器类型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// 实盘前置服务器
        /// </summary>
        FrontServer,
        /// <summary>
        /// 模拟前置服务器
        /// </summary>
        FrontServerSimulation,
        /// <summary>
        /// 实时行情服务器-现货
        /// </summary>
        MarketServerStock,
        /// <summary>
        /// 实时行情服务器-期货
        /// </summary>
        MarketServerFutures,
        /// <summary>
        /// 实时行情服务器-期权
        /// </summary>
        MarketServerOption,
        /// <summary>
        /// 历史行情服务器-现货
        /// </summary>
        HistoryServerStock,
        /// <summary>
        /// 历史行情服务器-期货
        /// </summary>
        HistoryServerFutures,
        /// <summary>
        /// 消息服务器
        /// </summary>
        MessageServer,
        /// <summary>
        /// 清算服务器
        /// </summary>
        BalanceServer,
    }

    /// <summary>
    /// 交易登录的步骤
    /// </summary>
    public enum LoginProgress
    {
        /// <summary>
        /// 空的.
        /// </summary>
        None,
        //未登录前的步骤
        /// <summary>
        /// 发送登录请求
        /// </summary>
        RequestLogin,
        /// <summary>
        /// 发送认证请求
        /// </summary>
        RequesValidate,
        /// <summary>
        /// 查询账户资金等信息 OnRspQryTradingAccountRequest
        /// </summary>
        RequestAccount,
        /// <summary>
        /// 查询委托单 OnRspQryOrderRequest
        /// </summary>
        RequestOrder,
        /// <summary>
        /// 查询成交单 OnRspQryTradeOrderRequest
        /// </summary>
        RequestFilled,

        /// <summary>
        /// 查询持仓信息 OnRspQryInvestorPositionRequest
        /// </summary> 
        RequestHoldDetail,
        /// <summary>
        /// Implicit values continue the sequence: RequestHoldDetail is 6, so these two are 7 and 8.
        /// Inserting a member anywhere above shifts every later value, including RequestContract's
        /// 12.
        /// </summary>
        RequestYingSunSet,//查询止盈止损止损单
        RequestConditionSet,//查询条件单
        /// <summary>
        /// 查询结算确认
        /// </summary>
        RequestQuerySettlementInfoConfirm,
        /// <summary>
        /// 请求查询交易结算单
        /// </summary> 
        RequestSettlement,
        /// <summary>
        /// 投资者请求结算单确认
        /// </summary> 
        RequestSettlementConfirm,
        //打开了基础信息才会去加载的请求
        /// <summary>
        /// 查询合约信息,50多万条记录.事实上是并发加载商品列表,合约,交易信息.
        /// </summary>
        RequestContract,
    }


    /// <summary>
    /// FuturesOut and Futures are both 0, so comparisons treat them as one. Enum.ToString on 0 may
    /// return either name, and None is -1.
    /// </summary>
    public enum LoginUserType
    {
        None = -1,
        FuturesOut = 0,
        Futures = FuturesOut,
        Stock = 1,
        TELNORIO = 2,
        StockCN = 3,
        FuturesCN = 4,
        Spot = 5
    }
    
    /// <summary>
    /// 菜单选项
    /// </summary>
    public enum MenuOption
    {
        /// <summary>
        /// 总览
        /// </summary>
        OverView_MarketSelf = 0,
        OverView_FuturesOut,
        OverView_StockHA,
        OverView_FuturesCN,
        OverView_Spot,
        OverView_Option,
        OverView_News,
        Instance_PicKLine,
        Instance_PicMinute,
        Instance_PicTick,
        Instance_News,
        OverView_NewStock,
        OverView_WarrantNXZ,

        Menu_History = 100,
        Menu_Market,
        Menu_PicMinute,
        Menu_PicTicks,
        Menu_PicKLineday,
        Menu_PicKLineAnyday,
        Menu_PicKLineweek,
        Menu_PicKLinemonth,
        Menu_PicKLineAnyMinute,
        Menu_PicKLineOneMinute,
        Menu_PicKLineThreeMinute,
        Menu_PicKLineFiveMinute,
        Menu_PicKLineFifteenMinute,
        Menu_PicKLineThirtyMinute,
        Menu_PicKLineSixtyMinute,
        Menu_MoreItem,
        Menu_PicKLineSecond30,
        Menu_PicKLineAnySecond,
        Menu_PicKLineHistory,

        MenuButton_Market = 200,
        MenuButton_Trademodelclassics,
        MenuButton_Clickorder,
        MenuButton_DrawLines,
        MenuButton_Trademodelmodern,
        MenuButton_Tractor,
        MenuButton_Strategy,
        MenuButton_Easyorder,//易操盘
        MenuButton_Condition,
        MenuButton_StopProfit,
        MenuButton_MoreItem,

        /// <summary>
        /// The only member in the 300 range; the menu codes otherwise sit at 0–12, 100–118 and
        /// 200–210.
        /// </summary>
        MenuButton_FiveTenMarket = 301,

        /// <summary>
        /// The program's own codes: the views and modes SwitchMarketType switches to (market lists,
        /// charts and their periods, trade modes), the toolbar actions and the overview boxes of the
        /// default layout. They follow on from 400, except daPan to holdings and MenuIndex: those are
        /// the overview's market options, which SwitchMarketType opens as the market type of the
        /// same value (0 to 5, and the warrants at 12). SwitchMarketType opens the views below multiMenu
        /// (the overview's markets, the plain minute, tick and K-line views, the ranking lists) in its
        /// first branch and the chart periods and trade modes at or above it in the other, so those
        /// stand after multiMenu.
        /// </summary>
        menu_back = 400,
        minute,
        tic,
        kLine,
        householdIntegralUp,
        householdIntegralDown,
        rgqs,
        multiMenu,
        menu_Market,
        /// <summary>
        /// daPan, holdings and MenuIndex are 0, 5 and 12, equal to OverView_MarketSelf,
        /// OverView_Option and OverView_WarrantNXZ. A comparison with either name matches the same
        /// value, and Enum.ToString may return either spelling.
        /// </summary>
        daPan = OverView_MarketSelf,
        holdings = OverView_Option,
        MenuIndex = OverView_WarrantNXZ,
        /// <summary>
        /// Must stay explicit. An implicit member after MenuIndex would get 13 and drop the rest
        /// out of the 400 range. With menu_Market at 408, QuoteMarket is 409, min1 410, and so on
        /// up to FormWebinfo at 470.
        /// </summary>
        QuoteMarket = menu_Market + 1,
        min1,
        tik,
        km,
        kw,
        kmon,
        k5,
        k10,
        k15,
        k30,
        k45,
        k60,
        khour2,
        DayLine,
        DayLineCycle,
        DayLineCurrent,
        dayTotal,
        menu_maimaibankuai,
        menu_dijiaopaipan,
        menu_jymjson,
        menu_easyorder,
        menu_modernShow,
        menu_strategy,
        menu_Tractor,
        menu_SyLimit,
        selectStockFormat,
        drawLines,
        table5,
        customMenu,
        customManageMenu,
        MenuOption_Dingyingpu,
        MenuOption_Recommended,
        MenuOption_Collect,
        MenuOption_Public_HSIndexMember,
        Market_AllMarket,
        Market_Favorites,
        Market_Index,
        Market_Options,
        Market_Ranking,
        Market_Report,
        Market_Query,
        Market_SelectOption,
        Market_BulletinBoard,
        Market_inforMation,
        Market_BarMinute,
        Market_BarKLine,
        Market_Ticks,
        MINUTE_OPTION,
        KLINE_OPTION,
        TICK_OPTION,
        opts_box_quanlan,
        opts_box_wuc,
        opts_box_allimg,
        opts_box_industry_analyse,
        opts_box_block_stat,
        opts_box_stock_search,
        opts_box_rkxian,
        opts_box_fenshi,
        opts_box_fenbi,
        opts_box_console,
        opts_box_user_define,
        /// <summary>
        /// Last code, 470, well below the display flags that start at 0x10000.
        /// </summary>
        FormWebinfo,

        /// <summary>
        /// Display flags the designers give the switch menu and the toolbar; single bits above every code.
        /// </summary>
        MenuItemTextVisible = 0x10000,
        /// <summary>
        /// TextVisible, IconVisible, WithBorder and WithGradientStyle occupy bits 16 to 19, and the
        /// two container flags bits 20 and 21. A code ORed with them can be masked back out; 409 |
        /// 0x10000 is 65945. The enum has no Flags attribute, so a combined value prints as its
        /// number.
        /// </summary>
        MenuItemIconVisible = 0x20000,
        MenuItemWithBorder = 0x40000,
        MenuItemWithGradientStyle = 0x80000,
        ContainerWithBorder = 0x100000,
        ContainerWithGradientStyle = 0x200000,


        /// <summary>
        /// All bits set, so ORing None with any flag leaves -1.
        /// </summary>
        None = -1
    }

    /// <summary>
    /// Values run 0 to 4 with None last at 5, unlike MenuOption and LoginUserType, where None is
    /// -1.
    /// </summary>
    public enum MenuTitleToolOption
    {
        /// <summary>
        /// 标题工具栏
        /// </summary>
        MenuTool_Account = 0,
        MenuTool_Online,
        MenuTool_SystemTool,
        MenuTool_SystemHelp,

        /// <summary>
        /// The only member with a Description attribute; its string is read through reflection, not
        /// through the member's name.
        /// </summary>
        [System.ComponentModel.Description("panel_importentNotice_label_importentNotice")]
        MenuTool_ImportentNotice,
        None
    }

    /// <summary>
    /// Custom is 0, so an unset Skin value means Custom.
    /// </summary>
    public enum Skin
    {
        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 0,
        /// <summary>
        /// 深黑风格
        /// </summary>
        Black,
        /// <summary>
        /// 宝石蓝风格
        /// </summary>
        Blue
    }
    public enum MarketPriceType
    {
        /// <summary>
        /// LatestPrice to OldClose are single bits 2, 4, 8, 16 and 32 and can be combined. Latest
        /// is an alias of LatestPrice.
        /// </summary>
        LatestPrice = 2,
        BuyPrice = 4,
        SalePrice = 8,
        OldTradePrice = 0x10,
        OldClose = 0x20,
        Latest = LatestPrice,
        /// <summary>
        /// 2|4|8|16 = 30, so it tests true for the latest, buy, sale and previous trade prices but
        /// not for OldClose's 32.
        /// </summary>
        FCurrentPrice = LatestPrice | BuyPrice | SalePrice | OldTradePrice
    }
    /// <summary>
    /// 下单方式
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 限价委托
        /// </summary>
        Limit = 1,
        /// <summary>
        /// 市价委托
        /// </summary>
        Market = 2,
        /// <summary>
        /// 限价止损
        /// </summary>
        StopLimit = 3,
        /// <summary>
        /// 市价止损
        /// </summary>
        StopMarket = 4,
        /// <summary>
        /// 限价竞价单
        /// </summary>
        AuctionLimit = 5,
        /// <summary>
        /// 市价竞价单
        /// </summary>
        Auction = 6,
        /// <summary>
        /// 增强限价单(港股)
        /// </summary>
        EnhancedLimit = 7,
        /// <summary>
        /// 特殊限价单(港股)
        /// </summary>
        SpecialLimit = 8,
    }

    /// <summary>
    /// 交易模式
    /// </summary>
    public enum LayoutType
    {
        /// <summary>
        /// 行情界面
        /// </summary>
        Market = 0,
        /// <summary>
        /// 经典界面
        /// </summary>
        Classic,
        /// <summary>
        /// 点价界面、决胜
        /// </summary>
        ClickPrice,
        /// <summary>
        /// 易操盘界面
        /// </summary>
        Easy,
        /// <summary>
        /// 现代化界面
        /// </summary>
        Modern,
        /// <summary>
        /// 自定义布局（FormCustomerLayout）
        /// </summary>
        自定义
    }

    /// <summary>
    /// 交易模式
    /// </summary>
    public enum LoginMode
    {
        /// <summary>
        /// 沪港深股市
        /// </summary>
        None = 0,
        /// <summary>
        /// 沪港深股市
        /// </summary>
        Standard,
        /// <summary>
        /// 会员单位模式 
        /// </summary>
        Member
    }

    /// <summary>
    /// 交易类型选择模式
    /// </summary>
    public enum LoginUserTypeSelectMode
    {
        /// <summary>
        /// 沪港深账户为主
        /// </summary>
        AutoTELNORIO = 0,
        /// <summary>
        /// 系统自动
        /// </summary>
        Auto = 1,
        /// <summary>
        /// 交易类型选择
        /// </summary>
        TradeType = 2,
        /// <summary>
        /// The only explicit value besides AutoTELNORIO; Auto and TradeType are 1 and 2, so this
        /// continues the sequence.
        /// </summary>
        TELNORIO = 3
    }

    /// <summary>
    /// 指令方向
    /// </summary>
    public enum BuySellDirection
    {
        /// <summary>
        /// 空方向
        /// </summary>
        None = 0,
        /// <summary>
        /// 买
        /// </summary>
        Buy,
        /// <summary>
        /// 卖
        /// </summary>
        Sell,
        /// <summary>
        /// 双向
        /// </summary>
        Both
    }

    /// <summary>
    /// 撤单选项
    /// </summary>
    public enum CancelOrderOption
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 1,
        /// <summary>
        /// 最早
        /// </summary>
        Earliest = 2,
        /// <summary>
        /// 最后
        /// </summary>
        Last = 3
    }
    #endregion
    #region Interface
    /// <summary>
    /// 要求对交易类型进行大小屏适应
    /// </summary>
    public interface IResetSize
    {
        /// <summary>
        /// Read and written by whoever decides whether ResetSize should be called; the interface
        /// itself sets no order between them.
        /// </summary>
        bool NeedResetSize { get; set; }
        void ResetSize();
    }

    public interface IInitValue
    {
        /// <summary>
        /// A parameterless hook; any values it applies come from the implementing object itself.
        /// </summary>
        void SetValue();
    }

    /// <summary>
    /// 要求是否修改控件的颜色等样式
    /// </summary>
    public interface IRefreshStyle
    {
        /// <summary>
        /// 是否使用自定义风格
        /// </summary>
        bool UseCustomerStyle { get; set; }
        /// <summary>
        /// The default false is fixed at the call site when the call goes through this interface.
        /// Callers that omit the argument pass false whatever default an implementation declares.
        /// </summary>
        void RefreshStyle(bool isTradeForm = false);
    }

    public interface SynchroMarketInterface
    {
        /// <summary>
        /// Declares only the call; what is synchronised, and with what, is left to each
        /// implementation.
        /// </summary>
        void DoSynchroMarket();
    }

    public interface FormInterface
    {
        /// <summary>
        /// Implementers expose a send method, an integer key setter and getter, and an InfoHandler
        /// event; the interface fixes no order among them.
        /// </summary>
        void SendInfoToFrom(InfoData obj);
        void setAddKey(int addKey);
        int GetFromKey();
        event InfoEvent.InfoEventHander InfoHandler;
    }

    public interface ILocationToQuantityControl
    {
        /// <summary>
        /// 锚点所在的输入框
        /// </summary>
        void ToLocation();
    }
    #endregion

    /// <summary>
    /// Every request method returns void. Results are exposed only through the events and
    /// BindingList properties declared beside them, so callers read outcomes there, not from a
    /// return value.
    /// </summary>
    public interface IFrontServer
    {
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPassword">旧密码</param>
        /// <param name="newPassword">新密码</param>
        /// <param name="accountAmountPassword">账户资金密码</param>
        void ChangePassword(string oldPassword, string newPassword, bool accountAmountPassword = false);

        /// <summary>
        /// 客户银行注册信息 数据
        /// </summary>
        BindingList<BaseLib.CTPBean.AccountRegisterInfo> RegisterInfoList { get; set; }
        /// <summary>
        /// 查询客户银行注册账户信息
        /// </summary>
        void QueryAccountRegisterInfo();
        /// <summary>
        /// 客户银行注册列表
        /// </summary>
        event MsgResultEventHandler OnReceivedAccountRegisterList;

        /// <summary>
        /// 查询银行账户余额
        /// </summary>
        void QueryBankAccount(ZalveVia.Trading.CTP.CThostFtdcReqQueryAccountField bank);
        /// <summary>
        /// Shares MsgResultEventHandler with the other bank events, so each handler receives
        /// BaseLib.CTPBean.MsgResultEventArgs.
        /// </summary>
        event MsgResultEventHandler OnReceivedBankAccount;

        /// <summary>
        /// 银行转期货
        /// </summary>
        void FromBankToFuture(ZalveVia.Trading.CTP.CThostFtdcReqTransferField req);
        /// <summary>
        /// The transfer requests take CTP request structures from ZalveVia.Trading.CTP as the only
        /// argument.
        /// </summary>
        event MsgResultEventHandler OnResponseTransferToFuture;

        /// <summary>
        /// 期货转银行
        /// </summary>
        void FromFutureToBank(ZalveVia.Trading.CTP.CThostFtdcReqTransferField req);
        /// <summary>
        /// A separate event from OnResponseTransferToFuture, so a handler on one is not called for
        /// the other.
        /// </summary>
        event MsgResultEventHandler OnResponseTransferToBank;

        /// <summary>
        /// 银行流水数据
        /// </summary>
        BindingList<BaseLib.CTPBean.BankTransferSerialInfo> TransferSerialList { get; set; }
        /// <summary>
        /// 查询银行流水
        /// </summary>
        void QueryTransferSerial();

        /// <summary>
        /// 请求账户列表
        /// </summary>
        /// <param name="isRefresh"></param>
        void RequestAccountList(bool isRefresh);
        
    }
}

namespace BaseLib
{
    /// <summary>
    /// Each delegate follows the (sender, args) shape of .NET events, differing only in the
    /// argument type.
    /// </summary>
    public delegate void ChartDragEventHandler(object sender, ChartDragEventArgs e);
    public delegate void MarketClickEventHandler(object sender, MarketClickEventArgs e);
    public delegate void MarketLevelClickEventHandler(object sender, ZDMarketLevelClickEventArgs e);
    /// <summary>
    /// Passes the MenuOption value itself as the second argument instead of an EventArgs object.
    /// </summary>
    public delegate void MenuItemEventHandler(object sender, MenuOption e);
    public delegate void MsgResultEventHandler(object sender, BaseLib.CTPBean.MsgResultEventArgs e);
    /// <summary>
    /// Generic over T, so each subscription fixes the order type carried by OrderChangedEventArgs.
    /// </summary>
    public delegate void OrderChangedEventHandler<T>(object sender, OrderChangedEventArgs<T> e);
    public delegate void FileRenameEventHandler(object sender, FileRenameEventArgs e);
    public delegate void GroupMarketEventHandler(object sender, MarketChangedEventArgs e);

    #region 
    /// <summary>
    /// 交易界面盘口易操作模块所使用的数据结构
    /// </summary>
    public enum ClickOrderRangeType
    {
        /// <summary>
        /// 0外围买卖报价
        /// </summary>
        Noraml = 0x1,
        /// <summary>
        /// 1:止盈止损
        /// </summary>
        Stop = 0x2
    }

    /// <summary>
    /// 画线状态
    /// </summary>
    public enum DrawLineState
    {
        /// <summary>
        /// Create and Modify are bits 2 and 4, so a state can hold both and None is the absence of
        /// either.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 创建
        /// </summary>
        Create = 0x2,
        /// <summary>
        /// 修改
        /// </summary>
        Modify = 0x4
    }

    /// <summary>
    /// 标识盘口操作类型，使用与止盈止损和买卖报价
    /// </summary>
    public enum DrawLineMode
    {
        /// <summary>
        /// As -1 every bit is set. A test such as (mode &amp; Buy) != 0 is therefore true for
        /// Remove as well as for Buy.
        /// </summary>
        Remove = -1,
        /// <summary>
        /// Buy, Sell, Close and Oppo are single bits 2, 4, 8 and 16.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 买入开仓
        /// </summary>
        Buy = 0x2,
        /// <summary>
        /// 卖出开仓
        /// </summary>
        Sell = 0x4,
        /// <summary> 
        ///  平仓 
        /// </summary>
        Close = 0x8,
        /// <summary>
        /// 对冲 
        /// </summary>
        Oppo = 0x10
    }
    /// <summary>
    /// The Description text has the label|pattern shape of a FileDialog filter string.
    /// </summary>
    public enum FileType
    {
        [System.ComponentModel.Description("csv files|*.csv")]
        Csv
    }

    /// <summary>
    /// 策略触发动作
    /// </summary>
    public enum StrategyTriggerAction
    {
        /// <summary>
        /// 无动作
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 下单
        /// </summary>
        DoOrder = 0x1,
        /// <summary>
        /// 修改委托
        /// </summary>
        Modify = 0x2,
        /// <summary>
        /// 撤单.
        /// </summary>
        Cancel = 0x3,
        /// <summary>
        /// 其它
        /// </summary>
        Other = 0x4
    }

    /// <summary>
    /// Before, Intraday and After are bits 2, 4 and 8; Current is 16 and stands apart from them.
    /// </summary>
    public enum ChartTradingSection
    {
        None = 0x0,
        Before = 0x2,
        Intraday = 0x4,
        After = 0x8,
        Current = 0x10,
        /// <summary>
        /// 0xe is 2|4|8, the three sessions combined, without Current.
        /// </summary>
        Full = 0xe
    }
    #endregion

    /// <summary>
    /// 组合框事件
    /// </summary>
    public delegate void BNDrawItemEventHandler(object sender, System.Windows.Forms.DrawItemEventArgs e);
    /// <summary>
    /// 组合框事件
    /// </summary>
    public delegate void BNDroppedDownEventHandler(object sender, EventArgs e);
    /// <summary>
    /// 组合框事件
    /// </summary>
    public delegate void BNMeasureItemEventHandler(object sender, MeasureItemEventArgs e);
}
