/*
 * Holds one open position for data binding: strings for counts, prices and profit, brushes for
 * styling, and lists of stop orders. Most values can be set through two names, a lower-case
 * property and an override of a HoldInfoTotalBase property such as Code or FloatingPL. The two
 * share one backing field, and most such pairs raise PropertyChanged under both names, so a
 * binding to either name refreshes. Setting any of the four total buy or sell counts or average
 * prices calls SetHoldVol, which copies the larger side into HoldVol and HoldPrice. The buySale
 * and BuySale setters also recompute Direction from the text.
 */
namespace BaseLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Media;
    using BaseLib.Bean;
    using BaseLib.bean;

    /// <summary>
    /// 持仓对象
    /// </summary>
    public partial class ChiCangInfo : HoldInfoTotalBase, INotifyPropertyChanged
    {
        #region 以下全部为添加的新属性
        /// <summary>
        /// Both lists start empty, so callers can add to them straight away unless one is replaced
        /// with null.
        /// </summary>
        public List<YingSunSetInfo> LOrderDataList { get; set; } = new List<YingSunSetInfo>();
        public List<YingSunSetInfo> POrderDataList { get; set; } = new List<YingSunSetInfo>();
        /// <summary>
        /// 委托状态
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 交割日期
        /// </summary>
        public string deliveryDate { get; set; }

        /// <summary>
        /// 实际均价
        /// </summary>
        public decimal totalHoldBuyAdvPriceAct = 0;
        /// <summary>
        /// The decimal fields here and dotLen are plain fields, so writing them raises no
        /// notification.
        /// </summary>
        public decimal totalHoldSaleAdvPriceAct = 0;
        public decimal openPriceAct = 0;
        /// <summary>
        /// 品种的小数点位数
        /// </summary>
        public int dotLen = 0;
        /// <summary>
        /// 多空方向
        /// </summary>
        private string _buySale = null;
        /// <summary>
        /// Both names are raised because the base property BuySale shares the _buySale field.
        /// </summary>
        public string buySale
        {
            get { return this._buySale; }
            set
            {
                if (this._buySale != value)
                {
                    this._buySale = value;
                    this.OnPropertyChanged("BuySale");
                    this.OnPropertyChanged("buySale");
                    // The getter already returns the new value at this point, so Direction is
                    // derived from it; getBuySaleByName maps the text and Int converts the result
                    // to the enum's integer.
                    this.Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
                }
            }
        }

        private string Jiaoyisuo_code = null;
        /// <summary>
        /// 交易所编号
        /// </summary>
        public string jiaoyisuo_code
        {
            get { return Jiaoyisuo_code; }
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    // The override ExchangeCode reads the same field, so its listeners are told as
                    // well.
                    this.OnPropertyChanged("ExchangeCode");
                    this.OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        private string _name = null;
        /// <summary>
        /// The private field is named _name, so the lower-case name and the override Name do not
        /// collide.
        /// </summary>
        public string name
        {
            get { return this._name; }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                    this.OnPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// 币种 
        /// </summary>
        private string _currencyNo = null;
        /// <summary>
        /// The CurrencyNo override at the end reads this same field through the getter.
        /// </summary>
        public string currencyNo
        {
            get { return this._currencyNo; }
            set
            {
                if (this._currencyNo != value)
                {
                    this._currencyNo = value;
                    this.OnPropertyChanged("CurrencyNo");
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        /// <summary>
        /// 货币名称
        /// </summary>
        private string CurrencyName = null;
        /// <summary>
        /// Only the lower-case name is raised because this value has no base-class twin.
        /// </summary>
        public string currencyName
        {
            get { return this.CurrencyName; }
            set
            {
                if (this.CurrencyName != value)
                {
                    this.CurrencyName = value;
                    this.OnPropertyChanged("currencyName");
                }
            }
        }

        /// <summary>
        /// Brush fields are compared by reference, so assigning a fresh brush instance raises the
        /// event even when its colour is unchanged.
        /// </summary>
        private Brush headerbackcolor = null;
        /// <summary>
        /// 标题背景色
        /// </summary>
        public Brush headerBackColor
        {
            get { return this.headerbackcolor; }
            set
            {
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        private Brush headerfontcolor = null;
        /// <summary>
        /// 标题字色
        /// </summary>
        public Brush headerFontColor
        {
            get { return this.headerfontcolor; }
            set
            {
                if (this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        private Brush databackcolor = null;
        /// <summary>
        /// 行背景色
        /// </summary>
        public Brush dataBackColor
        {
            get { return this.databackcolor; }
            set
            {
                if (this.databackcolor != value)
                {
                    this.databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        private Brush datafontcolor = null;
        /// <summary>
        /// 行字色
        /// </summary>
        public Brush dataFontColor
        {
            get { return this.datafontcolor; }
            set
            {
                if (this.datafontcolor != value)
                {
                    this.datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }
        private string _accountNo = null;
        /// <summary>
        /// 账户编号
        /// </summary>
        public string accountNo
        {
            // AccountNo, the override, reads through this getter and writes _accountNo directly,
            // so both names always show one value.
            get { return this._accountNo; }
            set
            {
                if (this._accountNo != value)
                {
                    this._accountNo = value;
                    this.OnPropertyChanged("AccountNo");
                    this.OnPropertyChanged("accountNo");
                }
            }
        }

        /// <summary>
        /// 品种号
        /// </summary>
        private string _code = null;
        /// <summary>
        /// The lower-case name is raised first here, the reverse of the other pairs; listeners do
        /// not rely on the order.
        /// </summary>
        public string code
        {
            get { return _code; }
            set
            {
                if (this._code != value)
                {
                    this._code = value;
                    this.OnPropertyChanged("code");
                    this.OnPropertyChanged("Code");
                }
            }
        }
        /// <summary>
        /// 总持买张数
        /// </summary>
        private string TotalHoldBuyNumber = null;
        /// <summary>
        /// Only a real change triggers SetHoldVol, so HoldVol and HoldPrice are recalculated at
        /// most once per assignment.
        /// </summary>
        public string totalHoldBuyNumber
        {
            get { return TotalHoldBuyNumber; }
            set
            {
                if (this.TotalHoldBuyNumber != value)
                {
                    this.TotalHoldBuyNumber = value;
                    this.OnPropertyChanged("totalHoldBuyNumber");
                    // Runs after the notification, so listeners on totalHoldBuyNumber see the new
                    // count before HoldVol changes and raises its own event.
                    this.SetHoldVol();
                }
            }
        }

        /// <summary>
        /// 总持卖张数
        /// </summary>

        private string TotalHoldSaleNumber = null;
        /// <summary>
        /// Same pattern as the buy count: store, notify, then recompute the shown quantity and
        /// price.
        /// </summary>
        public string totalHoldSaleNumber
        {
            get { return TotalHoldSaleNumber; }
            set
            {
                if (this.TotalHoldSaleNumber != value)
                {
                    this.TotalHoldSaleNumber = value;
                    this.OnPropertyChanged("totalHoldSaleNumber");
                    this.SetHoldVol();
                }
            }
        }

        /// <summary>
        /// 总持买均价
        /// </summary>
        private string TotalHoldBuyAdvPrice = null;
        /// <summary>
        /// Even a price change reruns SetHoldVol, because HoldPrice must follow whichever side
        /// currently holds more.
        /// </summary>
        public string totalHoldBuyAdvPrice
        {
            get { return TotalHoldBuyAdvPrice; }
            set
            {
                if (this.TotalHoldBuyAdvPrice != value)
                {
                    this.TotalHoldBuyAdvPrice = value;
                    this.OnPropertyChanged("totalHoldBuyAdvPrice");
                    this.SetHoldVol();
                }
            }
        }
        /// <summary>
        /// 总持卖均价
        /// </summary>
        private string TotalHoldSaleAdvPrice = null;
        public string totalHoldSaleAdvPrice
        {
            get { return TotalHoldSaleAdvPrice; }
            set
            {
                if (this.TotalHoldSaleAdvPrice != value)
                {
                    this.TotalHoldSaleAdvPrice = value;
                    this.OnPropertyChanged("totalHoldSaleAdvPrice");
                    this.SetHoldVol();
                }
            }
        }

        /// <summary>
        /// 今持买仓张数
        /// </summary>
        private string TodayHoldBuyNumber = null;
        /// <summary>
        /// The day counts do not take part in SetHoldVol; only the totals decide HoldVol.
        /// </summary>
        public string todayHoldBuyNumber
        {
            get { return TodayHoldBuyNumber; }
            set
            {
                if (this.TodayHoldBuyNumber != value)
                {
                    this.TodayHoldBuyNumber = value;
                    this.OnPropertyChanged("todayHoldBuyNumber");
                }
            }
        }
        /// <summary>
        /// 今持卖仓张数
        /// </summary>
        private string TodayHoldSaleNumber = null;
        public string todayHoldSaleNumber
        {
            get { return this.TodayHoldSaleNumber; }
            set
            {
                if (this.TodayHoldSaleNumber != value)
                {
                    this.TodayHoldSaleNumber = value;
                    this.OnPropertyChanged("todayHoldSaleNumber");
                }
            }
        }

        /// <summary>
        /// Shared with the CodeType override at the end, which writes _codeType directly.
        /// </summary>
        private string _codeType = null;
        /// <summary>
        /// 品种类型
        /// </summary>
        public string codeType
        {
            get { return this._codeType; }
            set
            {
                if (this._codeType != value)
                {
                    this._codeType = value;
                    this.OnPropertyChanged("CodeType");
                    this.OnPropertyChanged("codeType");
                }
            }
        }
        /// <summary>
        /// 交易地点
        /// </summary> 
        private string TradeAddress = null;
        /// <summary>
        /// No base-class twin, so only one name is raised.
        /// </summary>
        public string tradeAddress
        {
            get { return this.TradeAddress; }
            set
            {
                if (this.TradeAddress != value)
                {
                    this.TradeAddress = value;
                    this.OnPropertyChanged("tradeAddress");
                }
            }
        }
        /// <summary>
        /// 交割账号
        /// </summary>
        private string TradeAccountNo = null;
        public string tradeAccountNo
        {
            get { return this.TradeAccountNo; }
            set
            {
                if (this.TradeAccountNo != value)
                {
                    this.TradeAccountNo = value;
                    this.OnPropertyChanged("tradeAccountNo");
                }
            }
        }


        /// <summary>
        /// 浮盈虚亏
        /// </summary>
        private string Fuying = null;
        /// <summary>
        /// The backing field is also exposed as FloatingPL, and both names are raised from either
        /// setter.
        /// </summary>
        public string fuying
        {
            get { return this.Fuying; }
            set
            {
                if (this.Fuying != value)
                {
                    this.Fuying = value;
                    this.OnPropertyChanged("FloatingPL");
                    this.OnPropertyChanged("fuying");
                }
            }
        }


        /// <summary>
        /// 手续费
        /// </summary>
        private string Commission = null;
        /// <summary>
        /// Only this single name is notified for the commission value.
        /// </summary>
        public string commission
        {
            get { return Commission; }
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
        /// 平仓盈亏
        /// </summary>
        private string NetProfit = null;
        /// <summary>
        /// netProfit has no twin in the override region, so one notification suffices.
        /// </summary>
        public string netProfit
        {
            get { return NetProfit; }
            set
            {
                if (this.NetProfit != value)
                {
                    this.NetProfit = value;
                    this.OnPropertyChanged("netProfit");
                }
            }
        }

        /// <summary>
        /// 止损止盈标志
        /// </summary>
        private string ZhisunZhiyingFlag = null;
        /// <summary>
        /// The flag is kept as text and only stored and notified here; nothing in this class reads
        /// it.
        /// </summary>
        public string zhisunZhiyingFlag
        {
            get { return ZhisunZhiyingFlag; }
            set
            {
                if (this.ZhisunZhiyingFlag != value)
                {
                    this.ZhisunZhiyingFlag = value;
                    this.OnPropertyChanged("zhisunZhiyingFlag");
                }
            }
        }

        /// <summary>
        /// 持仓类型
        /// </summary>
        private string HoldType = null;
        /// <summary>
        /// The hold type is stored as text with its own notification, and no other member depends
        /// on it.
        /// </summary>
        public string holdType
        {
            get { return HoldType; }
            set
            {
                if (this.HoldType != value)
                {
                    this.HoldType = value;
                    this.OnPropertyChanged("holdType");
                }
            }
        }


        /// <summary>
        /// 开仓价格
        /// </summary>
        private string _openPrice = null;
        /// <summary>
        /// The OpenPrice override below writes the same _openPrice field.
        /// </summary>
        public string openPrice
        {
            get { return this._openPrice; }
            set
            {
                if (this._openPrice != value)
                {
                    this._openPrice = value;
                    this.OnPropertyChanged("OpenPrice");
                    this.OnPropertyChanged("openPrice");
                }
            }
        }


        /// <summary>
        ///当日合计盈亏
        /// </summary>
        private string _todayTotalProfit = null;
        /// <summary>
        /// ClearValue writes through this property, so a clear raises both TodayTotalProfit and
        /// todayTotalProfit.
        /// </summary>
        public string todayTotalProfit
        {
            get { return this._todayTotalProfit; }
            set
            {
                if (this._todayTotalProfit != value)
                {
                    this._todayTotalProfit = value;
                    this.OnPropertyChanged("TodayTotalProfit");
                    this.OnPropertyChanged("todayTotalProfit");
                }
            }
        }

        /// <summary>
        /// 交易费
        /// </summary>
        private string _royalty = null;
        /// <summary>
        /// Royalty, the override, shares _royalty and raises the same pair of names.
        /// </summary>
        public string royalty
        {
            get { return this._royalty; }
            set
            {
                if (this._royalty != value)
                {
                    this._royalty = value;
                    this.OnPropertyChanged("Royalty");
                    this.OnPropertyChanged("royalty");
                }
            }
        }

        /// <summary>
        ///期权值
        /// </summary>
        private string _optionValue = null;
        /// <summary>
        /// The override OptionValue compares through this getter but assigns _optionValue directly,
        /// so the two stay in step.
        /// </summary>
        public string optionValue
        {
            get { return this._optionValue; }
            set
            {
                if (this._optionValue != value)
                {
                    this._optionValue = value;
                    this.OnPropertyChanged("OptionValue");
                    this.OnPropertyChanged("optionValue");
                }
            }
        }

        /// <summary>
        /// 期权盈亏
        /// </summary>
        private string _optionProfit = null;
        /// <summary>
        /// OptionProfit, the override, reads and writes the same _optionProfit field.
        /// </summary>
        public string optionProfit
        {
            get { return this._optionProfit; }
            set
            {
                if (this._optionProfit != value)
                {
                    this._optionProfit = value;
                    this.OnPropertyChanged("OptionProfit");
                    this.OnPropertyChanged("optionProfit");
                }
            }
        }


        /// <summary>
        /// 最新价
        /// </summary>
        private string CurrPrice = null;
        /// <summary>
        /// Exposed to the base class as LatestPrice; both names are raised from either setter.
        /// </summary>
        public string currPrice
        {
            get { return this.CurrPrice; }
            set
            {
                if (this.CurrPrice != value)
                {
                    this.CurrPrice = value;
                    this.OnPropertyChanged("LatestPrice");
                    this.OnPropertyChanged("currPrice");
                }
            }
        }


        /// <summary>
        /// 持仓保证金
        /// </summary>
        private string HoldMargin = null;
        /// <summary>
        /// Exposed as UsedMargin; both names refer to the HoldMargin field.
        /// </summary>
        public string holdMargin
        {
            get { return this.HoldMargin; }
            set
            {
                if (this.HoldMargin != value)
                {
                    this.HoldMargin = value;
                    this.OnPropertyChanged("UsedMargin");
                    this.OnPropertyChanged("holdMargin");
                }
            }
        }

        /// <summary>
        /// Blanks floating profit and today's total profit through their setters, so bound cells
        /// refresh; a value that is already "" raises nothing.
        /// </summary>
        public void ClearValue()
        {
            try
            {
                this.fuying = "";
                this.todayTotalProfit = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 止损止盈委托单数量
        /// </summary>
        private string PLOrderCnt = null;
        /// <summary>
        /// The total count for stop-loss and take-profit orders sits beside the separate overrides
        /// LOrderCnt and POrderCnt, which have their own fields.
        /// </summary>
        public string plOrderCnt
        {
            get { return PLOrderCnt; }
            set
            {
                if (this.PLOrderCnt != value)
                {
                    this.PLOrderCnt = value;
                    this.OnPropertyChanged("plOrderCnt");
                }
            }
        }

        /// <summary>
        /// 条件单委托止盈单数量
        /// </summary>
        private string lOrderCnt = null;
        /// <summary>
        /// Override with no lower-case twin, so only LOrderCnt is raised.
        /// </summary>
        public override string LOrderCnt
        {
            get { return this.lOrderCnt; }
            set
            {
                if (this.lOrderCnt != value)
                {
                    this.lOrderCnt = value;
                    this.OnPropertyChanged("LOrderCnt");
                }
            }
        }

        /// <summary>
        /// 条件单委托止损单数量
        /// </summary>
        private string pOrderCnt = null;

        /// <summary>
        /// Like LOrderCnt, this count has one field and one notification name.
        /// </summary>
        public override string POrderCnt
        {
            get { return this.pOrderCnt; }
            set
            {
                if (this.pOrderCnt != value)
                {
                    this.pOrderCnt = value;
                    this.OnPropertyChanged("POrderCnt");
                }
            }
        }
        /// <summary>
        /// 一键止盈条件单单数量
        /// </summary>
        private string tlOrderCnt = null;
        /// <summary>
        /// The count for one-click take-profit conditional orders, notified under TLOrderCnt only.
        /// </summary>
        public override string TLOrderCnt
        {
            get { return this.tlOrderCnt; }
            set
            {
                if (this.tlOrderCnt != value)
                {
                    this.tlOrderCnt = value;
                    this.OnPropertyChanged("TLOrderCnt");
                }
            }
        }
        /// <summary>
        /// 小于零的最近止盈单
        /// </summary>
        private string nearLOrderString = null;
        /// <summary>
        /// Holds a string chosen elsewhere; this setter only stores it and notifies.
        /// </summary>
        public override string NearLOrderString
        {
            get { return this.nearLOrderString; }
            set
            {
                if (this.nearLOrderString != value)
                {
                    this.nearLOrderString = value;
                    this.OnPropertyChanged("NearLOrderString");
                }
            }
        }

        /// <summary>
        /// 大于零的最近止损单
        /// </summary>
        private string nearPOrderString = null;
        /// <summary>
        /// Same pattern as NearLOrderString for the stop-loss side.
        /// </summary>
        public override string NearPOrderString
        {
            get { return this.nearPOrderString; }
            set
            {
                if (this.nearPOrderString != value)
                {
                    this.nearPOrderString = value;
                    this.OnPropertyChanged("NearPOrderString");
                }
            }
        }
        /// <summary>
        /// 可平张数
        /// </summary>
        private string holdVol = null;

        /// <summary>
        /// Public field behind CanTradeVol; writing it directly changes the value without raising
        /// CanTradeVol.
        /// </summary>
        public string canTradeVol = null;
        #endregion

        #region BuySellInfoBase 重载后属性
        /// <summary>
        /// Writing Code or code updates the same _code field, and both names are always raised
        /// together.
        /// </summary>
        public override string Code
        {
            get { return this._code; }
            set
            {
                if (this._code != value)
                {
                    this._code = value;
                    this.OnPropertyChanged("Code");
                    this.OnPropertyChanged("code");
                }
            }
        }

        public override string Name
        {
            get { return this._name; }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("name");
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Mirrors the buySale setter, including the recalculation of Direction from the new text.
        /// </summary>
        public override string BuySale
        {
            get { return this._buySale; }
            set
            {
                if (this._buySale != value)
                {
                    this._buySale = value;
                    this.OnPropertyChanged("buySale");
                    this.OnPropertyChanged("BuySale");
                    this.Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
                }
            }
        }

        /// <summary>
        /// Set by SetHoldVol as well as by callers; holdVol has no lower-case property, so only
        /// HoldVol is raised.
        /// </summary>
        public override string HoldVol
        {
            get { return this.holdVol; }
            set
            {
                if (this.holdVol != value)
                {
                    this.holdVol = value;
                    this.OnPropertyChanged("HoldVol");
                }
            }
        }


        public override string CanTradeVol
        {
            get { return this.canTradeVol; }
            set
            {
                if (this.canTradeVol != value)
                {
                    this.canTradeVol = value;
                    this.OnPropertyChanged("CanTradeVol");
                }
            }
        }

        public override string OpenPrice
        {
            get { return this._openPrice; }
            set
            {
                if (this._openPrice != value)
                {
                    this._openPrice = value;
                    this.OnPropertyChanged("openPrice");
                    this.OnPropertyChanged("OpenPrice");
                }
            }
        }

        public override string FloatingPL
        {
            get { return this.Fuying; }
            set
            {
                if (this.Fuying != value)
                {
                    this.Fuying = value;
                    this.OnPropertyChanged("fuying");
                    this.OnPropertyChanged("FloatingPL");
                }
            }
        }

        /// <summary>
        /// The getter and the change check go through currPrice, which returns the CurrPrice field
        /// this setter writes.
        /// </summary>
        public override string LatestPrice
        {
            get { return this.currPrice; }
            set
            {
                if (this.currPrice != value)
                {
                    this.CurrPrice = value;
                    this.OnPropertyChanged("currPrice");
                    this.OnPropertyChanged("LatestPrice");
                }
            }
        }

        public override string OptionValue
        {
            get { return this.optionValue; }
            set
            {
                if (this.optionValue != value)
                {
                    this._optionValue = value;
                    this.OnPropertyChanged("optionValue");
                    this.OnPropertyChanged("OptionValue");
                }
            }
        }

        public override string Royalty
        {
            get { return this._royalty; }
            set
            {
                if (this._royalty != value)
                {
                    this._royalty = value;
                    this.OnPropertyChanged("royalty");
                    this.OnPropertyChanged("Royalty");
                }
            }
        }

        /// <summary>
        /// The check reads the getter of todayTotalProfit, while the write goes to its field, so
        /// the pair stays consistent.
        /// </summary>
        public override string TodayTotalProfit
        {
            get { return this.todayTotalProfit; }
            set
            {
                if (this.todayTotalProfit != value)
                {
                    this._todayTotalProfit = value;
                    this.OnPropertyChanged("todayTotalProfit");
                    this.OnPropertyChanged("TodayTotalProfit");
                }
            }
        }

        /// <summary>
        /// The same getter-check and field-write pattern as TodayTotalProfit, here for _codeType.
        /// </summary>
        public override string CodeType
        {
            get { return this.codeType; }
            set
            {
                if (this.codeType != value)
                {
                    this._codeType = value;
                    this.OnPropertyChanged("codeType");
                    this.OnPropertyChanged("CodeType");
                }
            }
        }

        /// <summary>
        /// Shares Jiaoyisuo_code with jiaoyisuo_code, so either name changes the exchange code.
        /// </summary>
        public override string ExchangeCode
        {
            get { return this.Jiaoyisuo_code; }
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    this.OnPropertyChanged("jiaoyisuo_code");
                    this.OnPropertyChanged("ExchangeCode");
                }
            }
        }

        public override string AccountNo
        {
            get { return this.accountNo; }
            set
            {
                if (this.accountNo != value)
                {
                    this._accountNo = value;
                    this.OnPropertyChanged("accountNo");
                    this.OnPropertyChanged("AccountNo");
                }
            }
        }

        public override string OptionProfit
        {
            get { return optionProfit; }
            set
            {
                if (this.optionProfit != value)
                {
                    this._optionProfit = value;
                    this.OnPropertyChanged("optionProfit");
                    this.OnPropertyChanged("OptionProfit");
                }
            }
        }

        /// <summary>
        /// Writes HoldMargin through the field, and raises holdMargin and UsedMargin.
        /// </summary>
        public override string UsedMargin
        {
            get { return this.holdMargin; }
            set
            {
                if (this.holdMargin != value)
                {
                    this.HoldMargin = value;
                    this.OnPropertyChanged("holdMargin");
                    this.OnPropertyChanged("UsedMargin");
                }
            }
        }

        /// <summary>
        /// 币种
        /// </summary>
        public override string CurrencyNo
        {
            // Both currency names read _currencyNo, so a change through either one shows under
            // both.
            get { return this.currencyNo; }
            set
            {
                if (this.currencyNo != value)
                {
                    this._currencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                    this.OnPropertyChanged("CurrencyNo");
                }
            }
        }
        #endregion

        /// <summary>
        /// Picks the side with the larger integer count: for example, buy "3" and sale "1" give
        /// HoldVol "3" and the buy average price, while equal counts such as 2 and 2 take the sell
        /// side.
        /// </summary>
        private void SetHoldVol()
        {
            try
            {
                if (ZDExtensionMethods.Int(this.totalHoldBuyNumber) > ZDExtensionMethods.Int(this.totalHoldSaleNumber))
                {
                    HoldVol = this.totalHoldBuyNumber;
                    // HoldVol goes through its override setter, so it raises HoldVol only when the
                    // chosen count differs from the current one.
                    HoldPrice = this.totalHoldBuyAdvPrice;
                }
                else
                {
                    HoldVol = this.totalHoldSaleNumber;
                    HoldPrice = this.totalHoldSaleAdvPrice;
                }
            }
            catch (Exception ex)
            {
                // An exception from the count conversion or a setter is logged, and HoldVol and
                // HoldPrice keep whatever was set before it.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
