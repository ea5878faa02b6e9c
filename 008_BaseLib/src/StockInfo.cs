/*
 * Keeps one contract's quote and reference data as bindable text properties and turns raw
 * MarketInfo pushes into display text, colors and derived change figures. SetMarketData only
 * stores a push and raises hasNewMarketNeedUpdate; freshMarket later consumes that flag, refreshes
 * reference prices, picks a full or trade-only update path by market type and exchange, forwards
 * the push to open trading forms and raises OnMarketChanged. Each price is colored against
 * compareBasePrice through updateColor, linked MainStockInfo and StockOptionInfo mirrors are
 * refreshed through Update, and tick helpers snap and step prices on the minimum price increment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using CommonClassLib;
using System.Collections.Concurrent;

namespace BaseLib
{
    /// <summary>
    /// Quote fields are kept as the text that was pushed or formatted, not as numbers, so every
    /// calculation in this class reparses them with GlobalFunctions.PaseDecimal, PaseInt or
    /// decimal.TryParse. A display value may also be a placeholder such as
    /// GlobalConstants.Market_Space_Char or carry the hidden-price flag prefix. Code that reads
    /// these fields must therefore cope with text that is not a plain number.
    /// </summary>
    [Serializable]
    public class StockInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised with null EventArgs as the last step of freshMarket and of Update, after every
        /// field of that refresh has been written, so handlers read a finished snapshot rather than
        /// a half-updated one.
        /// </summary>
        public event EventHandler OnMarketChanged;

        /// <summary>
        /// 合约类型代码（productType）：期货、期权、跨期、组合、指数、新股
        /// </summary>
        public const String TRADE_HEYUE_TYPE_QIHUO = "F";
        public const String TRADE_HEYUE_TYPE_QIQUAN = "O";
        public const String TRADE_HEYUE_TYPE_KUAQI = "S";
        public const String TRADE_HEYUE_TYPE_HH = "G";
        public const String TRADE_HEYUE_TYPE_ZS = "8";
        public const String TRADE_HEYUE_TYPE_XG = "1";
        /// <summary>
        /// 交易所代码
        /// </summary>
        public const String futures_cme = "CME";
        public const String futures_lme = "LME";
        public const String futures_krx = "KRX";

        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every bindable setter below stores the new value first and calls this only when the
        /// value differs from the stored one, so assigning the same text again raises no
        /// PropertyChanged at all. The reference-price handlers further down depend on this rule.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region 绑定属性
        #region jiaoyisuo_name 交易所名称
        private string Jiaoyisuo_name;
        public string jiaoyisuo_name
        {
            get { return Jiaoyisuo_name; }
            set
            {
                if (Jiaoyisuo_name != value)
                {
                    Jiaoyisuo_name = value;
                    OnPropertyChanged("jiaoyisuo_name");
                }
            }
        }
        #endregion
        #region currencyName 币种名称
        private string CurrencyName;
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
        #endregion
        #region key 键
        /// <summary>
        /// Composite identity built from the exchange code and the contract code joined by a colon;
        /// exchange "CME" with code "X1" gives "CME:X1". It is computed on every read, so it always
        /// follows later changes to jiaoyisuo or code.
        /// </summary>
        public string key
        {
            get
            {
                return this.jiaoyisuo + ":" + this.code;
            }
        }
        #endregion
        private string Code;
        public string code
        {
            get { return Code; }
            set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged("code");
                }
            }
        }

        private string Name;
        /// <summary>
        /// Setting a new name also refreshes NameFirstLette, which is where the initials that go
        /// with the name are held.
        /// </summary>
        public string name
        {
            get { return Name; }
            set
            {
                if (Name != value)
                {
                    Name = value;
                    // The name getter already returns the value stored on the line above, so the
                    // initials are always derived from the new name and never from the old one.
                    NameFirstLette = ChinesePY.GetPYString(name);
                    OnPropertyChanged("name");
                }
            }
        }
        #region 合约名称首字母
        private string nameFirstLette;
        public string NameFirstLette
        {
            get { return nameFirstLette; }
            set
            {
                if (nameFirstLette != value)
                {
                    nameFirstLette = value;
                    OnPropertyChanged("NameFirstLette");
                }
            }
        }
        #endregion
        #region 总量
        private string Total;
        /// <summary>
        /// Total volume text shown to the user. The setter keeps TotalDisplayText in step with it.
        /// </summary>
        public string total
        {
            get { return Total; }
            set
            {
                if (Total != value)
                {
                    Total = value;
                    // The shortened text is computed before either notification fires, so a
                    // handler that reacts to "total" already sees the matching TotalDisplayText.
                    // When GetTotalDisplayTextString fails or the value is zero or negative, the
                    // short text becomes empty.
                    TotalDisplayText = GetTotalDisplayTextString(value);
                    OnPropertyChanged("total");
                    OnPropertyChanged("TotalDisplayText");
                }
            }
        }
        /// <summary>
        /// Only the total setter writes this, through GetTotalDisplayTextString, so it can never
        /// drift from total. Examples of the output are given at that method.
        /// </summary>
        public string TotalDisplayText { get; private set; }
        #endregion
        private string CurrPrice;
        public string currPrice
        {
            get { return CurrPrice; }
            set
            {
                if (CurrPrice != value)
                {
                    CurrPrice = value;
                    OnPropertyChanged("currPrice");
                }
            }
        }
        private string NominalPrice;
        public string nominalPrice
        {
            get { return NominalPrice; }
            set
            {
                if (NominalPrice != value)
                {
                    NominalPrice = value;
                    OnPropertyChanged("nominalPrice");
                }
            }
        }
        private string BuyPrice;
        public string buyPrice
        {
            get { return BuyPrice; }
            set
            {
                if (BuyPrice != value)
                {
                    BuyPrice = value;
                    OnPropertyChanged("buyPrice");
                }
            }
        }
        private string BuyNumber;
        public string buyNumber
        {
            get { return BuyNumber; }
            set
            {
                if (BuyNumber != value)
                {
                    BuyNumber = value;
                    OnPropertyChanged("buyNumber");
                }
            }
        }

        private string SalePrice;
        public string salePrice
        {
            get { return SalePrice; }
            set
            {
                if (SalePrice != value)
                {
                    SalePrice = value;
                    OnPropertyChanged("salePrice");
                }
            }
        }
        private string SaleNumber;
        public string saleNumber
        {
            get { return SaleNumber; }
            set
            {
                if (SaleNumber != value)
                {
                    SaleNumber = value;
                    OnPropertyChanged("saleNumber");
                }
            }
        }

        private string UpDown;
        /// <summary>
        /// The raw change text. Its setter also keeps the UpDownFlag arrow in step with it.
        /// </summary>
        public string upDown
        {
            get { return UpDown; }
            set
            {
                if (UpDown != value)
                {
                    UpDown = value;
                    OnPropertyChanged("upDown");
                    // The arrow is chosen after "upDown" has already been notified, so a listener
                    // on upDown can still see the previous arrow at that moment. A positive change
                    // gives ↑, a negative one ↓, and zero clears the flag.
                    decimal number = value.Decimal();
                    if (number > decimal.Zero)
                    {
                        UpDownFlag = "↑";
                    }
                    else if (number < decimal.Zero)
                    {
                        UpDownFlag = "↓";
                    }
                    else
                    {
                        UpDownFlag = "";
                    }

                }
            }
        }
        private string HoldNumber;
        public string holdNumber
        {
            get { return HoldNumber; }
            set
            {
                // An empty string is ignored here, so once a hold count is known a blank push
                // cannot wipe it. A null value still passes this check.
                if (HoldNumber != value && value != "")
                {
                    HoldNumber = value;
                    OnPropertyChanged("holdNumber");
                }
            }
        }
        private string TotalNumber;
        public string totalNumber
        {
            get { return TotalNumber; }
            set
            {
                // As with holdNumber, empty text is refused and the previous total-number text
                // stays in place. The clearing branches in the update methods that assign ""
                // therefore leave this field as it was.
                if (TotalNumber != value && value != "")
                {
                    TotalNumber = value;
                    OnPropertyChanged("totalNumber");
                }
            }
        }

        private string AdvPrice;
        public string advPrice
        {
            get { return AdvPrice; }
            set
            {
                if (AdvPrice != value)
                {
                    AdvPrice = value;
                    OnPropertyChanged("advPrice");
                }
            }
        }
        private string Open;
        public string open
        {
            get { return Open; }
            set
            {
                if (Open != value)
                {
                    Open = value;
                    OnPropertyChanged("open");
                }
            }
        }
        private string OldClose;
        public string oldClose
        {
            get { return OldClose; }
            set
            {
                if (OldClose != value)
                {
                    OldClose = value;
                    OnPropertyChanged("oldClose");
                }
            }
        }
        private string TradePrice;
        public string tradePrice
        {
            get { return TradePrice; }
            set
            {
                if (TradePrice != value)
                {
                    TradePrice = value;
                    OnPropertyChanged("tradePrice");
                }
            }
        }
        private string OldTradePrice;
        public string oldTradePrice
        {
            get { return OldTradePrice; }
            set
            {
                if (OldTradePrice != value)
                {
                    OldTradePrice = value;
                    OnPropertyChanged("oldTradePrice");
                }
            }
        }
        private string MinReducePrice;
        public string minReducePrice
        {
            get { return MinReducePrice; }
            set
            {
                if (MinReducePrice != value)
                {
                    MinReducePrice = value;
                    OnPropertyChanged("minReducePrice");
                }
            }
        }
        private string MaxAddPrice;
        public string maxAddPrice
        {
            get { return MaxAddPrice; }
            set
            {
                if (MaxAddPrice != value)
                {
                    MaxAddPrice = value;
                    OnPropertyChanged("maxAddPrice");
                }
            }
        }
        private string CurrNumber;
        public string currNumber
        {
            get { return CurrNumber; }
            set
            {
                if (CurrNumber != value)
                {
                    CurrNumber = value;
                    OnPropertyChanged("currNumber");
                }
            }
        }
        private string OldNumber;
        public string oldNumber
        {
            get { return OldNumber; }
            set
            {
                if (OldNumber != value)
                {
                    OldNumber = value;
                    OnPropertyChanged("oldNumber");
                }
            }
        }
        private string Low;
        public string low
        {
            get { return Low; }
            set
            {
                if (Low != value)
                {
                    Low = value;
                    OnPropertyChanged("low");
                }
            }
        }
        private string Hhigh;
        public string high
        {
            get { return Hhigh; }
            set { if (Hhigh != value) { Hhigh = value; OnPropertyChanged("high"); } }
        }
        private string Close;
        public string close
        {
            get { return Close; }
            set
            {
                if (Close != value)
                {
                    Close = value;
                    OnPropertyChanged("close");
                }
            }
        }
        private string UpDownPercent;
        public string upDownPercent
        {
            get { return UpDownPercent; }
            set
            {
                if (UpDownPercent != value)
                {
                    UpDownPercent = value;
                    OnPropertyChanged("upDownPercent");
                }
            }
        }
        private string upDownFlag;
        public string UpDownFlag
        {
            get { return upDownFlag; }
            set
            {
                if (upDownFlag != value)
                {
                    upDownFlag = value;
                    OnPropertyChanged("UpDownFlag");
                }
            }
        }
        /// <summary>
        /// The Z_ prefixed fields hold the values derived from the second comma-separated part of
        /// MarketData.extendPrice. UpdateMultiTradingSection writes the price, change and percent,
        /// measured against oldClose. Z_TotalDisplayText is not written anywhere in this class.
        /// </summary>
        private string z_CurrPrice;
        /// <summary>
        /// 中间交易时段最新价
        /// </summary>
        public string Z_CurrPrice
        {
            get { return z_CurrPrice; }
            set
            {
                if (z_CurrPrice != value)
                {
                    z_CurrPrice = value;
                    OnPropertyChanged("Z_CurrPrice");
                }
            }
        }

        private string z_UpDownPercent;
        public string Z_UpDownPercent
        {
            get { return z_UpDownPercent; }
            set
            {
                if (z_UpDownPercent != value)
                {
                    z_UpDownPercent = value;
                    OnPropertyChanged("Z_UpDownPercent");
                }
            }
        }

        private string z_UpDown;
        public string Z_UpDown
        {
            get
            {
                return z_UpDown;
            }
            set
            {
                if (z_UpDown != value)
                {
                    z_UpDown = value;
                    OnPropertyChanged("Z_UpDown");
                }
            }
        }

        private string z_TotalDisplayText;
        public string Z_TotalDisplayText
        {
            get
            {
                return z_TotalDisplayText;
            }
            set
            {
                if (z_TotalDisplayText != value)
                {
                    z_TotalDisplayText = value;
                    OnPropertyChanged("Z_TotalDisplayText");
                }
            }
        }

        /// <summary>
        /// The _Z suffixed fields hold the third comma-separated part of extendPrice. Unlike the Z_
        /// group, UpdateMultiTradingSection measures their change and percent against close rather
        /// than oldClose.
        /// </summary>
        private string CurrPrice_z;
        /// <summary>
        /// 尾盘集合竞价
        /// </summary>
        public string CurrPrice_Z
        {
            get { return CurrPrice_z; }
            set
            {
                if (CurrPrice_z != value)
                {
                    CurrPrice_z = value;
                    OnPropertyChanged("CurrPrice_Z");
                }
            }
        }

        private string UpDownPercent_z;
        public string UpDownPercent_Z
        {
            get { return UpDownPercent_z; }
            set
            {
                if (UpDownPercent_z != value)
                {
                    UpDownPercent_z = value;
                    OnPropertyChanged("UpDownPercent_Z");
                }
            }
        }

        private string UpDown_z;
        public string UpDown_Z
        {
            get
            {
                return UpDown_z;
            }
            set
            {
                if (UpDown_z != value)
                {
                    UpDown_z = value;
                    OnPropertyChanged("UpDown_Z");
                }
            }
        }

        private string TotalDisplayText_z;
        public string TotalDisplayText_Z
        {
            get
            {
                return TotalDisplayText_z;
            }
            set
            {
                if (TotalDisplayText_z != value)
                {
                    TotalDisplayText_z = value;
                    OnPropertyChanged("TotalDisplayText_Z");
                }
            }
        }
        BaseLib.Bean.MakerSet marketMaker;
        public BaseLib.Bean.MakerSet MarketMaker
        {
            get
            {
                return marketMaker;
            }
            set
            {
                // The setter runs only when a different MakerSet object is assigned, so assigning
                // the same instance again does not re-copy its parameters or re-register this
                // contract.
                if (marketMaker != value)
                {
                    marketMaker = value;
                    // The back-link is written first, then the six maker parameters are copied
                    // into this object's own bindable properties. After that the copies can change
                    // independently of the MakerSet. The value must not be null, because it is
                    // dereferenced here before anything else.
                    marketMaker.mainStock = this;
                    this.BuyPriceDifference = marketMaker.BuyPriceDifference;
                    this.SellPriceDifference = marketMaker.SellPriceDifference;
                    this.BuyUpperLimit = marketMaker.BuyUpperLimit;
                    this.SellUpperLimit = marketMaker.SellUpperLimit;
                    this.MaxPriceDifference = marketMaker.MaxPriceDifference;
                    this.MaxOnceOrderQuantity = marketMaker.MaxOnceOrderQuantity;
                    // Registers this contract in the marketMakerList of the MakerSet's
                    // marketFuture and marketStock, when they are set. The Contains test keeps
                    // each contract listed at most once even if makers are reassigned.
                    if (marketMaker.marketFuture != null && !marketMaker.marketFuture.marketMakerList.Contains(this))
                        marketMaker.marketFuture.marketMakerList.Add(this);
                    if (marketMaker.marketStock != null && !marketMaker.marketStock.marketMakerList.Contains(this))
                        marketMaker.marketStock.marketMakerList.Add(this);
                }
            }
        }

        /// <summary>
        /// Starts as the localized "stopped" text looked up by resource key, so a new contract
        /// shows the stopped state until MakerStatus is set.
        /// </summary>
        string makerStatus = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Stop");
        public string MakerStatus
        {
            get { return makerStatus; }
            set
            {
                if (makerStatus != value)
                {
                    makerStatus = value;
                    OnPropertyChanged("MakerStatus");
                }
            }
        }

        /// <summary>
        /// Together with the five decimal properties that follow, this is seeded from the MakerSet
        /// when MarketMaker is assigned and raises its own PropertyChanged only on a real change.
        /// </summary>
        decimal buyPriceDifference;
        public decimal BuyPriceDifference
        {
            get { return buyPriceDifference; }
            set
            {
                if (buyPriceDifference != value)
                {
                    buyPriceDifference = value;
                    OnPropertyChanged("BuyPriceDifference");
                }
            }
        }

        decimal sellPriceDifference;
        public decimal SellPriceDifference
        {
            get { return sellPriceDifference; }
            set
            {
                if (sellPriceDifference != value)
                {
                    sellPriceDifference = value;
                    OnPropertyChanged("SellPriceDifference");
                }
            }
        }

        decimal buyUpperLimit;
        public decimal BuyUpperLimit
        {
            get { return buyUpperLimit; }
            set
            {
                if (buyUpperLimit != value)
                {
                    buyUpperLimit = value;
                    OnPropertyChanged("BuyUpperLimit");
                }
            }
        }
        decimal sellUpperLimit;
        public decimal SellUpperLimit
        {
            get { return sellUpperLimit; }
            set
            {
                if (sellUpperLimit != value)
                {
                    sellUpperLimit = value;
                    OnPropertyChanged("SellUpperLimit");
                }
            }
        }

        decimal maxPriceDifference;
        public decimal MaxPriceDifference
        {
            get { return maxPriceDifference; }
            set
            {
                if (maxPriceDifference != value)
                {
                    maxPriceDifference = value;
                    OnPropertyChanged("MaxPriceDifference");
                }
            }
        }
        decimal maxOnceOrderQuantity;
        public decimal MaxOnceOrderQuantity
        {
            get { return maxOnceOrderQuantity; }
            set
            {
                if (maxOnceOrderQuantity != value)
                {
                    maxOnceOrderQuantity = value;
                    OnPropertyChanged("MaxOnceOrderQuantity");
                }
            }
        }
        #endregion

        public List<BaseLib.Bean.WeiTuoInfo> ZhuiDanOrderIsFilledList = new List<BaseLib.Bean.WeiTuoInfo>();
        public List<BaseLib.Bean.WeiTuoInfo> strategyOrderList = new List<BaseLib.Bean.WeiTuoInfo>();
        public List<BaseLib.Bean.WeiTuoInfo> zhisunOrderList = new List<BaseLib.Bean.WeiTuoInfo>();
        public List<BaseLib.Bean.WeiTuoInfo> zhisunPingZhuDongList = new List<BaseLib.Bean.WeiTuoInfo>();
        public List<BaseLib.Bean.WeiTuoInfo> ModifyOrderList = new List<BaseLib.Bean.WeiTuoInfo>();
        /// <summary>
        /// Filled by the MarketMaker setter of other StockInfo objects whose MakerSet names this
        /// contract as marketFuture or marketStock, so it lists the maker contracts that depend on
        /// this one.
        /// </summary>
        public List<StockInfo> marketMakerList = new List<StockInfo>();
        public StrategyCombination strategyInfo;
        public bool needFreshFlag;
        public bool hasStartFlag;
        public bool hasStartTriggerFlag;
        public bool needResetFlag = true;
        public bool displayFlag = true;
        private string FollowPrice;
        public int dotLength { get; set; }
        public int dotLength_Carry { get; set; }
        public int unit { get; set; }
        public string maxOrderNumber { get; set; }
        public string freezenPercent { get; set; }
        public string freezenMoney { get; set; }
        public string feeMoney { get; set; }
        public string feePercent { get; set; }

        public string lastPrice { get; set; }
        public string lastNumber { get; set; }
        public string lastBuyPrice { get; set; }
        public string lastSalePrice { get; set; }
        public string lastBuyNumber { get; set; }
        public string lastSaleNumber { get; set; }
        public List<BaseLib.Bean.MarketFillDetailInfo> filledDataList = new List<BaseLib.Bean.MarketFillDetailInfo>();
        public int filledDataMaxNum = 30;

        public string followPrice
        {
            get { return FollowPrice; }
            set
            {
                if (FollowPrice != value)
                {
                    FollowPrice = value;
                    OnPropertyChanged("followPrice");
                }
            }
        }
        /// <summary>
        /// Incremented once for each freshMarket pass that gets through to the form dispatch, which
        /// makes it a running count of the refreshes actually delivered to the forms.
        /// </summary>
        decimal frushedCount;
        public CommonClassLib.MarketInfo waitFrushMarketData;
        /// <summary>
        /// The first push of type "Z" seen by the marketData setter; it is kept for the rest of the
        /// object's life so that updateFirstData can replay it later.
        /// </summary>
        public CommonClassLib.MarketInfo firstData { get; set; }
        public DateTime operationTime;
        #region 设置数据展示权限
        /// <summary>
        /// Decides whether quotes for this contract may be shown, from the contract's exchange code
        /// and the global per-exchange permission flags, and stores the answer in displayFlag.
        /// While displayFlag is false, updateMarketData and the display part of freshMarket do
        /// nothing.
        /// </summary>
        public void setMarketDisplayRight(CommonClassLib.UseContract heyue)
        {
            // The default is to show, so any exchange code not listed below, or any CME
            // sub-exchange not listed, stays visible.
            bool display = true;
            try
            {
                // With no contract there is nothing to check permissions against, so display is
                // turned off. The early return skips the final assignment after the try block.
                if (heyue == null)
                {
                    displayFlag = false;
                    return;
                }
                if (heyue.FExchangeNo == "CME_CBT")
                {
                    if (GlobalValues.canUseCMECBTMarketFlag == false)
                    {
                        display = false;
                    }
                }
                else if (heyue.FExchangeNo == "CME")
                {
                    // For CME the second exchange field chooses the flag: an empty value or "CME"
                    // uses the main CME flag, while "CME_COMEX" and "CME_NYMEX" each have their
                    // own flag.
                    if (GlobalFunctions.isNull(heyue.FExchange2) || heyue.FExchange2 == "CME")
                    {
                        if (GlobalValues.canUseCMEMarketFlag == false)
                        {
                            display = false;
                        }
                    }
                    else if (heyue.FExchange2 == "CME_COMEX")
                    {
                        if (GlobalValues.canUseCMECOMEXMarketFlag == false)
                        {
                            display = false;
                        }
                    }
                    else if (heyue.FExchange2 == "CME_NYMEX")
                    {
                        if (GlobalValues.canUseCMENYMEXMarketFlag == false)
                        {
                            display = false;
                        }
                    }
                }
                else if (heyue.FExchangeNo == "NYBOT" || heyue.FExchangeNo == "eCBOT")
                {
                    if (GlobalValues.canUseICEUSMarketFlag == false)
                    {
                        display = false;
                    }
                }
                else if (heyue.FExchangeNo == "ICE")
                {
                    if (GlobalValues.canUseICEECMarketFlag == false)
                    {
                        display = false;
                    }
                }
                else if (heyue.FExchangeNo == "Liffe")
                {
                    if (GlobalValues.canUseICEEFMarketFlag == false)
                    {
                        display = false;
                    }
                }
                else if (heyue.FExchangeNo == "HKEX")
                {
                    // HKEX and XEurex copy their flag directly instead of only clearing display,
                    // which has the same effect because display started out true.
                    display = GlobalValues.CanUseHKEXMarketFlag;
                }
                else if (heyue.FExchangeNo == "XEurex")
                {
                    display = GlobalValues.canUseXEurexMarketFlag;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Assigned after the try block, so an exception keeps whatever decision had been
            // reached before it was thrown.
            displayFlag = display;
        }
        /// <summary>
        /// 设置港股的行情数据展示权限 || 美股 || // 韩股 // 新加坡
        /// </summary>
        public void setMarketDisplayRightStockHK()
        {
            // This variant picks the flag from MarketType instead of the exchange code. Market
            // types other than the four checked stay visible.
            bool display = true;
            try
            {
                if (MarketType == GlobalConstants.MarketType_StockHK)
                {
                    display = GlobalValues.canUseStockHKMarketFlag;
                }
                else if (MarketType == GlobalConstants.MarketType_StockAM)
                {
                    display = GlobalValues.canUseStockAMMarketFlag;
                }
                else if (MarketType == GlobalConstants.MarketType_KRX)
                {
                    display = GlobalValues.canUseStockKRXMarketFlag;
                }
                else if (MarketType == GlobalConstants.MarketType_SGQ)
                {
                    display = GlobalValues.canUseStockSGQMarketFlag;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            displayFlag = display;
        }
        /// <summary>
        /// 设现货的行情数据展示权限
        /// </summary>
        public void setMarketDisplayRightSpot()
        {
            // Visible unless the single global spot flag is false. The StockAM, KRX and CN
            // variants below follow the same single-flag pattern with their own flag.
            bool display = true;
            try
            {

                if (GlobalValues.canUseSpotMarketFlag == false)
                {
                    display = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            displayFlag = display;
        }
        /// <summary>
        /// 设置美股的行情数据展示权限
        /// </summary>
        public void setMarketDisplayRightStockAM()
        {
            bool display = true;
            try
            {

                if (GlobalValues.canUseStockAMMarketFlag == false)
                {
                    display = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            displayFlag = display;
        }
        public void setMarketDisplayRightStockKRX()
        {
            bool display = true;
            try
            {

                if (GlobalValues.canUseStockKRXMarketFlag == false)
                {
                    display = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            displayFlag = display;
        }
        /// <summary>
        /// 设置中国股票的行情数据展示权限
        /// </summary>
        public void setMarketDisplayRightStockCN()
        {
            bool display = true;
            try
            {

                if (GlobalValues.canUseStockCNMarketFlag == false)
                {
                    display = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            displayFlag = display;
        }
        #endregion
        /// <summary>
        /// The price that display colors are measured against. The stock path sets it to oldClose,
        /// the futures path to oldTradePrice and other markets to oldClose, and both
        /// reference-price change handlers reset it. updateOtherData and UpdateMultiTradingSection
        /// reuse the value set just before them.
        /// </summary>
        public decimal compareBasePrice { get; private set; }
        public void SetMarketData(MarketInfo data)
        {
            try
            {
                // Pushes of type "Y" for US-stock contracts are dropped before they can replace
                // MarketData or raise the refresh flag.
                if (TradeType == TradeType.StockAM && data.type == "Y")
                {
                    //丢弃 Y 类型的推送。
                    return;
                }
                // This only stores the push and raises the flag; all display work waits for
                // freshMarket. Several pushes that arrive between two refreshes collapse into the
                // last one, because each replaces MarketData.
                marketData = data;
                hasNewMarketNeedUpdate = true;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }



        /// <summary>
        /// The public field can be written directly, as updateFirstData does, which skips the
        /// firstData capture done by the marketData property below.
        /// </summary>
        public MarketInfo MarketData;
        public MarketInfo marketData
        {
            get
            {
                return MarketData;
            }
            set
            {
                // The comparison is by reference, so assigning the same MarketInfo object again
                // does nothing, while a new object holding equal content is still stored.
                if (MarketData != value)
                {
                    try
                    {
                        // Captures the first push of type "Z" only once. A null value throws on
                        // value.type; the exception is logged and MarketData keeps its previous
                        // content.
                        if (firstData == null && value.type == "Z")
                        {
                            firstData = value;
                        }
                        MarketData = value;
                    }
                    catch (Exception ex)
                    {
                        logException(ex);
                    }
                }

            }
        }

        public int TabIndex { get; set; }
        #region 扩展行情的属性

        private string CommodityNo;
        public string commodityNo
        {
            get { return CommodityNo; }
            set
            {
                if (CommodityNo != value)
                {
                    CommodityNo = value;
                    OnPropertyChanged("commodityNo");
                }
            }
        }
        private string HoldCompare;
        public string holdCompare
        {
            get { return HoldCompare; }
            set
            {
                if (HoldCompare != value)
                {
                    HoldCompare = value;
                    OnPropertyChanged("holdCompare");
                }
            }
        }
        private string CancelNumber;
        public string cancelNumber
        {
            get { return CancelNumber; }
            set
            {
                if (CancelNumber != value)
                {
                    CancelNumber = value;
                    OnPropertyChanged("cancelNumber");
                }
            }
        }
        private string CancelBigNumber;
        public string cancelBigNumber
        {
            get { return CancelBigNumber; }
            set
            {
                if (CancelBigNumber != value)
                {
                    CancelBigNumber = value;
                    OnPropertyChanged("cancelBigNumber");
                }
            }
        }
        private string Date;
        public string date
        {
            get { return Date; }
            set
            {
                if (Date != value)
                {
                    Date = value;
                    OnPropertyChanged("date");
                }
            }
        }
        private string Time;
        public string time
        {
            get { return Time; }
            set
            {
                if (Time != value)
                {
                    Time = value;
                    OnPropertyChanged("time");
                }
            }
        }
        private string BuyPrice2;
        public string buyPrice2
        {
            get { return BuyPrice2; }
            set
            {
                if (BuyPrice2 != value)
                {
                    BuyPrice2 = value;
                    OnPropertyChanged("buyPrice2");
                }
            }
        }

        private string BuyNumber2;
        public string buyNumber2
        {
            get { return BuyNumber2; }
            set
            {
                if (BuyNumber2 != value)
                {
                    BuyNumber2 = value;
                    OnPropertyChanged("buyNumber2");
                }
            }
        }
        private string SalePrice2;
        public string salePrice2
        {
            get { return SalePrice2; }
            set
            {
                if (SalePrice2 != value)
                {
                    SalePrice2 = value;
                    OnPropertyChanged("salePrice2");
                }
            }
        }

        private string SaleNumber2;
        public string saleNumber2
        {
            get { return SaleNumber2; }
            set
            {
                if (SaleNumber2 != value)
                {
                    SaleNumber2 = value;
                    OnPropertyChanged("saleNumber2");
                }
            }
        }

        private string BuyPrice3;
        public string buyPrice3
        {
            get { return BuyPrice3; }
            set
            {
                if (BuyPrice3 != value)
                {
                    BuyPrice3 = value;
                    OnPropertyChanged("buyPrice3");
                }
            }
        }

        private string BuyNumber3;
        public string buyNumber3
        {
            get { return BuyNumber3; }
            set
            {
                if (BuyNumber3 != value)
                {
                    BuyNumber3 = value;
                    OnPropertyChanged("buyNumber3");
                }
            }
        }
        private string SalePrice3;
        public string salePrice3
        {
            get { return SalePrice3; }
            set
            {
                if (SalePrice3 != value)
                {
                    SalePrice3 = value;
                    OnPropertyChanged("salePrice3");
                }
            }
        }

        private string SaleNumber3;
        public string saleNumber3
        {
            get { return SaleNumber3; }
            set
            {
                if (SaleNumber3 != value)
                {
                    SaleNumber3 = value;
                    OnPropertyChanged("saleNumber3");
                }
            }
        }
        private string BuyPrice4;
        public string buyPrice4
        {
            get { return BuyPrice4; }
            set
            {
                if (BuyPrice4 != value)
                {
                    BuyPrice4 = value;
                    OnPropertyChanged("buyPrice4");
                }
            }
        }

        private string BuyNumber4;
        public string buyNumber4
        {
            get { return BuyNumber4; }
            set
            {
                if (BuyNumber4 != value)
                {
                    BuyNumber4 = value;
                    OnPropertyChanged("buyNumber4");
                }
            }
        }
        private string SalePrice4;
        public string salePrice4
        {
            get { return SalePrice4; }
            set
            {
                if (SalePrice4 != value)
                {
                    SalePrice4 = value;
                    OnPropertyChanged("salePrice4");
                }
            }
        }

        private string SaleNumber4;
        public string saleNumber4
        {
            get { return SaleNumber4; }
            set
            {
                if (SaleNumber4 != value)
                {
                    SaleNumber4 = value;
                    OnPropertyChanged("saleNumber4");
                }
            }
        }

        private string BuyPrice5;
        public string buyPrice5
        {
            get { return BuyPrice5; }
            set
            {
                if (BuyPrice5 != value)
                {
                    BuyPrice5 = value;
                    OnPropertyChanged("buyPrice5");
                }
            }
        }

        private string BuyPrice6;
        public string buyPrice6
        {
            get { return BuyPrice6; }
            set
            {
                if (BuyPrice6 != value)
                {
                    BuyPrice6 = value;
                    OnPropertyChanged("buyPrice6");
                }
            }
        }

        private string BuyPrice7;
        public string buyPrice7
        {
            get { return BuyPrice7; }
            set
            {
                if (BuyPrice7 != value)
                {
                    BuyPrice7 = value;
                    OnPropertyChanged("buyPrice7");
                }
            }
        }

        private string BuyPrice8;
        public string buyPrice8
        {
            get { return BuyPrice8; }
            set
            {
                if (BuyPrice8 != value)
                {
                    BuyPrice8 = value;
                    OnPropertyChanged("buyPrice8");
                }
            }
        }

        private string BuyPrice9;
        public string buyPrice9
        {
            get { return BuyPrice9; }
            set
            {
                if (BuyPrice9 != value)
                {
                    BuyPrice9 = value;
                    OnPropertyChanged("buyPrice9");
                }
            }
        }

        private string BuyPrice10;
        public string buyPrice10
        {
            get { return BuyPrice10; }
            set
            {
                if (BuyPrice10 != value)
                {
                    BuyPrice10 = value;
                    OnPropertyChanged("buyPrice10");
                }
            }
        }
        private string BuyNumber5;
        public string buyNumber5
        {
            get { return BuyNumber5; }
            set
            {
                if (BuyNumber5 != value)
                {
                    BuyNumber5 = value;
                    OnPropertyChanged("buyNumber5");
                }
            }
        }

        private string BuyNumber6;
        public string buyNumber6
        {
            get { return BuyNumber6; }
            set
            {
                if (BuyNumber6 != value)
                {
                    BuyNumber6 = value;
                    OnPropertyChanged("buyNumber6");
                }
            }
        }

        private string BuyNumber7;
        public string buyNumber7
        {
            get { return BuyNumber7; }
            set
            {
                if (BuyNumber7 != value)
                {
                    BuyNumber7 = value;
                    OnPropertyChanged("buyNumber7");
                }
            }
        }

        private string BuyNumber8;
        public string buyNumber8
        {
            get { return BuyNumber8; }
            set
            {
                if (BuyNumber8 != value)
                {
                    BuyNumber8 = value;
                    OnPropertyChanged("buyNumber8");
                }
            }
        }

        private string BuyNumber9;
        public string buyNumber9
        {
            get { return BuyNumber9; }
            set
            {
                if (BuyNumber9 != value)
                {
                    BuyNumber9 = value;
                    OnPropertyChanged("buyNumber9");
                }
            }
        }

        private string BuyNumber10;
        public string buyNumber10
        {
            get { return BuyNumber10; }
            set
            {
                if (BuyNumber10 != value)
                {
                    BuyNumber10 = value;
                    OnPropertyChanged("buyNumber10");
                }
            }
        }

        private string BuyNumber_OtherTotal;
        public string buyNumber_OtherTotal
        {
            get { return BuyNumber_OtherTotal; }
            set
            {
                if (BuyNumber_OtherTotal != value)
                {
                    BuyNumber_OtherTotal = value;
                    OnPropertyChanged("buyNumber_OtherTotal");
                }
            }
        }

        private string SalePrice5;
        public string salePrice5
        {
            get { return SalePrice5; }
            set
            {
                if (SalePrice5 != value)
                {
                    SalePrice5 = value;
                    OnPropertyChanged("salePrice5");
                }
            }
        }

        private string SalePrice6;
        public string salePrice6
        {
            get { return SalePrice6; }
            set
            {
                if (SalePrice6 != value)
                {
                    SalePrice6 = value;
                    OnPropertyChanged("salePrice6");
                }
            }
        }

        private string SalePrice7;
        public string salePrice7
        {
            get { return SalePrice7; }
            set
            {
                if (SalePrice7 != value)
                {
                    SalePrice7 = value;
                    OnPropertyChanged("salePrice7");
                }
            }
        }

        private string SalePrice8;
        public string salePrice8
        {
            get { return SalePrice8; }
            set
            {
                if (SalePrice8 != value)
                {
                    SalePrice8 = value;
                    OnPropertyChanged("salePrice8");
                }
            }
        }

        private string SalePrice9;
        public string salePrice9
        {
            get { return SalePrice9; }
            set
            {
                if (SalePrice9 != value)
                {
                    SalePrice9 = value;
                    OnPropertyChanged("salePrice9");
                }
            }
        }

        private string SalePrice10;
        public string salePrice10
        {
            get { return SalePrice10; }
            set
            {
                if (SalePrice10 != value)
                {
                    SalePrice10 = value;
                    OnPropertyChanged("salePrice10");
                }
            }
        }
        private string SaleNumber5;
        public string saleNumber5
        {
            get { return SaleNumber5; }
            set
            {
                if (SaleNumber5 != value)
                {
                    SaleNumber5 = value;
                    OnPropertyChanged("saleNumber5");
                }
            }
        }

        private string SaleNumber6;
        public string saleNumber6
        {
            get { return SaleNumber6; }
            set
            {
                if (SaleNumber6 != value)
                {
                    SaleNumber6 = value;
                    OnPropertyChanged("saleNumber6");
                }
            }
        }

        private string SaleNumber7;
        public string saleNumber7
        {
            get { return SaleNumber7; }
            set
            {
                if (SaleNumber7 != value)
                {
                    SaleNumber7 = value;
                    OnPropertyChanged("saleNumber7");
                }
            }
        }

        private string SaleNumber8;
        public string saleNumber8
        {
            get { return SaleNumber8; }
            set
            {
                if (SaleNumber8 != value)
                {
                    SaleNumber8 = value;
                    OnPropertyChanged("saleNumber8");
                }
            }
        }

        private string SaleNumber9;
        public string saleNumber9
        {
            get { return SaleNumber9; }
            set
            {
                if (SaleNumber9 != value)
                {
                    SaleNumber9 = value;
                    OnPropertyChanged("saleNumber9");
                }
            }
        }

        private string SaleNumber10;
        public string saleNumber10
        {
            get { return SaleNumber10; }
            set
            {
                if (SaleNumber10 != value)
                {
                    SaleNumber10 = value;
                    OnPropertyChanged("saleNumber10");
                }
            }
        }

        private string SaleNumber_OtherTotal;
        public string saleNumber_OtherTotal
        {
            get { return SaleNumber_OtherTotal; }
            set
            {
                if (SaleNumber_OtherTotal != value)
                {
                    SaleNumber_OtherTotal = value;
                    OnPropertyChanged("saleNumber_OtherTotal");
                }
            }
        }

        private string BuyOrderNumber;
        public string buyOrderNumber
        {
            get { return BuyOrderNumber; }
            set
            {
                if (BuyOrderNumber != value)
                {
                    BuyOrderNumber = value;
                    OnPropertyChanged("buyOrderNumber");
                }
            }
        }
        private string BuyOrderNumber2;
        public string buyOrderNumber2
        {
            get { return BuyOrderNumber2; }
            set
            {
                if (BuyOrderNumber2 != value)
                {
                    BuyOrderNumber2 = value;
                    OnPropertyChanged("buyOrderNumber2");
                }
            }
        }

        private string BuyOrderNumber3;
        public string buyOrderNumber3
        {
            get { return BuyOrderNumber3; }
            set
            {
                if (BuyOrderNumber3 != value)
                {
                    BuyOrderNumber3 = value;
                    OnPropertyChanged("buyOrderNumber3");
                }
            }
        }

        private string BuyOrderNumber4;
        public string buyOrderNumber4
        {
            get { return BuyOrderNumber4; }
            set
            {
                if (BuyOrderNumber4 != value)
                {
                    BuyOrderNumber4 = value;
                    OnPropertyChanged("buyOrderNumber4");
                }
            }
        }

        private string BuyOrderNumber5;
        public string buyOrderNumber5
        {
            get { return BuyOrderNumber5; }
            set
            {
                if (BuyOrderNumber5 != value)
                {
                    BuyOrderNumber5 = value;
                    OnPropertyChanged("buyOrderNumber5");
                }
            }
        }

        private string SaleOrderNumber;
        public string saleOrderNumber
        {
            get { return SaleOrderNumber; }
            set
            {
                if (SaleOrderNumber != value)
                {
                    SaleOrderNumber = value;
                    OnPropertyChanged("saleOrderNumber");
                }
            }
        }

        private string SaleOrderNumber2;
        public string saleOrderNumber2
        {
            get { return SaleOrderNumber2; }
            set
            {
                if (SaleOrderNumber2 != value)
                {
                    SaleOrderNumber2 = value;
                    OnPropertyChanged("saleOrderNumber2");
                }
            }
        }

        private string SaleOrderNumber3;
        public string saleOrderNumber3
        {
            get { return SaleOrderNumber3; }
            set
            {
                if (SaleOrderNumber3 != value)
                {
                    SaleOrderNumber3 = value;
                    OnPropertyChanged("saleOrderNumber3");
                }
            }
        }

        private string SaleOrderNumber4;
        public string saleOrderNumber4
        {
            get { return SaleOrderNumber4; }
            set
            {
                if (SaleOrderNumber4 != value)
                {
                    SaleOrderNumber4 = value;
                    OnPropertyChanged("saleOrderNumber4");
                }
            }
        }

        private string SaleOrderNumber5;
        public string saleOrderNumber5
        {
            get { return SaleOrderNumber5; }
            set
            {
                if (SaleOrderNumber5 != value)
                {
                    SaleOrderNumber5 = value;
                    OnPropertyChanged("saleOrderNumber5");
                }
            }
        }

        private string BuyOrderNumber_OtherTotal;
        public string buyOrderNumber_OtherTotal
        {
            get { return BuyOrderNumber_OtherTotal; }
            set
            {
                if (BuyOrderNumber_OtherTotal != value)
                {
                    BuyOrderNumber_OtherTotal = value;
                    OnPropertyChanged("buyOrderNumber_OtherTotal");
                }
            }
        }

        private string SaleOrderNumber_OtherTotal;
        public string saleOrderNumber_OtherTotal
        {
            get { return SaleOrderNumber_OtherTotal; }
            set
            {
                if (SaleOrderNumber_OtherTotal != value)
                {
                    SaleOrderNumber_OtherTotal = value;
                    OnPropertyChanged("saleOrderNumber_OtherTotal");
                }
            }
        }
        private string Expected_Price;
        public string expected_Price
        {
            get { return Expected_Price; }
            set
            {
                if (Expected_Price != value)
                {
                    Expected_Price = value;
                    OnPropertyChanged("expected_Price");
                }
            }
        }
        private string Expected_Time;
        public string expected_Time
        {
            get { return Expected_Time; }
            set
            {
                if (Expected_Time != value)
                {
                    Expected_Time = value;
                    OnPropertyChanged("expected_Time");
                }
            }
        }
        private string Theory_Price;
        public string theory_Price
        {
            get { return Theory_Price; }
            set
            {
                if (Theory_Price != value)
                {
                    Theory_Price = value;
                    OnPropertyChanged("theory_Price");
                }
            }
        }
        private string Huobi;
        /// <summary>
        /// 币种
        /// </summary>
        public string huobi
        {
            get { return Huobi; }
            set
            {
                if (Huobi != value)
                {
                    Huobi = value;
                    OnPropertyChanged("huobi");
                }
            }
        }
        private string Jiaoyisuo;
        public string jiaoyisuo
        {
            get { return Jiaoyisuo; }
            set
            {
                if (Jiaoyisuo != value)
                {
                    Jiaoyisuo = value;
                    OnPropertyChanged("jiaoyisuo");
                }
            }
        }

        private string MinPriceChange;
        public string minPriceChange
        {
            get { return MinPriceChange; }
            set
            {
                if (MinPriceChange != value)
                {
                    MinPriceChange = value;
                    OnPropertyChanged("minPriceChange");
                }
            }
        }

        private string ProductType;
        public string productType
        {
            get { return ProductType; }
            set
            {
                if (ProductType != value)
                {
                    ProductType = value;
                    OnPropertyChanged("productType");
                }
            }
        }
        /// <summary>
        /// True for the spread product type, whether it is spelled with the literal "S" or with the
        /// shared constant from GlobalConstants.
        /// </summary>
        public bool IsKuaQi { get { return productType == "S" || productType == GlobalConstants.TRADE_HEYUE_TYPE_KUAQI; } }

        private string ProductDot;
        public string productDot
        {
            get { return ProductDot; }
            set
            {
                if (ProductDot != value)
                {
                    ProductDot = value;
                    OnPropertyChanged("productDot");
                }
            }
        }
        /// <summary>
        /// 获取最合适的最小变动价位。
        /// </summary>
        /// <param name="price">价格</param>
        /// <param name="addOrReduce">加价/减价标志</param>
        /// <returns></returns>
        public CommonClassLib.UpperTick getUpperTickStockHK(decimal price, bool addOrReduce = true)
        {
            // Tiers are scanned from the last entry backwards and the first tier whose FPriceFrom
            // the price reaches is returned. That gives the highest matching tier only when the
            // list is ordered by rising FPriceFrom.
            if (upperTickList.Count > 0)
            {
                for (int i = upperTickList.Count - 1; i >= 0; i--)
                {
                    if (addOrReduce)
                    {
                        // When adding, a price exactly on a tier boundary belongs to the tier that
                        // starts there. With tiers starting at 0, 0.25 and 0.5, a price of 0.25
                        // gets the 0.25 tier.
                        if (price >= GlobalFunctions.PaseDecimal(upperTickList[i].FPriceFrom))
                        {
                            return upperTickList[i];
                        }
                    }
                    else
                    {
                        // When reducing, the boundary counts as part of the lower tier, so
                        // stepping down from 0.25 uses the tick of the tier starting at 0. This
                        // keeps a downward step inside the tier it lands in.
                        if (price > GlobalFunctions.PaseDecimal(upperTickList[i].FPriceFrom))
                        {
                            return upperTickList[i];
                        }
                    }
                }
                // A price below every FPriceFrom falls back to the first tier. The method returns
                // null only when the list is empty.
                return upperTickList[0];
            }
            return null;
        }
        public List<UpperTick> upperTickList = new List<UpperTick>();
        /// <summary>
        /// Loads the tick table for this contract from the global dictionary keyed by
        /// FUpperTickCode. With an empty code it only logs; with an unknown code it keeps the
        /// current list, which starts out empty.
        /// </summary>
        public void SetUpperTickList()
        {
            try
            {
                if (FUpperTickCode.IsNull())
                {
                    GlobalFunctions.logOperation("FUpperTickCode为空 code=" + code);
                    return;
                }
                if (GlobalValues.UpperTickListStockHKDic.ContainsKey(FUpperTickCode))
                {
                    // The list object from the global dictionary is shared by reference, so every
                    // contract with the same tick code reads, and would see changes to, the same
                    // tier list.
                    this.upperTickList = GlobalValues.UpperTickListStockHKDic[FUpperTickCode];
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The decimal places are worked out by GlobalFunctions.getMoneyDotLength for this contract
        /// at the given price, so tiered markets can get different precision at different price
        /// levels.
        /// </summary>
        public int getDotLen(decimal price = 0)
        {

            return GlobalFunctions.getMoneyDotLength(this, price);
        }
        /// <summary>
        /// Minimum order quantity: the parsed lot size for Hong Kong stocks, and for US and China
        /// stocks when a lot size is set. Every other case, and any exception, gives 1.
        /// </summary>
        public int getMinOrderVolSize()
        {
            int size = 1;
            try
            {
                if (MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Unlike the US and China branches, Hong Kong stocks parse FLotSize without
                    // first checking it for an empty value.
                    size = GlobalFunctions.PaseInt(FLotSize);
                }
                else if (MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    size = 1;
                }
                else if (MarketType == GlobalConstants.MarketType_StockAM)
                {
                    if (GlobalFunctions.isNull(FLotSize))
                    {
                        size = 1;
                    }
                    else
                    {
                        size = GlobalFunctions.PaseInt(FLotSize);
                    }
                }
                else if (MarketType == GlobalConstants.MarketType_StockCN)
                {
                    if (GlobalFunctions.isNull(FLotSize))
                    {
                        size = 1;
                    }
                    else
                    {
                        size = GlobalFunctions.PaseInt(FLotSize);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return size;
        }
        /// <summary>
        /// 港股的小数点位数
        /// </summary>
        /// <returns></returns>
        public int getDotLenStockHK(decimal price)
        {
            // The same call as getDotLen, but here the price must be supplied.
            return GlobalFunctions.getMoneyDotLength(this, price);
        }
        private string CurrencyNo;
        public string currencyNo
        {
            get { return CurrencyNo; }
            set
            {
                if (CurrencyNo != value)
                {
                    CurrencyNo = value;
                    OnPropertyChanged("currencyNo");
                }
            }
        }
        #endregion

        /// <summary>
        /// Passes the exception to the global logger, so the catch blocks of this class record
        /// failures without rethrowing them.
        /// </summary>
        public void logException(Exception ex)
        {
            GlobalFunctions.logException(ex);
        }

        /// <summary>
        /// Puts the first captured "Z" push back into MarketData and rebuilds the display from it.
        /// It writes the field directly and calls updateMarketData, so neither the refresh flag nor
        /// freshMarket's form dispatch is involved.
        /// </summary>
        public void updateFirstData()
        {
            if (firstData != null)
            {
                MarketData = firstData;
                updateMarketData();
            }
        }

        /// <summary>
        /// Best available price for calculations: the last price, then the previous close, then the
        /// previous settlement. The first value that parses to non-zero wins, and 0 is returned
        /// when none does.
        /// </summary>
        public decimal LogicPrice//辅助型计算
        {
            get
            {
                decimal price = 0;
                // TryParse leaves price at 0 when the text does not parse, so an unparseable value
                // is treated the same as a missing one and the chain moves on.
                decimal.TryParse(GlobalFunctions.getMarketHideData(lastPrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(oldClose), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(oldTradePrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                return price;
            }
        }

        /// <summary>
        /// Like LogicPrice, but the current bid and then the current ask are tried before the
        /// previous close. With lastPrice empty and buyPrice "10.5", the result is 10.5.
        /// </summary>
        public decimal ReferencePrice//参考型计算
        {
            get
            {
                decimal price = 0;
                decimal.TryParse(GlobalFunctions.getMarketHideData(lastPrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(buyPrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(salePrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(oldClose), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                decimal.TryParse(GlobalFunctions.getMarketHideData(oldTradePrice), out price);
                if (price != decimal.Zero)
                {
                    return price;
                }
                return price;
            }
        }

        /// <summary>
        /// Raised by SetMarketData and by updateOtherData for the contracts listed under this code
        /// in GlobalValues.marketRequestStrategyDic. freshMarket clears it and does nothing while
        /// it is false.
        /// </summary>
        public bool hasNewMarketNeedUpdate;
        /// <summary>
        /// These Color fields are written by reference through updateColor and updateColorByUpdown,
        /// and Update copies them from a source contract. They carry no change notification.
        /// </summary>
        public Color Color_currPrice;
        public Color Color_Z_CurrPrice;
        public Color Color_CurrPrice_Z;
        public Color Color_buyPrice;
        public Color Color_salePrice;
        public Color Color_highPrice;
        public Color Color_lowPrice;
        public Color Color_openPrice;
        public Color Color_closePrice;
        public Color Color_nominalPrice;
        public Color Color_upDown;
        public Color upColor;
        public Color downColor;
        public Color changeColor;
        public Color sameColor;
        public Color rowFontColor_market;
        public Color rowBackColor_market;
        public Color rowBorderColor_market;
        /// <summary>
        /// Set by updateMarketDataStock when the push's hideSalePrice parses to exactly one. While
        /// it is true, FMortgagePercent reports "0".
        /// </summary>
        public bool stopFlag;
        /// <summary>
        /// Holds one entry per side and depth level, keyed by the side name followed by the level
        /// number, as built in SetPriceLevel. Update replays these entries into mirror contracts.
        /// </summary>
        public ConcurrentDictionary<string, Bean.MarketPriceLevelInfo> PriceLevelInfoDic { get; set; } = new ConcurrentDictionary<string, Bean.MarketPriceLevelInfo>();

        /// <summary>
        /// Update path for stock-like and spot contracts. It copies the best bid and ask, the last
        /// trade, the volume and the hold figures from MarketData, coloring each price against the
        /// previous close. Unlike the futures path it applies no hidden-price handling.
        /// </summary>
        public void updateMarketDataStock()
        {
            try
            {
                // Must run before anything is read through FMortgagePercent, because that property
                // reports "0" while stopFlag is set.
                if (GlobalFunctions.PaseDecimal(MarketData.hideSalePrice) == decimal.One)
                {
                    stopFlag = true;
                }
                else
                {
                    stopFlag = false;
                }
                // Stock colors always compare with the previous close. freshMarket sets oldClose,
                // and refreshes its colors, before calling this.
                compareBasePrice = GlobalFunctions.PaseDecimal(oldClose);
                if (!string.IsNullOrEmpty(MarketData.buyNumber))
                {
                    // A quantity of "0" is shown as the space placeholder rather than as zero.
                    // Empty quantity text leaves the previous value in place.
                    if (MarketData.buyNumber == "0")
                    {
                        buyNumber = GlobalConstants.Market_Space_Char;
                    }
                    else
                    {
                        buyNumber = MarketData.buyNumber;
                    }
                }
                if (!string.IsNullOrEmpty(MarketData.buyPrice))
                {
                    // A zero bid is blanked, with its color recomputed for a price of zero; any
                    // other bid is shown as pushed and colored against the previous close.
                    if (GlobalFunctions.PaseDecimal(MarketData.buyPrice) == decimal.Zero)
                    {
                        updateColor(0, compareBasePrice, ref Color_buyPrice);
                        buyPrice = GlobalConstants.Market_Space_Char;
                    }
                    else
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.buyPrice), compareBasePrice, ref Color_buyPrice);
                        buyPrice = MarketData.buyPrice;
                    }
                }
                if (!string.IsNullOrEmpty(MarketData.saleNumber))
                {
                    if (MarketData.saleNumber == "0")
                    {
                        saleNumber = GlobalConstants.Market_Space_Char;
                    }
                    else
                    {
                        saleNumber = MarketData.saleNumber;
                    }
                }
                if (!string.IsNullOrEmpty(MarketData.salePrice))
                {
                    if (GlobalFunctions.PaseDecimal(MarketData.salePrice) == decimal.Zero)
                    {
                        updateColor(0, compareBasePrice, ref Color_salePrice);
                        salePrice = GlobalConstants.Market_Space_Char;
                    }
                    else
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.salePrice), compareBasePrice, ref Color_salePrice);
                        salePrice = MarketData.salePrice;
                    }
                }
                int currNumberNew = GlobalFunctions.PaseInt(MarketData.currNumber);
                // For these three trade flags the last price is left as it was and only its color
                // is refreshed, and the trade quantity is not updated either.
                if (MarketData.tradeFlag == "D" || MarketData.tradeFlag == "X" || MarketData.tradeFlag == "P")
                {
                    updateColor(GlobalFunctions.PaseDecimal(currPrice), compareBasePrice, ref Color_currPrice);
                }
                else
                {
                    decimal currPriceNew = GlobalFunctions.PaseDecimal(MarketData.currPrice);
                    updateColor(currPriceNew, compareBasePrice, ref Color_currPrice);
                    // A zero or unparseable last price keeps the previous display, although its
                    // color has already been recomputed from the new value.
                    if (currPriceNew != decimal.Zero)
                    {
                        currPrice = currPriceNew.ToString();
                    }
                    // The quantity is reformatted only when it actually changed, so an unchanged
                    // push does not trigger PropertyChanged through the formatting step.
                    if (currNumberNew > 0 && currNumber != currNumberNew.ToString())
                    {
                        currNumber = currNumberNew.ToString();
                        currNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, currNumber);
                    }
                }
                // Total volume is taken from filledNum only when the push also carries a positive
                // trade quantity and a non-zero filled number.
                if (currNumberNew > 0 && !GlobalFunctions.isNull(MarketData.filledNum) && MarketData.filledNum != "0")
                {
                    if (totalNumber != MarketData.filledNum)
                    {
                        totalNumber = MarketData.filledNum;
                        totalNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, totalNumber);
                    }
                }
                else
                {
                    // A push of type "Z" with filledNum "0" writes that zero to the total, so the
                    // total does not carry over from earlier data.
                    if (MarketData.filledNum == "0" && MarketData.type == "Z")
                    {
                        totalNumber = MarketData.filledNum;
                    }

                    // When the push carries zero filled volume, zero trade quantity and an empty
                    // price, the code tries to clear the trade fields; only currNumber and
                    // currPrice accept empty text.
                    if (MarketData.filledNum == "0" && MarketData.currNumber == "0" && MarketData.currPrice == "")
                    {
                        totalNumber = "";
                        currNumber = "";
                        currPrice = "";
                    }
                }
                // For stock trade types the hold figure is shown as total, which also refreshes
                // TotalDisplayText. Any other contract on this path gets it as holdNumber.
                if (!GlobalFunctions.isNull(MarketData.holdNum) && MarketData.holdNum != "0")
                {
                    if (BaseLib.TradeType.Stock.Contains(this.TradeType))
                    {
                        total = marketData.holdNum;
                    }
                    else
                    {
                        holdNumber = MarketData.holdNum;
                    }
                }
                #region 名义价格属于港股的范畴
                // On this path the push's hideBuyPrice carries the nominal price. It is shown only
                // for Hong Kong stocks and only when non-zero, and every other case recolors the
                // nominal price as zero.
                decimal price = GlobalFunctions.PaseDecimal(MarketData.hideBuyPrice);
                if (MarketType == GlobalConstants.MarketType_StockHK)
                {
                    if (price != 0)
                    {
                        updateColor(price, compareBasePrice, ref Color_nominalPrice);
                        nominalPrice = MarketData.hideBuyPrice;
                    }
                    else
                    {
                        updateColor(0, compareBasePrice, ref Color_nominalPrice);
                    }
                }
                else
                {
                    updateColor(0, compareBasePrice, ref Color_nominalPrice);
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Main display update for a stored push. Stock-like and spot contracts branch to the stock
        /// path and return early. All other contracts go through hidden-price-aware bid, ask and
        /// last-trade handling, then updateOtherData, and then refresh MainStockInfo and
        /// StockOptionInfo through Update.
        /// </summary>
        public void updateMarketData()//通知所有策略刷新
        {
            try
            {
                if (MarketData == null)
                {
                    return;
                }
                if (!displayFlag)
                {
                    return;
                }
                // The stock-like branch returns before the mirror refresh at the end of this
                // method, so on that branch MainStockInfo and StockOptionInfo are not refreshed
                // from here.
                if (BaseLib.TradeType.Stock.Contains(this.TradeType) || MarketType == GlobalConstants.MarketType_StockCN ||
                    MarketType == GlobalConstants.MarketType_Spot)
                {
                    updateMarketDataStock();
                    updateOtherData();
                    UpdateMultiTradingSection();
                    return;
                }
                // All push values are parsed once up front. The catch block below logs these
                // parsed values when something fails.
                decimal currPriceOld = 0, oldBuyPrice = 0, oldSalePrice = 0;
                decimal currPriceNew = GlobalFunctions.PaseDecimal(currPrice);
                decimal buyPriceHideNew = GlobalFunctions.PaseDecimal(MarketData.hideBuyPrice);
                decimal salePriceHideNew = GlobalFunctions.PaseDecimal(MarketData.hideSalePrice);
                int buyNumberHideNew = GlobalFunctions.PaseInt(MarketData.hideBuyNumber);
                int saleNumberHideNew = GlobalFunctions.PaseInt(MarketData.hideSaleNumber);
                int buyNumberNew = GlobalFunctions.PaseInt(MarketData.buyNumber);
                int saleNumberNew = GlobalFunctions.PaseInt(MarketData.saleNumber);
                int currNumberNew = GlobalFunctions.PaseInt(MarketData.currNumber);
                decimal buyPriceNew = GlobalFunctions.PaseDecimal(MarketData.buyPrice);
                decimal salePriceNew = GlobalFunctions.PaseDecimal(MarketData.salePrice);
                decimal currPriceData = GlobalFunctions.PaseDecimal(MarketData.currPrice);

                // The precision is taken from the currently displayed last price, before this push
                // changes it.
                dotLength = getDotLen(currPriceNew);

                // Futures compare with the previous settlement price and every other market with
                // the previous close.
                if (MarketType == GlobalConstants.MarketType_FuturesOut || MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    compareBasePrice = GlobalFunctions.PaseDecimal(oldTradePrice);
                }
                else
                {
                    compareBasePrice = GlobalFunctions.PaseDecimal(oldClose);
                }
                // On this path all three old values come from the previous settlement, so bid, ask
                // and last prices are colored against oldTradePrice and not against their own
                // earlier values.
                oldBuyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(oldTradePrice));
                oldSalePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(oldTradePrice));
                currPriceOld = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(oldTradePrice));

                try
                {
                    #region 买价买量
                    // An empty bid quantity means the push carries no bid side. Only the color is
                    // reset to the default; the displayed bid and its quantity stay as they were.
                    if (string.IsNullOrEmpty(MarketData.buyNumber))
                    {
                        Color_buyPrice = GlobalValues.MarketDataForeColor;//设置刷新变白色
                    }
                    else
                    {
                        // A zero visible quantity together with no hidden quantity empties the bid
                        // level, so both price and quantity are shown as the space placeholder.
                        if (MarketData.buyNumber == "0" && buyNumberHideNew == 0)
                        {
                            updateColor(0, oldBuyPrice, ref Color_buyPrice);
                            buyNumber = GlobalConstants.Market_Space_Char;
                            buyPrice = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            if (buyNumberNew > 0 || buyNumberHideNew > 0)//数量不为 0：买价
                            {
                                // Only push types "X", "Z" and "2" update the bid. For any other
                                // type a non-empty bid side leaves the displayed bid unchanged.
                                if (MarketData.type == "X" || MarketData.type == "Z" ||
                                    MarketData.type == "2")
                                {
                                    // The hidden bid is considered only when it has a price or a
                                    // quantity and is still below the visible ask, or when there
                                    // is no ask. A hidden bid at or above the ask falls through to
                                    // the plain visible bid.
                                    if ((buyPriceHideNew != 0 || buyNumberHideNew > 0) && (salePriceNew == 0 || buyPriceHideNew < salePriceNew))
                                    {
                                        // A hidden bid better than the visible one, or the only
                                        // bid present, is shown with the hidden-price flag prefix,
                                        // and its raw price and quantity are kept in hideBuyPrice
                                        // and hideBuyNumber.
                                        if (buyPriceHideNew > buyPriceNew || MarketData.buyPrice == "")//买价隐藏价 > 买价 || 无
                                        {
                                            updateColor(buyPriceHideNew, oldBuyPrice, ref Color_buyPrice);
                                            buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + buyPriceHideNew;
                                            hideBuyPrice = buyPriceHideNew.ToString();
                                            buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + buyNumberHideNew;
                                            hideBuyNumber = buyNumberHideNew.ToString();
                                        }
                                        else if (buyPriceHideNew == buyPriceNew)//买价隐藏价 = 买价
                                        {
                                            updateColor(buyPriceHideNew, oldBuyPrice, ref Color_buyPrice);
                                            buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + buyPriceHideNew;
                                            hideBuyPrice = buyPriceHideNew.ToString();

                                            // When the hidden and visible bids are at the same
                                            // price, the shown quantity is the sum of both. Hidden
                                            // quantity 2 and visible quantity 3 at 100 show the
                                            // flagged price 100 with flagged quantity 5, while
                                            // hideBuyNumber keeps only "2".
                                            int tempHideNumber = buyNumberHideNew;
                                            //同价位时隐藏量加上真实数量
                                            if (buyNumberNew > 0 && buyPriceHideNew == buyPriceNew)
                                            {
                                                tempHideNumber += buyNumberNew;
                                            }

                                            buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tempHideNumber;
                                            // Only the hidden part is stored here, not the
                                            // displayed sum, so hideBuyNumber always means hidden
                                            // quantity alone.
                                            hideBuyNumber = buyNumberHideNew.ToString();
                                        }
                                        else
                                        {
                                            // A hidden bid below the visible one is ignored for
                                            // display, and the visible bid is shown. A visible
                                            // quantity with no price shows a formatted zero.
                                            if (buyPriceNew != 0 || MarketData.buyPrice != "")//买价不为0 或 推送的买价不为无值
                                            {
                                                updateColor(buyPriceNew, oldBuyPrice, ref Color_buyPrice);
                                                buyPrice = buyPriceNew.ToString();
                                            }
                                            else if (buyNumberNew > 0)
                                            {
                                                updateColor(0, oldBuyPrice, ref Color_buyPrice);
                                                buyPrice = GlobalFunctions.getFormatMoney("0", getDotLen(0));//展示为0.00
                                            }

                                            if (buyNumberNew > 0)
                                            {
                                                buyNumber = buyNumberNew.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no usable hidden bid, the visible bid is shown on
                                        // the same rules as the branch above. A zero quantity
                                        // leaves the previous quantity text in place.
                                        if (buyPriceNew != 0)
                                        {
                                            updateColor(buyPriceNew, oldBuyPrice, ref Color_buyPrice);
                                            buyPrice = buyPriceNew.ToString();
                                        }
                                        else if (buyNumberNew > 0)
                                        {
                                            updateColor(0, oldBuyPrice, ref Color_buyPrice);
                                            buyPrice = GlobalFunctions.getFormatMoney("0", getDotLen(0));//展示为0.00
                                        }

                                        if (buyNumberNew > 0)
                                        {
                                            buyNumber = buyNumberNew.ToString();
                                        }
                                    }

                                    // Both the hidden and the plain branches end here, so every
                                    // bid quantity is passed through the same market-specific
                                    // quantity formatting before display.
                                    buyNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, buyNumber);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 卖价卖量
                    // The ask side mirrors the bid logic: an empty ask quantity only resets the
                    // color, and a zero quantity with no hidden quantity blanks the level.
                    if (string.IsNullOrEmpty(MarketData.saleNumber))
                    {
                        Color_salePrice = GlobalValues.MarketDataForeColor;//设置刷新变白色
                    }
                    else
                    {
                        if (MarketData.saleNumber == "0" && saleNumberHideNew == 0)
                        {
                            updateColor(0, oldSalePrice, ref Color_salePrice);
                            saleNumber = GlobalConstants.Market_Space_Char;
                            salePrice = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            if (saleNumberNew > 0 || saleNumberHideNew > 0)
                            {
                                if (MarketData.type == "X" || MarketData.type == "Z" ||
                                    MarketData.type == "2")
                                {
                                    // A hidden ask counts only when it is above the visible bid.
                                    // This is the mirror of the bid test, which requires the
                                    // hidden bid to be below the visible ask.
                                    if ((salePriceHideNew != 0 || saleNumberHideNew > 0) && salePriceHideNew > buyPriceNew)
                                    {
                                        // For asks the better price is the lower one, so a hidden
                                        // ask below the visible ask, or the only ask present, is
                                        // the one shown with the flag prefix.
                                        if (salePriceHideNew < salePriceNew || MarketData.salePrice == "")//卖价隐藏价 < 卖价 || 无
                                        {
                                            updateColor(salePriceHideNew, oldSalePrice, ref Color_salePrice);
                                            salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + salePriceHideNew;
                                            hideSalePrice = salePriceHideNew.ToString();
                                            saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + saleNumberHideNew;
                                            hideSaleNumber = saleNumberHideNew.ToString();
                                        }
                                        else if (salePriceHideNew == salePriceNew)//卖价隐藏价 = 卖价
                                        {
                                            updateColor(salePriceHideNew, oldSalePrice, ref Color_salePrice);
                                            salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + salePriceHideNew;
                                            hideSalePrice = salePriceHideNew.ToString();

                                            // At equal hidden and visible asks the shown quantity
                                            // is the sum, for example hidden 4 plus visible 6
                                            // shows a flagged 10, while hideSaleNumber keeps only
                                            // the hidden 4.
                                            int tempHideNumber = saleNumberHideNew;
                                            //同价位时隐藏量加上真实数量
                                            if (saleNumberNew > 0 && salePriceHideNew == salePriceNew)
                                            {
                                                tempHideNumber += saleNumberNew;
                                            }

                                            saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tempHideNumber;
                                            hideSaleNumber = saleNumberHideNew.ToString();
                                        }
                                        else
                                        {
                                            if (salePriceNew != 0)//卖价不为0
                                            {
                                                updateColor(salePriceNew, oldSalePrice, ref Color_salePrice);
                                                salePrice = salePriceNew.ToString();
                                            }
                                            else if (saleNumberNew > 0)
                                            {
                                                updateColor(0, oldSalePrice, ref Color_salePrice);
                                                salePrice = GlobalFunctions.getFormatMoney("0", getDotLen(0));//展示为0.00
                                            }

                                            if (saleNumberNew > 0)
                                            {
                                                saleNumber = saleNumberNew.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (salePriceNew != 0)
                                        {
                                            updateColor(salePriceNew, oldSalePrice, ref Color_salePrice);
                                            salePrice = salePriceNew.ToString();
                                        }
                                        else if (saleNumberNew > 0)
                                        {
                                            updateColor(0, oldSalePrice, ref Color_salePrice);
                                            salePrice = GlobalFunctions.getFormatMoney("0", getDotLen(0));//展示为0.00
                                        }

                                        if (saleNumberNew > 0)
                                        {
                                            saleNumber = saleNumberNew.ToString();
                                        }
                                    }

                                    saleNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, saleNumber);
                                }
                            }
                        }
                    }
                    #endregion
                    #region currPrice
                    // The last price is refreshed when the push reports a trade quantity, or, for
                    // China and Hong Kong stocks, whenever the pushed price is non-zero.
                    if (currNumberNew > 0 || ((MarketType == GlobalConstants.MarketType_StockCN || MarketType == GlobalConstants.MarketType_StockHK) && currPriceData != 0))
                    {
                        // Coloring needs a non-zero previous settlement. Without one the last
                        // price keeps the default foreground color.
                        if (currPriceOld != 0)
                        {
                            updateColor(currPriceData, currPriceOld, ref Color_currPrice);
                        }
                        else
                        {
                            Color_currPrice = GlobalValues.MarketDataForeColor;
                        }
                        currPrice = currPriceData.ToString();
                    }
                    else
                    {
                        Color_currPrice = GlobalValues.MarketDataForeColor;
                    }
                    // The quantity is written only when it is positive and differs from the shown
                    // text, and then reformatted, which avoids needless PropertyChanged events.
                    if (currNumberNew > 0 && currNumber != currNumberNew.ToString())
                    {
                        currNumber = currNumberNew.ToString();
                        currNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, currNumber);
                    }

                    // These total-volume rules are the same as on the stock path: a non-zero
                    // filled number with a trade writes it, a "Z" push with zero writes zero, and
                    // an empty trade tries to clear the fields.
                    if (currNumberNew > 0 && !GlobalFunctions.isNull(MarketData.filledNum) && MarketData.filledNum != "0")
                    {
                        if (totalNumber != MarketData.filledNum)
                        {
                            totalNumber = MarketData.filledNum;
                            totalNumber = GlobalFunctions.FormatStockCNMarketQuantity(this, totalNumber);
                        }
                    }
                    else
                    {
                        if (MarketData.filledNum == "0" && MarketData.type == "Z")
                        {
                            totalNumber = MarketData.filledNum;
                        }

                        if (MarketData.filledNum == "0" && MarketData.currNumber == "0" && MarketData.currPrice == "")
                        {
                            totalNumber = "";
                            currNumber = "";
                            currPrice = "";
                        }
                    }

                    // Hong Kong and US stocks show the hold figure as total, which drives
                    // TotalDisplayText. Every other market on this path shows it as holdNumber.
                    if (!GlobalFunctions.isNull(MarketData.holdNum) && MarketData.holdNum != "0")
                    {
                        if (MarketType == GlobalConstants.MarketType_StockHK || MarketType == GlobalConstants.MarketType_StockAM)
                        {
                            total = marketData.holdNum;
                        }
                        else
                        {
                            holdNumber = MarketData.holdNum;
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Failures while parsing the bid, ask or trade are logged together with every
                    // parsed value. Execution then continues, so updateOtherData and the mirror
                    // refresh still run with whatever was written.
                    GlobalFunctions.logOperation(ex.TargetSite + ex.Message + ex.StackTrace + ex.ToString() +
                   "buyprice=#" + buyPriceNew + "#" + buyPriceHideNew +
                   "#buynumber=#" + buyNumberNew + "#" + buyNumberHideNew +
                   "#saleprice=#" + salePriceNew + "#" + salePriceHideNew +
                   "#salenumber=#" + saleNumberNew + "#" + saleNumberHideNew +
                   "#oldSalePrice=#" + oldSalePrice +
                   "#oldBuyPrice=#" + oldBuyPrice +
                   "#oldCurrPrice=#" + currPriceOld);
                }
                // Runs after the bid, ask and trade fields are written, because it computes the
                // change figures from the new currPrice and compareBasePrice.
                updateOtherData();

                //在通知市场的时候，先刷新自己，然后刷新主合约
                if (MainStockInfo != null)
                {
                    MainStockInfo.Update(this);
                }

                //然后刷新期权
                if (StockOptionInfo != null)
                {
                    StockOptionInfo.Update(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes this contract as a mirror of another one. It takes the source's push, runs its
        /// own update, then overwrites colors and key fields with the source's computed values,
        /// replays the source's depth levels, and finally raises OnMarketChanged.
        /// </summary>
        public void Update(StockInfo info)
        {
            try
            {
                // The setter may record firstData, and updateMarketData then runs with this
                // object's own displayFlag and market type before the copies below overwrite the
                // results.
                marketData = info.marketData;
                updateMarketData();
                // These copies run after updateMarketData, so the mirror ends up showing exactly
                // the source's values and colors rather than the ones it just computed.
                Color_buyPrice = info.Color_buyPrice;
                Color_salePrice = info.Color_salePrice;
                Color_currPrice = info.Color_currPrice;
                Color_highPrice = info.Color_highPrice;
                Color_lowPrice = info.Color_lowPrice;
                Color_nominalPrice = info.Color_nominalPrice;
                Color_closePrice = info.Color_closePrice;
                Color_openPrice = info.Color_openPrice;
                Color_upDown = info.Color_upDown;

                currPrice = info.currPrice;
                currNumber = info.currNumber;
                upDown = info.upDown;
                upDownPercent = info.upDownPercent;
                totalNumber = info.totalNumber;
                buyPrice = info.buyPrice;
                salePrice = info.salePrice;
                buyNumber = info.buyNumber;
                saleNumber = info.saleNumber;
                high = info.high;
                low = info.low;
                open = info.open;
                holdNumber = info.holdNumber;
                oldTradePrice = info.oldTradePrice;

                // Every depth level the source holds is replayed through SetPriceLevel, which
                // fills both the level dictionary and the numbered bid and ask properties.
                foreach (Bean.MarketPriceLevelInfo levelInfo in info.PriceLevelInfoDic.Values)
                {
                    SetPriceLevel(levelInfo.Direct, levelInfo.Level, levelInfo.Price, levelInfo.Quantity);
                }

                if (OnMarketChanged != null)
                {
                    OnMarketChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies ten bid and ten ask levels, both prices and quantities, from another contract.
        /// The order-count fields and the level dictionary are not copied.
        /// </summary>
        public void UpdateMultiLevel(StockInfo stockInfo)
        {
            try
            {
                buyNumber = stockInfo.buyNumber;
                buyNumber2 = stockInfo.buyNumber2;
                buyNumber3 = stockInfo.buyNumber3;
                buyNumber4 = stockInfo.buyNumber4;
                buyNumber5 = stockInfo.buyNumber5;

                buyNumber6 = stockInfo.buyNumber6;
                buyNumber7 = stockInfo.buyNumber7;
                buyNumber8 = stockInfo.buyNumber8;
                buyNumber9 = stockInfo.buyNumber9;
                buyNumber10 = stockInfo.buyNumber10;

                buyPrice = stockInfo.buyPrice;
                buyPrice2 = stockInfo.buyPrice2;
                buyPrice3 = stockInfo.buyPrice3;
                buyPrice4 = stockInfo.buyPrice4;
                buyPrice5 = stockInfo.buyPrice5;

                buyPrice6 = stockInfo.buyPrice6;
                buyPrice7 = stockInfo.buyPrice7;
                buyPrice8 = stockInfo.buyPrice8;
                buyPrice9 = stockInfo.buyPrice9;
                buyPrice10 = stockInfo.buyPrice10;

                saleNumber = stockInfo.saleNumber;
                saleNumber2 = stockInfo.saleNumber2;
                saleNumber3 = stockInfo.saleNumber3;
                saleNumber4 = stockInfo.saleNumber4;
                saleNumber5 = stockInfo.saleNumber5;

                saleNumber6 = stockInfo.saleNumber6;
                saleNumber7 = stockInfo.saleNumber7;
                saleNumber8 = stockInfo.saleNumber8;
                saleNumber9 = stockInfo.saleNumber9;
                saleNumber10 = stockInfo.saleNumber10;

                salePrice = stockInfo.salePrice;
                salePrice2 = stockInfo.salePrice2;
                salePrice3 = stockInfo.salePrice3;
                salePrice4 = stockInfo.salePrice4;
                salePrice5 = stockInfo.salePrice5;

                salePrice6 = stockInfo.salePrice6;
                salePrice7 = stockInfo.salePrice7;
                salePrice8 = stockInfo.salePrice8;
                salePrice9 = stockInfo.salePrice9;
                salePrice10 = stockInfo.salePrice10;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// US stocks only: fills the two extra trading-session groups from MarketData.extendPrice.
        /// Each part of the comma list holds a price, which is formatted, colored against
        /// compareBasePrice and compared with its own reference for change and percent.
        /// </summary>
        public void UpdateMultiTradingSection()
        {
            try
            {
                #region Z_CurrPrice
                if (TradeType != TradeType.StockAM)
                {
                    return;
                }
                // The first comma-separated part is not used. The second part feeds the Z_ group
                // and the third feeds the _Z group.
                string s = MarketData.extendPrice;//Z,1.990,2.030
                if (s.IsNull()) { return; }

                var ss = s.Split(',');
                // Fewer than three parts means the push carries no session prices, and both groups
                // keep their previous values.
                if (ss.Length < 3)
                {
                    return;
                }
                decimal oldClose = GlobalFunctions.PaseDecimal(this.oldClose);
                decimal price = GlobalFunctions.PaseDecimal(ss[1]);
                if (price != decimal.Zero)
                {
                    Z_CurrPrice = GlobalFunctions.getFormatMoney(price.ToString(), dotLength);
                    updateColor(price, compareBasePrice, ref Color_Z_CurrPrice);
                }
                else
                {
                    Z_CurrPrice = GlobalConstants.Market_Space_Char;
                    Color_Z_CurrPrice = GlobalValues.MarketDataForeColor;
                }
                // The change is rounded to dotLength and the percent to two places. With oldClose
                // 2.000, price 1.990 and dotLength 3, the change is -0.010 and the percent -0.50.
                if (oldClose != decimal.Zero && price != decimal.Zero)
                {
                    decimal updown_Z = GlobalFunctions.ChinaRound(price - oldClose, dotLength);
                    Z_UpDown = updown_Z.ToString();
                    Z_UpDownPercent = GlobalFunctions.ChinaRound((updown_Z * 100) / oldClose, 2).ToString();
                }
                else
                {
                    Z_UpDown = GlobalConstants.Market_Space_Char;
                    Z_UpDownPercent = GlobalConstants.Market_Space_Char;
                }
                #endregion
                #region CurrPrice_Z
                // The local is reused: from here on it holds close, so the _Z change is measured
                // against the close price rather than the previous close.
                oldClose = GlobalFunctions.PaseDecimal(close);

                price = GlobalFunctions.PaseDecimal(ss[2]);
                if (price != decimal.Zero)
                {
                    CurrPrice_Z = GlobalFunctions.getFormatMoney(price.ToString(), dotLength);
                    updateColor(price, compareBasePrice, ref Color_CurrPrice_Z);
                }
                else
                {
                    CurrPrice_Z = GlobalConstants.Market_Space_Char;
                    Color_CurrPrice_Z = GlobalValues.MarketDataForeColor;
                }
                if (oldClose != decimal.Zero && price != decimal.Zero)
                {
                    decimal updown_Z = GlobalFunctions.ChinaRound(price - oldClose, dotLength);
                    UpDown_Z = updown_Z.ToString();
                    UpDownPercent_Z = GlobalFunctions.ChinaRound((updown_Z * 100) / oldClose, 2).ToString();
                }
                else
                {
                    UpDown_Z = GlobalConstants.Market_Space_Char;
                    UpDownPercent_Z = GlobalConstants.Market_Space_Char;
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 成交数据
        /// <summary>
        /// Trade-only update for futures pushes of type "2": it touches just the last price and the
        /// trade quantity, and leaves bid, ask, totals and change figures alone.
        /// </summary>
        private void updateMarketDataFilledCME()
        {
            try
            {
                decimal currPriceOld = GlobalFunctions.PaseDecimal(currPrice);
                int currNumberNew = GlobalFunctions.PaseInt(MarketData.currNumber);
                decimal currPriceData = GlobalFunctions.PaseDecimal(MarketData.currPrice);
                // The color compares with the previously displayed last price only when the global
                // settings object exists and its compare base is exactly "上一笔". Otherwise it
                // compares with the previous settlement price.
                if (GlobalValues.DrabetorGe == null || !GlobalValues.DrabetorGe.hangQing_Data_Compare_Base.Equals("上一笔"))
                {
                    currPriceOld = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(oldTradePrice));
                }
                #region currPrice
                // A zero pushed price leaves the last price as it was and resets its color, so a
                // trade message without a price does not blank the display.
                if (currPriceData != 0)
                {
                    currPrice = currPriceData.ToString();
                    if (currPriceOld != 0)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(currPrice), currPriceOld, ref Color_currPrice);
                    }
                    else
                    {
                        Color_currPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                else
                {
                    Color_currPrice = GlobalValues.MarketDataForeColor;
                }
                if (currNumberNew > 0 && currNumber != currNumberNew.ToString())
                {
                    currNumber = currNumberNew.ToString();
                }
                #endregion

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// This path does exactly what the CME trade-only path does; it exists as a separate entry
        /// point.
        /// </summary>
        private void updateMarketDataFilledPats()
        {
            try
            {
                updateMarketDataFilledCME();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Trade-only update that also maintains total volume. freshMarket uses it for type "2"
        /// pushes from feeds flagged with hold number "-1", or from the SGXQ exchange with
        /// commodity "CN".
        /// </summary>
        private void updateMarketDataFilledSGXQ()
        {
            try
            {
                updateMarketDataFilledCME();

                #region 总量
                if (!GlobalFunctions.isNull(MarketData.filledNum) && MarketData.filledNum != "0")
                {
                    if (totalNumber != MarketData.filledNum)
                    {
                        totalNumber = MarketData.filledNum;
                    }
                }
                else
                {
                    // Unlike the general paths, any filledNum of "0" writes zero here, whatever
                    // the push type.
                    if (MarketData.filledNum == "0")
                    {
                        totalNumber = MarketData.filledNum;
                    }

                    if (MarketData.filledNum == "0" && MarketData.currNumber == "0" && MarketData.currPrice == "")
                    {
                        totalNumber = "";
                        currNumber = "";
                        currPrice = "";
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region oldClose changed
        /// <summary>
        /// Run when the previous close changes. It recolors every shown price against the new close
        /// and re-assigns each text so the change reaches bound views. Placeholder values only get
        /// the default color.
        /// </summary>
        public void updateStockInfoOldCloseChanged()
        {
            try
            {
                compareBasePrice = GlobalFunctions.PaseDecimal(oldClose);
                if (buyPrice != null)
                {
                    if (buyPrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(buyPrice), compareBasePrice, ref Color_buyPrice);
                        // Re-assigning the text with a single leading space makes it differ from
                        // an unpadded value, so the setter raises PropertyChanged and views
                        // repaint with the new color even though the number is the same.
                        buyPrice = " " + buyPrice.TrimStart();
                    }
                    else
                    {
                        Color_buyPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (salePrice != null)
                {
                    if (salePrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(salePrice), compareBasePrice, ref Color_salePrice);
                        salePrice = " " + salePrice.TrimStart();
                    }
                    else
                    {
                        Color_salePrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (currPrice != null)
                {
                    if (currPrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(currPrice), compareBasePrice, ref Color_currPrice);
                        currPrice = " " + currPrice.TrimStart();
                    }
                    else
                    {
                        Color_currPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (high != null)
                {
                    if (high != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(high), compareBasePrice, ref Color_highPrice);
                        high = " " + high.TrimStart();
                    }
                    else
                    {
                        Color_highPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (low != null)
                {
                    if (low != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(low), compareBasePrice, ref Color_lowPrice);
                        low = " " + low.TrimStart();
                    }
                    else
                    {
                        Color_lowPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (nominalPrice != null)
                {
                    if (nominalPrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(nominalPrice), compareBasePrice, ref Color_nominalPrice);
                        nominalPrice = " " + nominalPrice.TrimStart();
                    }
                    else
                    {
                        Color_nominalPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (close != null)
                {
                    if (close != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(close), compareBasePrice, ref Color_closePrice);
                        close = " " + close.TrimStart();
                    }
                    else
                    {
                        Color_closePrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (open != null)
                {
                    if (open != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(open), compareBasePrice, ref Color_openPrice);
                        open = " " + open.TrimStart();
                    }
                    else
                    {
                        Color_openPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (upDown != null)
                {
                    if (upDown != GlobalConstants.Market_Space_Char)
                    {
                        // Change figures are colored by their own sign, not by comparison with the
                        // close. upDownPercent below writes the same Color_upDown, so the last of
                        // the two non-placeholder values decides the color.
                        updateColorByUpdown(GlobalFunctions.PaseDecimal(upDown), ref Color_upDown);
                        upDown = " " + upDown.TrimStart();
                    }
                    else
                    {
                        Color_upDown = GlobalValues.MarketDataForeColor;
                    }
                }
                if (upDownPercent != null)
                {
                    if (upDownPercent != GlobalConstants.Market_Space_Char)
                    {
                        updateColorByUpdown(GlobalFunctions.PaseDecimal(upDownPercent), ref Color_upDown);
                        upDownPercent = " " + upDownPercent.TrimStart();
                    }
                    else
                    {
                        Color_upDown = GlobalValues.MarketDataForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// The futures counterpart, used when the previous settlement price changes. It measures
        /// against oldTradePrice and covers the same fields except the nominal price.
        /// </summary>
        public void updateStockInfoOldTradeCloseChanged()
        {
            try
            {
                compareBasePrice = GlobalFunctions.PaseDecimal(oldTradePrice);
                if (buyPrice != null)
                {
                    if (buyPrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(buyPrice), compareBasePrice, ref Color_buyPrice);
                        buyPrice = " " + buyPrice.TrimStart();
                    }
                    else
                    {
                        Color_buyPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (salePrice != null)
                {
                    if (salePrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(salePrice), compareBasePrice, ref Color_salePrice);
                        salePrice = " " + salePrice.TrimStart();
                    }
                    else
                    {
                        Color_salePrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (currPrice != null)
                {
                    if (currPrice != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(currPrice), compareBasePrice, ref Color_currPrice);
                        currPrice = " " + currPrice.TrimStart();
                    }
                    else
                    {
                        Color_currPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (high != null)
                {
                    if (high != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(high), compareBasePrice, ref Color_highPrice);
                        high = " " + high.TrimStart();
                    }
                    else
                    {
                        Color_highPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (low != null)
                {
                    if (low != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(low), compareBasePrice, ref Color_lowPrice);
                        low = " " + low.TrimStart();
                    }
                    else
                    {
                        Color_lowPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (close != null)
                {
                    if (close != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(close), compareBasePrice, ref Color_closePrice);
                        close = " " + close.TrimStart();
                    }
                    else
                    {
                        Color_closePrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (open != null)
                {
                    if (open != GlobalConstants.Market_Space_Char)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(open), compareBasePrice, ref Color_openPrice);
                        open = " " + open.TrimStart();
                    }
                    else
                    {
                        Color_openPrice = GlobalValues.MarketDataForeColor;
                    }
                }
                if (upDown != null)
                {
                    if (upDown != GlobalConstants.Market_Space_Char)
                    {
                        updateColorByUpdown(GlobalFunctions.PaseDecimal(upDown), ref Color_upDown);
                        upDown = " " + upDown.TrimStart();
                    }
                    else
                    {
                        Color_upDown = GlobalValues.MarketDataForeColor;
                    }
                }
                if (upDownPercent != null)
                {
                    if (upDownPercent != GlobalConstants.Market_Space_Char)
                    {
                        updateColorByUpdown(GlobalFunctions.PaseDecimal(upDownPercent), ref Color_upDown);
                        upDownPercent = " " + upDownPercent.TrimStart();
                    }
                    else
                    {
                        Color_upDown = GlobalValues.MarketDataForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region fresh market
        /// <summary>
        /// Periodic refresh that consumes one stored push. It records last prices, applies any
        /// change in the reference price, runs the update path chosen by market and exchange, then
        /// sends the push to the open trading forms and raises OnMarketChanged.
        /// </summary>
        public void freshMarket()
        {
            try
            {
                // Nothing happens without a new push or a request raised by updateOtherData, so
                // calling this often costs little when the quote is idle.
                if (!this.hasNewMarketNeedUpdate)
                {
                    return;
                }
                // The flag is cleared before the work starts, so a push stored while this pass
                // runs raises it again and is picked up by the next pass.
                this.hasNewMarketNeedUpdate = false;

                //更新基础信息
                if (MarketData == null)
                {
                    return;
                }

                // The raw pushed values are recorded first. After the update paths have run, they
                // are overwritten with the processed display values.
                if (!ZDExtensionMethods.IsNull(MarketData.currPrice))
                {
                    lastPrice = MarketData.currPrice;
                }
                if (!ZDExtensionMethods.IsNull(MarketData.buyPrice))
                {
                    lastBuyPrice = GlobalFunctions.getMarketHideData(MarketData.buyPrice);
                }
                if (!ZDExtensionMethods.IsNull(MarketData.salePrice))
                {
                    lastSalePrice = GlobalFunctions.getMarketHideData(MarketData.salePrice);
                }

                // The reference price is refreshed even when display is not allowed, so a contract
                // that becomes visible later already has the right base for its colors.
                if (ZDExtensionMethods.Decimal(MarketData.oldClose) != decimal.Zero)
                {
                    if (MarketType == GlobalConstants.MarketType_FuturesOut || MarketType == GlobalConstants.MarketType_FuturesInner)//期货
                    {
                        // For futures, the push's oldClose field carries the previous settlement.
                        // It updates oldTradePrice and recolors only when it actually changed.
                        if (oldTradePrice != MarketData.oldClose)
                        {
                            oldTradePrice = MarketData.oldClose;
                            updateStockInfoOldTradeCloseChanged();
                            //主合约的昨结算价。
                            if (MainStockInfo != null)
                            {
                                // The main-contract alias is given the same settlement and
                                // recolored too, so both rows show matching colors.
                                MainStockInfo.oldTradePrice = oldTradePrice;
                                MainStockInfo.updateStockInfoOldTradeCloseChanged();
                            }
                        }
                    }
                    else//非期货
                    {
                        if (oldClose != MarketData.oldClose)
                        {
                            oldClose = MarketData.oldClose;
                            updateStockInfoOldCloseChanged();
                        }
                    }
                }
                else if (MarketData.oldClose != null)
                {
                    // A present but zero or unparseable previous close shows the placeholder. A
                    // null field leaves oldClose untouched.
                    oldClose = GlobalConstants.Market_Space_Char;
                }
                // Reference prices are handled above this point; the display update and the form
                // notifications below are skipped for contracts that may not be shown.
                if (!displayFlag)
                {
                    return;
                }

                if (MarketType == GlobalConstants.MarketType_FuturesInner ||
                    MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // IndexOf does a substring test on the comma-joined list, so any exchange code
                    // contained in that text takes the full update path.
                    if ("DCE,CZCE,SHFE,CFFEX,INE,NY-INE".IndexOf(jiaoyisuo) >= 0)
                    {
                        updateMarketData();
                    }
                    else if (MarketData.holdNum == "-1" || (jiaoyisuo == "SGXQ" && commodityNo == "CN"))//SGXQ A50期指 SGX Nifty50
                    {
                        // Pushes of type "2" from these feeds carry trade data only and go to the
                        // trade-only path that also keeps total volume. Every other type gets the
                        // full update.
                        if (MarketData.type == "2")
                        {
                            updateMarketDataFilledSGXQ();
                        }
                        else
                        {
                            updateMarketData();
                        }
                    }
                    else if (MarketData.holdNum == "")
                    {
                        // An empty hold number sends the push to the full update path, whatever
                        // its type.
                        updateMarketData();
                    }
                    else if (MarketData.type == "2")
                    {
                        // Any other futures push of type "2" is handled as trade-only, which
                        // leaves the depth and change fields as they were.
                        updateMarketDataFilledCME();
                    }
                    else
                    {
                        updateMarketData();
                    }
                }
                else
                {
                    updateMarketData();
                }

                // The processed display values replace the raw ones recorded above, so lastPrice
                // is the last price as currently shown.
                lastPrice = currPrice;
                lastBuyPrice = GlobalFunctions.getMarketHideData(buyPrice);
                lastSalePrice = GlobalFunctions.getMarketHideData(salePrice);

                GlobalFunctions.updatePopupList(this, MarketData);

                // Exactly one trading form in this chain gets the push. For US stocks the Hong
                // Kong stock form takes precedence, so the dedicated US form receives it only when
                // the Hong Kong form does not exist.
                InfoData info = new InfoData();
                info.Info = marketData;
                info.InfoType = InfoType.TYP_UPDATE_MARKET;
                //港股/美股 行情数据。
                if (GlobalValues.FormTradeStockHK != null && MarketType == GlobalConstants.MarketType_StockHK)
                {
                    GlobalValues.FormTradeStockHK.SendInfoToFrom(info);
                }
                else if (GlobalValues.FormTradeStockHK != null && MarketType == GlobalConstants.MarketType_StockAM)
                {
                    GlobalValues.FormTradeStockHK.SendInfoToFrom(info);
                }
                else if (GlobalValues.FormTradeStockCN != null && MarketType == GlobalConstants.MarketType_StockCN)//for stock
                {
                    GlobalValues.FormTradeStockCN.SendInfoToFrom(info);
                }
                else if (MarketType == GlobalConstants.MarketType_FuturesOut)//for futures
                {
                    GlobalValues.FormTradeFutures?.SendInfoToFrom(info);
                    // Outside-futures data is also sent to the form under key 1056 (the group-trading
                    // window) if it exists, whether a futures trade window is open or not: trade mode 7
                    // shows that window without one.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.Form_Tractor))
                    {
                        //发送行情给期权选择界面
                        FormInterface tractorForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.Form_Tractor);
                        tractorForm.SendInfoToFrom(info);
                    }
                }
                else if (GlobalValues.FormTradeFuturesCN != null && MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    GlobalValues.FormTradeFuturesCN.SendInfoToFrom(info);
                }
                else if (GlobalValues.FormTradeStockAM != null && MarketType == GlobalConstants.MarketType_StockAM)
                {
                    GlobalValues.FormTradeStockAM.SendInfoToFrom(info);
                }

                // The classic and modern trading forms get every push for every market type,
                // whenever they exist.
                if (GlobalValues.FormTradeClassic != null)
                {
                    GlobalValues.FormTradeClassic.SendInfoToFrom(info);
                }
                if (GlobalValues.FormTradeModern != null)
                {
                    GlobalValues.FormTradeModern.SendInfoToFrom(info);
                }


                // The push is sent to drag-order and lightning-order forms in the list of forms
                // needing quotes; forms with other keys in that list are skipped.
                InfoData datainfo = new InfoData();
                datainfo.Info = marketData;
                datainfo.InfoType = InfoType.TYP_UPDATE_MARKET;
                foreach (var kv in GlobalValues.NeedMarketFormList)
                {
                    if (kv.Value.GetFromKey() == GlobalFormIDDefine.FormDragOrder || kv.Value.GetFromKey() == GlobalFormIDDefine.FormLightningHandOrder)
                    {
                        kv.Value.SendInfoToFrom(datainfo);
                    }
                }

                // Counted only for passes that reached the form dispatch; early returns and caught
                // exceptions skip the count.
                frushedCount++;
                if (OnMarketChanged != null)
                {
                    OnMarketChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 设置基准价
        /// <summary>
        /// Selects base prices for a two-leg strategy from each leg's current quotes. The order
        /// side and the direction of the first selfList entry decide whether the active leg bases
        /// on its ask or bid, and which quoted side of the passive leg is used.
        /// </summary>
        public void setBasePrice(BaseLib.Bean.WeiTuoInfo p, StrategyCombination strategyInfo, StockInfo stockZhuDong, StockInfo stockBeiDong,
              ref decimal zhudongBase, ref decimal beidongBase, ref string zhudongBuySale, ref decimal zhudongRangeBase)
        {
            try
            {
                // A buy that follows in the same direction (direct == 1) uses the active leg's ask
                // as its base, its bid as the range base, and the passive leg's bid, with a
                // resulting active side of buy. The opposite direction swaps every side and gives
                // sell.
                if (p.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//正向交易买
                {
                    if (strategyInfo.selfList[0].direct == 1)//跟同向
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    else
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                }
                else//正向卖
                {
                    // For a sell, the choices mirror the buy case: the same direction bases on the
                    // active bid and the passive ask with side sell, and the opposite direction
                    // bases on the active ask and the passive bid with side buy.
                    if (strategyInfo.selfList[0].direct == 1)//跟同向
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// The three-leg form of setBasePrice. The second passive leg always uses the same quoted
        /// side as the first passive leg. An empty selfList throws, the exception is logged, and
        /// the ref outputs keep their incoming values.
        /// </summary>
        public void setBasePrice2(BaseLib.Bean.WeiTuoInfo p, StrategyCombination strategyInfo, StockInfo stockZhuDong, StockInfo stockBeiDong, StockInfo stockBeiDong2,
            ref decimal zhudongBase, ref decimal beidongBase, ref decimal beidongBase2, ref string zhudongBuySale, ref decimal zhudongRangeBase)
        {
            try
            {
                //设置三合约跟价
                if (p.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//正向交易买
                {
                    if (strategyInfo.selfList[0].direct == 1)//跟同向
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));
                        beidongBase2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    else
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice));
                        beidongBase2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                }
                else
                {
                    if (strategyInfo.selfList[0].direct == 1)//跟同向
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice));
                        beidongBase2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        zhudongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice));
                        zhudongRangeBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));
                        beidongBase = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));
                        beidongBase2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice));
                        zhudongBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 下单
        public void do_order(StockInfo stockInfo, StrategyCombination strategyInfo, StrategyDetailDef detailInfo, BaseLib.Bean.WeiTuoInfo weituoInfo,
            decimal orderPrice, int orderNumber, BaseLib.Bean.WeiTuoInfo zhudongWeituoInfo,
            bool isSafeOrder, bool isDirectOrder, string zhudongMin, string zhudongMax)
        {
        }
        #endregion
        #region 更新其他
        /// <summary>
        /// Refreshes high, low, open, close, nominal price and time from MarketData, then
        /// recomputes change and percent from the displayed last price. Finally it marks the
        /// contracts listed under this code in marketRequestStrategyDic for their next freshMarket
        /// pass.
        /// </summary>
        public void updateOtherData()
        {
            try
            {
                if (MarketData != null)
                {
                    #region high
                    // A non-zero pushed value replaces the display. A zero one keeps the old text
                    // but recolors it against the current compareBasePrice, which may have just
                    // changed.
                    if (GlobalFunctions.PaseDecimal(MarketData.high) != decimal.Zero)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.high), compareBasePrice, ref Color_highPrice);
                        high = MarketData.high;
                    }
                    else if (high == GlobalConstants.Market_Space_Char)
                    {
                        Color_highPrice = GlobalValues.MarketDataForeColor;
                    }
                    else
                    {
                        // The existing text is recolored because compareBasePrice may have moved
                        // since it was first shown.
                        updateColor(GlobalFunctions.PaseDecimal(high), compareBasePrice, ref Color_highPrice);
                    }
                    #endregion
                    #region low
                    if (GlobalFunctions.PaseDecimal(MarketData.low) != decimal.Zero)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.low), compareBasePrice, ref Color_lowPrice);
                        low = MarketData.low;
                    }
                    else if (low == GlobalConstants.Market_Space_Char)
                    {
                        Color_lowPrice = GlobalValues.MarketDataForeColor;
                    }
                    else
                    {
                        updateColor(GlobalFunctions.PaseDecimal(low), compareBasePrice, ref Color_lowPrice);
                    }
                    #endregion
                    #region open
                    if (GlobalFunctions.PaseDecimal(MarketData.open) != decimal.Zero)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.open), compareBasePrice, ref Color_openPrice);
                        open = MarketData.open;
                    }
                    else if (open == GlobalConstants.Market_Space_Char)
                    {
                        Color_openPrice = GlobalValues.MarketDataForeColor;
                    }
                    else
                    {
                        updateColor(GlobalFunctions.PaseDecimal(open), compareBasePrice, ref Color_openPrice);
                    }
                    #endregion
                    #region 结算价、涨跌停板、持仓
                    // For China futures and FuturesCNOut, the close field is a five-part comma
                    // list. Each non-empty part updates its own field and empty parts are skipped;
                    // a list with any other number of parts is ignored.
                    if (this.MarketType == GlobalConstants.MarketType_FuturesInner || this.TradeType == BaseLib.TradeType.FuturesCNOut)
                    {
                        if (!string.IsNullOrEmpty(GlobalFunctions.nvl(MarketData.close).Trim()))
                        {
                            string[] _close = MarketData.close.Split(',');
                            if (_close.Length == 5)//0昨结算价,1涨停板价格,2跌停板价格,3前持仓,4持仓
                            {
                                if (!string.IsNullOrEmpty(_close[0]))
                                {
                                    updateColor(GlobalFunctions.PaseDecimal(_close[0]), compareBasePrice, ref Color_closePrice);
                                    close = _close[0];
                                }
                                if (!string.IsNullOrEmpty(_close[1]))//1涨停板价格
                                {
                                    maxAddPrice = _close[1];
                                }
                                if (!string.IsNullOrEmpty(_close[2]))//2跌停板价格
                                {
                                    minReducePrice = _close[2];
                                }
                                if (!string.IsNullOrEmpty(_close[3]))//3前持仓
                                {
                                    oldNumber = _close[3];
                                }
                                if (!string.IsNullOrEmpty(_close[4]))//4持仓
                                {
                                    total = _close[4];
                                }
                            }
                        }
                    }
                    // For non-futures markets the whole close field is the close price. Futures
                    // reach the else branch, which only resets the color when the close shows the
                    // placeholder.
                    if (MarketType != GlobalConstants.MarketType_FuturesOut && MarketType != GlobalConstants.MarketType_FuturesInner && GlobalFunctions.PaseDecimal(MarketData.close) != decimal.Zero)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.close), compareBasePrice, ref Color_closePrice);
                        close = MarketData.close;
                    }
                    else if (close == GlobalConstants.Market_Space_Char)
                    {
                        Color_closePrice = GlobalValues.MarketDataForeColor;
                    }
                    #endregion
                    #region 港股 NominalPrice
                    // The nominal price is also refreshed here from hideBuyPrice for Hong Kong
                    // stocks, so both the stock path and the futures path keep it current.
                    if (MarketType == GlobalConstants.MarketType_StockHK && GlobalFunctions.PaseDecimal(MarketData.hideBuyPrice) != decimal.Zero)
                    {
                        updateColor(GlobalFunctions.PaseDecimal(MarketData.hideBuyPrice), compareBasePrice, ref Color_nominalPrice);
                        nominalPrice = MarketData.hideBuyPrice;
                    }
                    else if (nominalPrice == GlobalConstants.Market_Space_Char)
                    {
                        Color_nominalPrice = GlobalValues.MarketDataForeColor;
                    }
                    #endregion
                    if (!GlobalFunctions.isNull(MarketData.time))
                    {
                        this.time = MarketData.time;
                    }
                }
                #region upDown百分比
                // Change figures are based on the currPrice text after this push has been
                // processed, not on the raw pushed value.
                decimal currPriceNew = GlobalFunctions.PaseDecimal(currPrice);
                decimal upDownNew = 0;
                decimal upDown_per = 0;
                bool isColorBlack = false;

                #region 获取涨跌
                // Stocks measure the change from the previous close, rounded to dotLength, and the
                // percent to two places. A last price of 10.50 against a close of 10.00, with
                // dotLength 2, gives 0.50 and 5.00.
                if (BaseLib.TradeType.Stock.Contains(this.TradeType) || MarketType == GlobalConstants.MarketType_StockCN)
                {
                    if (MarketType == GlobalConstants.MarketType_StockHK && productType == "8")
                    {
                        decimal oldClose = GlobalFunctions.PaseDecimal(this.oldClose);
                        //有昨收且有当前价时才计算涨跌
                        if (oldClose != decimal.Zero && currPriceNew != decimal.Zero)
                        {
                            // The Hong Kong index branch computes exactly as the general stock
                            // branch below does.
                            upDownNew = GlobalFunctions.ChinaRound(currPriceNew - oldClose, dotLength);
                            upDown_per = GlobalFunctions.ChinaRound((upDownNew * 100) / oldClose, 2);
                        }
                        else
                        {
                            upDown = GlobalConstants.Market_Space_Char;
                            upDownPercent = GlobalConstants.Market_Space_Char;
                            isColorBlack = true;
                        }
                    }
                    else
                    {
                        decimal oldClose = GlobalFunctions.PaseDecimal(this.oldClose);
                        if (oldClose != decimal.Zero && currPriceNew != decimal.Zero)
                        {
                            upDownNew = GlobalFunctions.ChinaRound(currPriceNew - oldClose, dotLength);
                            upDown_per = GlobalFunctions.ChinaRound((upDownNew * 100) / oldClose, 2);
                        }
                        else
                        {
                            upDown = GlobalConstants.Market_Space_Char;
                            upDownPercent = GlobalConstants.Market_Space_Char;
                            isColorBlack = true;
                        }
                    }
                }
                else
                {
                    // Futures subtract in real-price terms through getRealPrice and convert back
                    // with getDisplayPrice before rounding to getDotLen(), so contracts whose
                    // display price differs from their real price still get the correct change.
                    decimal oldTradePrice = GlobalFunctions.PaseDecimal(this.oldTradePrice);
                    if (oldTradePrice != decimal.Zero && currPriceNew != decimal.Zero)
                    {
                        // The percent divides the real-price change by the real previous
                        // settlement, then rounds to two places.
                        upDownNew = GlobalFunctions.ChinaRound(GlobalFunctions.getDisplayPrice(this, GlobalFunctions.getRealPrice(this, currPriceNew) - GlobalFunctions.getRealPrice(this, oldTradePrice))
                            , getDotLen());
                        upDown_per = GlobalFunctions.ChinaRound((GlobalFunctions.getRealPrice(this, upDownNew) * 100) / GlobalFunctions.getRealPrice(this, oldTradePrice), 2);
                    }
                    else
                    {
                        upDown = GlobalConstants.Market_Space_Char;
                        upDownPercent = GlobalConstants.Market_Space_Char;
                        isColorBlack = true;
                    }
                }
                #endregion

                // A missing reference or last price has already blanked both fields above, so only
                // the color is reset here, to the neutral zero-change color.
                if (isColorBlack)
                {
                    updateColorByUpdown(0, ref Color_upDown);
                }
                else
                {
                    updateColorByUpdown(upDownNew, ref Color_upDown);
                    upDown = upDownNew.ToString();
                    upDownPercent = upDown_per.ToString();
                }
                #endregion
                //for order
                if (GlobalValues.marketRequestStrategyDic.ContainsKey(code))
                {
                    // Every listed contract gets its refresh flag set, so their next freshMarket
                    // pass rebuilds them even without a push of their own.
                    List<StockInfo> list = GlobalValues.marketRequestStrategyDic[code];
                    if (list != null && list.Count > 0)
                    {
                        foreach (StockInfo info in list)
                        {
                            info.hasNewMarketNeedUpdate = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region hide
        /// <summary>
        /// Raw hidden bid and ask price and quantity, written only by the hidden-price branches of
        /// updateMarketData. They keep the hidden values without the display prefix.
        /// </summary>
        public string hideBuyPrice { get; set; }
        public string hideBuyNumber { get; set; }
        public string hideSalePrice { get; set; }
        public string hideSaleNumber { get; set; }
        #endregion


        public decimal FPriceStrike { get; set; }
        public decimal FProductDotStrike { get; set; }
        public decimal FUpperTickStrike { get; set; }
        public string FLastTradeDay { get; set; }
        public string FLastTradeDayDisplay { get; set; }
        public string FLastUpdateDay { get; set; }
        public decimal FCriticalPrice { get; set; }
        public decimal FCriticalMinChangedPrice { get; set; }
        /// <summary>
        /// Reports "0" while stopFlag is set, whatever the stored percentage; otherwise it returns
        /// FMortgagePercentReal.
        /// </summary>
        public string FMortgagePercent
        {
            get
            {
                if (stopFlag)
                {
                    return "0";
                }
                return FMortgagePercentReal;
            }
        }
        public string FMortgagePercentReal { get; set; }

        public string FUpperTickCode { get; set; }
        public string FLotSize { get; set; }
        #region switch change 
        public string FFlatTime { get; set; }
        public string MarketType { get; set; }
        public TradeType TradeType { get; set; }
        #endregion
        /// <summary>
        /// Colors a price by comparison. Above the reference gives the buy color, below it gives
        /// the sell color, and equal gives the default color. A price of 10.2 against a reference
        /// of 10.0 gets the buy color.
        /// </summary>
        public void updateColor(decimal price, decimal priceCompare, ref Color color)
        {
            try
            {
                if (price > priceCompare)
                {
                    color = GlobalValues.buyForeColor;
                }
                else if (price < priceCompare)
                {
                    color = GlobalValues.saleForeColor;
                }
                else
                {
                    color = GlobalValues.MarketDataForeColor;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Colors a change figure by its sign alone: positive gets the buy color, negative the sell
        /// color, and zero the default.
        /// </summary>
        public void updateColorByUpdown(decimal priceUpdown, ref System.Drawing.Color color)
        {
            try
            {
                if (priceUpdown > decimal.Zero)
                {
                    color = GlobalValues.buyForeColor;
                }
                else if (priceUpdown < decimal.Zero)
                {
                    color = GlobalValues.saleForeColor;
                }
                else
                {
                    color = GlobalValues.MarketDataForeColor;
                }
            }
            catch
            {

            }
        }
        public string CommodityFNameEN { get; set; }
        private bool fCanSell;
        /// <summary>
        /// The setter notifies FCanSellDisplay instead of FCanSell, since views bind to the star
        /// text derived from this flag.
        /// </summary>
        public bool FCanSell
        {
            get
            {
                return fCanSell;
            }
            set
            {
                if (fCanSell != value)
                {
                    fCanSell = value;
                    OnPropertyChanged("FCanSellDisplay");
                }
            }
        }
        public string FCanSellDisplay
        {
            get
            {
                if (FCanSell)
                {
                    return "★";
                }
                else
                {
                    return "";
                }
            }
        }
        public decimal FSellRate { get; set; }
        public decimal FSellRateKeep { get; set; }
        public decimal FSellMax { get; set; }
        public decimal FStrikeRate { get; set; }
        public decimal FStrikePrice { get; set; }

        public decimal FReceivePrice { get; set; }
        public string FExpireDate { get; set; }
        public string FStrikeCommodityNo { get; set; }
        public string FCallPutFlag { get; set; }
        public string Fpublisher { get; set; }
        /// <summary>
        /// This and the next two display properties show their decimal only when it is positive.
        /// Zero or a negative value shows the space placeholder.
        /// </summary>
        public string FStrikeRateDisplay
        {
            get
            {
                if (FStrikeRate > decimal.Zero)
                {
                    return FStrikeRate.ToString();
                }
                else
                {
                    return GlobalConstants.Market_Space_Char;
                }

            }
        }
        public string FStrikePriceDisplay
        {
            get
            {
                if (FStrikePrice > decimal.Zero)
                {
                    return FStrikePrice.ToString();
                }
                else
                {
                    return GlobalConstants.Market_Space_Char;
                }
            }
        }
        public string FReceivePriceDisplay
        {
            get
            {
                if (FReceivePrice > decimal.Zero)
                {
                    return FReceivePrice.ToString();
                }
                else
                {
                    return GlobalConstants.Market_Space_Char;
                }
            }
        }
        /// <summary>
        /// The expiry date is shown only for product type "1" with a non-empty date. Every other
        /// product shows the placeholder.
        /// </summary>
        public string FExpireDateDisplay
        {
            get
            {
                if (productType == "1" && !string.IsNullOrEmpty(FExpireDate))
                {
                    return FExpireDate;
                }
                else
                {
                    return GlobalConstants.Market_Space_Char;
                }
            }
        }

        /// <summary>
        /// A main-contract alias is a futures product whose code ends with the main-contract
        /// suffix. The code must not be null when this is read.
        /// </summary>
        public bool IsMain
        {
            get
            {
                return code.EndsWith(GlobalConstants.MAIN_CONTRACT_END) && ProductType == "F";
            }
        }
        StockInfo mainReferenceStockInfo;
        public StockInfo MainStockInfo { get; set; }
        /// <summary>
        /// Lazily resolves the tradeable contract behind a main-contract alias. It links that
        /// contract back through MainStockInfo and copies its previous settlement into this alias.
        /// </summary>
        public StockInfo MainReferenceStockInfo
        {
            get
            {
                // A lookup that returns null is not cached, so every later read tries to resolve
                // the contract again until one is found.
                if (mainReferenceStockInfo == null && IsMain)
                {
                    mainReferenceStockInfo = GlobalFunctions.GetMainContractTradeStockInfo(this);
                    if (mainReferenceStockInfo != null)
                    {
                        mainReferenceStockInfo.MainStockInfo = this;
                        oldTradePrice = mainReferenceStockInfo.oldTradePrice;
                    }
                }
                return mainReferenceStockInfo;
            }
        }
        public StockOptionInfo StockOptionInfo { get; set; }
        //期权信息
        public string FOptionType = "";
        public string FOptionMonth = "";
        public string FOptionStrikePrice = "";
        public string FOptionCommodityNo = "";
        public string FOptionContractNo = "";

        public string FContractOrder { get; set; }
        public string FCommdityOrder { get; set; }
        /// <summary>
        /// 挂牌日
        /// </summary>
        public DateTime FListDate { get; set; }
        /// <summary>
        /// 挂牌价
        /// </summary>
        public decimal FListPrice { get; set; }

        /// <summary>
        /// Returns the first non-zero price among the kinds requested in the flags, checked in a
        /// fixed order: last, bid, ask, previous settlement, then previous close. It returns 0 when
        /// none of them applies.
        /// </summary>
        public decimal GetMarketPrice(MarketPriceType type)
        {
            try
            {
                decimal price = 0;
                if (type.HasFlag(MarketPriceType.LatestPrice))
                {
                    decimal.TryParse(GlobalFunctions.getMarketHideData(lastPrice), out price);
                    if (price != decimal.Zero)
                    {
                        return price;
                    }
                }
                if (type.HasFlag(MarketPriceType.BuyPrice))
                {
                    decimal.TryParse(GlobalFunctions.getMarketHideData(buyPrice), out price);
                    if (price != decimal.Zero)
                    {
                        return price;
                    }
                }

                if (type.HasFlag(MarketPriceType.SalePrice))
                {
                    decimal.TryParse(GlobalFunctions.getMarketHideData(salePrice), out price);
                    if (price != decimal.Zero)
                    {
                        return price;
                    }
                }

                // The two reference prices are tested with a Contains extension instead of
                // HasFlag. With flags for LatestPrice and OldClose, an empty lastPrice and an
                // oldClose of "9.8", the result is 9.8.
                if (type.Contains(MarketPriceType.OldTradePrice))
                {
                    decimal.TryParse(GlobalFunctions.getMarketHideData(oldTradePrice), out price);
                    if (price != decimal.Zero)
                    {
                        return price;
                    }
                }
                if (type.Contains(MarketPriceType.OldClose))
                {
                    decimal.TryParse(GlobalFunctions.getMarketHideData(OldClose), out price);
                    if (price != decimal.Zero)
                    {
                        return price;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return 0;
        }
        /// <summary>
        /// Two contracts count as equal when their codes match, or when either one is linked to the
        /// other through MainStockInfo. That makes a main-contract alias equal to its tradeable
        /// contract.
        /// </summary>
        public bool IsEquals(StockInfo stock)
        {
            try
            {
                if (this == null)
                {
                    return false;
                }
                if (stock == null)
                {
                    return false;
                }
                if (this.code == stock.code)
                {
                    return true;
                }
                if (this.MainStockInfo != null && MainStockInfo.code == stock.code)
                {
                    return true;
                }
                if (stock.MainStockInfo != null && stock.MainStockInfo.code == this.code)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// Looks up both codes among futures contracts and compares them with the instance method.
        /// An empty code, or a first code that cannot be found, gives false.
        /// </summary>
        public static bool IsEquals(string code1, string code2)
        {
            try
            {
                if (code1.IsNull())
                {
                    return false;
                }
                if (code2.IsNull())
                {
                    return false;
                }
                StockInfo stock1 = GlobalFunctions.GetStockInfo(code1, BaseLib.TradeType.Futures);
                StockInfo stock2 = GlobalFunctions.GetStockInfo(code2, BaseLib.TradeType.Futures);
                if (stock1 == null)
                {
                    return false;
                }

                return stock1.IsEquals(stock2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Stores one depth level both in PriceLevelInfoDic and in the matching numbered bid or ask
        /// property. Levels outside 1 to 10 are only kept in the dictionary.
        /// </summary>
        public void SetPriceLevel(BuySellDirection direct, int level, string prcie, string vol)
        {
            try
            {
                // A null or zero quantity blanks the whole level, so an empty level never shows a
                // price with no quantity.
                if (vol.IsNullOrZero())
                {
                    prcie = GlobalConstants.FiveMarket_SpaceString;
                    vol = GlobalConstants.FiveMarket_SpaceString;
                }
                // The key joins the side name and the level number, for example the first bid
                // level becomes "Buy1". An existing entry is updated in place, so references held
                // to it stay valid.
                string id = direct.ToString() + level;
                if (PriceLevelInfoDic.ContainsKey(id))
                {
                    var info = PriceLevelInfoDic[id];
                    info.Price = prcie;
                    info.Quantity = vol;
                }
                else
                {
                    Bean.MarketPriceLevelInfo info = new Bean.MarketPriceLevelInfo(direct, level);
                    info.Price = prcie;
                    info.Quantity = vol;
                    PriceLevelInfoDic[id] = info;
                }
                if (direct == BuySellDirection.Buy)
                {
                    switch (level)
                    {
                        case 1: buyPrice = prcie; buyNumber = vol; break;
                        case 2: buyPrice2 = prcie; buyNumber2 = vol; break;
                        case 3: buyPrice3 = prcie; buyNumber3 = vol; break;
                        case 4: buyPrice4 = prcie; buyNumber4 = vol; break;
                        case 5: buyPrice5 = prcie; buyNumber5 = vol; break;
                        case 6: buyPrice6 = prcie; buyNumber6 = vol; break;
                        case 7: buyPrice7 = prcie; buyNumber7 = vol; break;
                        case 8: buyPrice8 = prcie; buyNumber8 = vol; break;
                        case 9: buyPrice9 = prcie; buyNumber9 = vol; break;
                        case 10: buyPrice10 = prcie; buyNumber10 = vol; break;
                    }
                }
                else if (direct == BuySellDirection.Sell)
                {
                    switch (level)
                    {
                        case 1: salePrice = prcie; saleNumber = vol; break;
                        case 2: salePrice2 = prcie; saleNumber2 = vol; break;
                        case 3: salePrice3 = prcie; saleNumber3 = vol; break;
                        case 4: salePrice4 = prcie; saleNumber4 = vol; break;
                        case 5: salePrice5 = prcie; saleNumber5 = vol; break;
                        case 6: salePrice6 = prcie; saleNumber6 = vol; break;
                        case 7: salePrice7 = prcie; saleNumber7 = vol; break;
                        case 8: salePrice8 = prcie; saleNumber8 = vol; break;
                        case 9: salePrice9 = prcie; saleNumber9 = vol; break;
                        case 10: salePrice10 = prcie; saleNumber10 = vol; break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds the text "exchange name@code@name@suffix", where the suffix is a fixed number
        /// chosen by market type.
        /// </summary>
        public string GetSelfDefineString()
        {
            try
            {
                if (MarketType == GlobalConstants.MarketType_StockHK)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@1";
                }
                else if (MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@2";
                }
                else if (MarketType == GlobalConstants.MarketType_StockAM)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@3";
                }
                else if (MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@4";
                }
                else if (MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@5";
                }
                else if (MarketType == GlobalConstants.MarketType_KRX)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@8";
                }
                else if (MarketType == GlobalConstants.MarketType_SGQ)
                {
                    return jiaoyisuo_name + "@" + code + "@" + name + "@17";
                }
                else
                {
                    // Market types not listed above use the exchange code, not the exchange name,
                    // and the numeric value of TradeType as the suffix.
                    return jiaoyisuo + "@" + code + "@" + name + "@" + ((int)this.TradeType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }
        #region 总量展示（股票专用）
        /// <summary>
        /// Shortens a volume text for display. Values below 10000 are returned as they are, larger
        /// ones are divided down and given a localized unit suffix with two decimals.
        /// </summary>
        public string GetTotalDisplayTextString(string totalText)
        {
            try
            {
                string language = GlobalValues.currentLanguage;
                // Empty text and the dash placeholder are passed through unchanged. Text that does
                // not parse throws, the exception is logged, and the result is empty.
                if ((totalText == "" || totalText == "—"))
                {
                    return totalText;
                }
                double total = double.Parse(totalText);
                double number;
                // In English, thousands, millions and billions are used: 25000 becomes 25.00 with
                // the text of "Common_totalW", and 2500000 becomes 2.50 with the text of
                // "Common_totalbaiyiyi".
                if (language == "en-US")
                {
                    if (total > 0 && total < 10000)
                    {
                        return totalText;
                    }
                    else if (total >= 10000 && total < 1000000)
                    {
                        number = total / 1000;
                        return number.ToString("f2") + GlobalFunctions.getTxtByKey("Common_totalW");
                    }
                    else if ((total >= 1000000) && (total < 1000000000))
                    {
                        number = total / 1000000;
                        return number.ToString("f2") + GlobalFunctions.getTxtByKey("Common_totalbaiyiyi");
                    }
                    else if (total >= 1000000000)
                    {
                        number = total / 1000000000;
                        return number.ToString("f2") + GlobalFunctions.getTxtByKey("Common_totalyi");
                    }
                }
                else
                {
                    // Other languages divide by ten thousand and by one hundred million: 25000
                    // becomes 2.50 with "Common_totalW", and 250000000 becomes 2.50 with
                    // "Common_totalyi". Zero and negative totals fall through and return empty
                    // text.
                    if ((total > 0) && (total < 10000))
                    {
                        return totalText;
                    }
                    else if ((total >= 10000) && (total < 100000000))
                    {
                        number = total / 10000;
                        return number.ToString("f2") + GlobalFunctions.getTxtByKey("Common_totalW");
                    }
                    else if (total >= 100000000)
                    {
                        number = total / 100000000;
                        return number.ToString("f2") + GlobalFunctions.getTxtByKey("Common_totalyi");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }
        #endregion
        #region 价格计算相关

        /// <summary>
        /// 获取当前变动价位几个最小变动价位之后的价格
        /// </summary>
        /// <param name="basePrice">当前价格</param>
        /// <param name="changeCount">变动数量</param>
        /// <returns>当前变动价位几个最小变动价位之后的价格</returns>
        public decimal ChangePrice(decimal basePrice, int changeCount)
        {
            // Applies single-tick steps changeCount times, upward for positive counts and downward
            // for negative ones. A count of -3 makes three downward steps, and 0 returns the price
            // unchanged.
            if (changeCount == 0)
            {
                return basePrice;
            }
            // Each step recomputes the tick at the current price, so a walk that crosses a tier
            // boundary changes its step size at that boundary.
            ChangeDirection direction = changeCount > 0 ? ChangeDirection.Add : ChangeDirection.Reduce;
            changeCount = Math.Abs(changeCount);

            for (int i = 1; i <= changeCount; i++)
            {
                basePrice = ChangePrice(basePrice, direction);
            }
            return basePrice;
        }

        /// <summary>
        /// 获取当前变动价位一个最小变动价位之后的价格
        /// </summary>
        /// <param name="basePrice">当前价格</param>
        /// <param name="direction">变动方向</param>
        /// <returns>当前变动价位一个最小变动价位之后的价格</returns>
        public decimal ChangePrice(decimal basePrice, ChangeDirection direction)
        {
            try
            {
                StockInfo info = this;
                string sumPrice = "";

                // The loop above calls this method once per step. Any exception inside it is
                // logged and the incoming price is returned unchanged.
                bool isAdd = direction == ChangeDirection.Add;
                //允许价格为负的品种不做矫正
                bool noCorrect = (info.productType == "S" || info.productType == "D");
                // With no base price, a start price is derived from stored market text, ending on
                // the previous settlement for futures and on the previous close for other markets,
                // and is then formatted to the tick's decimals.
                if (basePrice == decimal.Zero)
                {
                    sumPrice = GlobalFunctions.getMarketHideData(info.currPrice);
                    if (sumPrice.IsNull())
                    {
                        sumPrice = GlobalFunctions.getMarketHideData(info.lastBuyPrice);
                    }
                    if (sumPrice.IsNull())
                    {
                        sumPrice = GlobalFunctions.getMarketHideData(info.lastSalePrice);
                    }

                    if (basePrice == decimal.Zero)
                    {
                        if (info.MarketType == GlobalConstants.MarketType_FuturesOut || info.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            sumPrice = GlobalFunctions.getMarketHideData(info.oldTradePrice);

                        }
                        else
                        {
                            sumPrice = GlobalFunctions.getMarketHideData(info.oldClose);
                        }
                    }
                    int dotLen = GlobalFunctions.getMoneyDotLength(info, GlobalFunctions.PaseDecimal(sumPrice));

                    // A zero reference is replaced by one tick upward when adding. When reducing,
                    // it becomes one tick below zero for products that may go negative, and is
                    // otherwise left at zero.
                    if (GlobalFunctions.PaseDecimal(sumPrice) == decimal.Zero)
                    {
                        decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(sumPrice, info, isAdd));
                        if (isAdd)
                        {
                            sumPrice = minPriceChange.ToString();
                        }
                        else
                        {
                            if (noCorrect)
                            {
                                sumPrice = "-" + minPriceChange.ToString();
                            }
                        }
                    }
                    sumPrice = GlobalFunctions.getFormatMoney(sumPrice, dotLen);
                    // A non-positive result is blanked before conversion, except for product types
                    // "S" and "D", which may trade at or below zero.
                    if ((GlobalFunctions.PaseDecimal(sumPrice) <= decimal.Zero) && !noCorrect)
                    {
                        sumPrice = "";
                    }
                    return sumPrice.Decimal();
                }
                else//矫正初始价格变为最小变动价位的倍数
                {
                    // A price off the tick grid counts its snap onto the grid as the step itself.
                    // With a tick of 0.05, 10.07 goes up to 10.10 and down to 10.05, while 10.05
                    // goes down to 10.00.
                    decimal keepPrice = basePrice;
                    int dotLen = GlobalFunctions.getMoneyDotLength(info, keepPrice);
                    decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(keepPrice.ToString(), info, isAdd));
                    if (minPriceChange == decimal.Zero)
                    {
                        return basePrice;
                    }
                    // The remainder is measured against multiples of the tick, so the grid is
                    // assumed to start at zero. A tick of zero returns the price unchanged.
                    decimal remain = keepPrice % minPriceChange;//余数
                    if (isAdd)
                    {
                        sumPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.addPrice(info, keepPrice - remain, minPriceChange).ToString(), dotLen);
                    }
                    else
                    {
                        // Rounding down onto the grid already counts as a downward step, so the
                        // full tick is subtracted only when the price was already a multiple of
                        // it.
                        if (remain > decimal.Zero)
                        {
                            sumPrice = GlobalFunctions.getFormatMoney((keepPrice - remain).ToString(), dotLen);
                        }
                        else
                        {
                            sumPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.addPrice(info, keepPrice, -minPriceChange).ToString(), dotLen);
                        }
                        if ((GlobalFunctions.PaseDecimal(sumPrice) <= decimal.Zero) && !noCorrect)
                        {
                            sumPrice = "";
                        }
                    }
                    return sumPrice.Decimal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return basePrice;
        }
        /// <summary>
        /// 按最小变动价位矫正价格
        /// </summary>
        /// <param name="basePrice">矫正前的价格</param>
        /// <param name="direction">矫正方向</param>
        /// <returns>矫正后的价格</returns>
        public decimal CorrectPrice(decimal basePrice, ChangeDirection direction)
        {
            try
            {
                // Zero is returned unchanged rather than treated as a price to round.
                if (basePrice == decimal.Zero)
                {
                    return decimal.Zero;
                }

                StockInfo info = this;
                string sumPrice = "";
                bool isAdd = direction == ChangeDirection.Add;
                //允许价格为负的品种不做矫正
                bool noCorrect = (info.productType == "S" || info.productType == "D");

                {//矫正初始价格变为最小变动价位的倍数
                    decimal keepPrice = basePrice;
                    int dotLen = GlobalFunctions.getMoneyDotLength(info, keepPrice);
                    decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(keepPrice.ToString(), info, isAdd));
                    if (minPriceChange == decimal.Zero)
                    {
                        return basePrice;
                    }
                    // Unlike ChangePrice, a price already on the grid is returned as it is; only
                    // off-grid prices move.
                    decimal remain = keepPrice % minPriceChange;//余数

                    // With a tick of 0.05, 10.07 rounds up to 10.10 when adding and down to 10.05
                    // when reducing, while 10.05 stays 10.05 in both directions.
                    if (remain == decimal.Zero)
                    {
                        return basePrice;
                    }
                    if (isAdd)
                    {
                        sumPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.addPrice(info, keepPrice - remain, minPriceChange).ToString(), dotLen);
                    }
                    else
                    {
                        sumPrice = GlobalFunctions.getFormatMoney((keepPrice - remain).ToString(), dotLen);
                        if ((GlobalFunctions.PaseDecimal(sumPrice) <= decimal.Zero) && !noCorrect)
                        {
                            sumPrice = "";
                        }
                    }
                    return sumPrice.Decimal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return basePrice;
        }
        /// <summary>
        /// 根据基准价和目标价格计算偏移的最小变动价位个数，不能保证返回的价格是目标价格。
        /// </summary>
        /// <param name="basePrice"></param>
        /// <param name="targetPrice"></param>
        /// <returns></returns>
        public int GetPriceOffset(decimal basePrice, decimal targetPrice)
        {
            try
            {
                // Equal prices give an offset of 0 without calling ChangePrice.
                if (basePrice == targetPrice)
                {
                    return 0;
                }
                int result = 0;
                // Counts ticks by stepping with ChangePrice until the base reaches or passes the
                // target, or a step no longer moves it, so the result is negative when moving
                // down. Because the last step may pass the target, the price at the returned
                // offset need not be the target. With 0.05 ticks, from 10.00 toward 10.07 the walk
                // goes 10.05, 10.10 and returns 2.
                if (basePrice > targetPrice)
                {
                    // The loop goes downward when the base is above the target, and result is
                    // decremented once for each step actually taken.
                    for (; basePrice > targetPrice; result--)
                    {
                        decimal nextPrice = ChangePrice(basePrice, ChangeDirection.Reduce);
                        if (nextPrice == basePrice)
                        {
                            break;
                        }
                        basePrice = nextPrice;
                    }
                }
                else
                {
                    for (; basePrice < targetPrice; result++)
                    {
                        decimal nextPrice = ChangePrice(basePrice, ChangeDirection.Add);
                        if (nextPrice == basePrice)
                        {
                            break;
                        }
                        basePrice = nextPrice;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return 0;
        }
        #endregion
    }
}
