/*
 * Holds one row of holding data as bindable properties, along with the brushes for its header and
 * data area. That data is quantities, prices, profit figures, order counts and separated price
 * strings. Each notifying setter compares the new value with its backing field and, only when they
 * differ, stores it and calls OnPropertyChanged with the property's name. OnPropertyChanged copies
 * the event delegate before invoking it. deliveryDate, status, four public numeric fields and the
 * two order-record lists raise no event. ClearValue empties two profit properties through their
 * setters, so bound views are told, and it logs rather than rethrows any exception thrown while
 * doing so.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using BaseLib.bean;
namespace BaseLib
{
    public partial class ChiCangInfoEx : INotifyPropertyChanged
    {
        /// <summary>
        /// Subscribers run synchronously inside whichever setter raised the change, including the
        /// setters called from ClearValue.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the event to a local means a handler removed on another thread between the
            // null check and the call cannot leave the invocation running on null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // The name must equal the public property name exactly, casing included, because
                // bindings match on it.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Whether the field or the property carries the capital letter varies from member to
        /// member in this class. Check which one is public before editing; notifications always use
        /// the public name, here "BuySale".
        /// </summary>
        private string buySale;
        /// <summary>
        /// deliveryDate and status are auto-properties with no notification, so reassigning only
        /// them does not refresh a bound view.
        /// </summary>
        public string deliveryDate { get; set; }
        public int status { get; set; }
        public string BuySale
        {
            get
            {
                return buySale;
            }
            set
            {
                // Strings compare by text. null and "" are different values, so switching between
                // them raises an event, while assigning identical text does not.
                if (buySale != value)
                {
                    buySale = value;
                    OnPropertyChanged("BuySale");
                }
            }
        }

        private string volume;
        public string Volume
        {
            get
            {
                return volume;
            }
            set
            {
                if (volume != value)
                {
                    volume = value;
                    OnPropertyChanged("Volume");
                }
            }
        }

        private string entryPrice;
        public string EntryPrice
        {
            get
            {
                return entryPrice;
            }
            set
            {
                if (entryPrice != value)
                {
                    entryPrice = value;
                    OnPropertyChanged("EntryPrice");
                }
            }
        }
        private string Jiaoyisuo_code;
        public string jiaoyisuo_code
        {
            get
            {
                return Jiaoyisuo_code;
            }
            set
            {
                if (Jiaoyisuo_code != value)
                {
                    Jiaoyisuo_code = value;
                    OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }

        private string Name;
        public string name
        {
            get
            {
                return Name;
            }
            set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("name");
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
                    OnPropertyChanged("currencyNo");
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
                    OnPropertyChanged("currencyName");
                }
            }
        }
        private Brush headerbackcolor;
        public Brush headerBackColor
        {
            get
            {
                return headerbackcolor;
            }
            set
            {
                // Brush has no value equality, so this is a reference check. A fresh brush of the
                // same colour raises an event; assigning the same instance again does not.
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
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
                    OnPropertyChanged("headerFontColor");
                }
            }

        }

        private Brush databackcolor;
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
                    OnPropertyChanged("dataFontColor");
                }
            }

        }
        //持仓查询返回字段
        private string AccountNo;
        /// <summary>
        /// The account and quantity fields that follow are kept as text exactly as received; no
        /// setter parses or validates them.
        /// </summary>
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
                    OnPropertyChanged("accountNo");
                }
            }
        }
        private string Code;
        public string code
        {
            get
            {
                return Code;
            }
            set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged("code");
                }
            }
        }
        /// <summary>
        /// A non-numeric quantity string is accepted and shown unchanged, because the setter only
        /// compares and stores it.
        /// </summary>
        private string TotalHoldBuyNumber;
        public string totalHoldBuyNumber
        {
            get
            {
                return TotalHoldBuyNumber;
            }
            set
            {
                if (TotalHoldBuyNumber != value)
                {
                    TotalHoldBuyNumber = value;
                    OnPropertyChanged("totalHoldBuyNumber");
                }
            }
        }
        private string TotalHoldSaleNumber;
        public string totalHoldSaleNumber
        {
            get
            {
                return TotalHoldSaleNumber;
            }
            set
            {
                if (TotalHoldSaleNumber != value)
                {
                    TotalHoldSaleNumber = value;
                    OnPropertyChanged("totalHoldSaleNumber");
                }
            }
        }
        private string TotalHoldBuyAdvPrice;
        public string totalHoldBuyAdvPrice
        {
            get
            {
                return TotalHoldBuyAdvPrice;
            }
            set
            {
                if (TotalHoldBuyAdvPrice != value)
                {
                    TotalHoldBuyAdvPrice = value;
                    OnPropertyChanged("totalHoldBuyAdvPrice");
                }
            }
        }
        /// <summary>
        /// These four are plain public fields that start at 0 and raise no PropertyChanged. Nothing
        /// in this class ties them to the matching string properties, so a decimal here and its
        /// text counterpart can disagree unless the caller updates both.
        /// </summary>
        public decimal totalHoldBuyAdvPriceAct = 0;
        public decimal totalHoldSaleAdvPriceAct = 0;
        public decimal openPriceAct = 0;
        public int dotLen = 0;
        private string TotalHoldSaleAdvPrice;
        public string totalHoldSaleAdvPrice
        {
            get
            {
                return TotalHoldSaleAdvPrice;
            }
            set
            {
                if (TotalHoldSaleAdvPrice != value)
                {
                    TotalHoldSaleAdvPrice = value;
                    OnPropertyChanged("totalHoldSaleAdvPrice");
                }
            }
        }
        private string TodayHoldBuyNumber;
        public string todayHoldBuyNumber
        {
            get
            {
                return TodayHoldBuyNumber;
            }
            set
            {
                if (TodayHoldBuyNumber != value)
                {
                    TodayHoldBuyNumber = value;
                    OnPropertyChanged("todayHoldBuyNumber");
                }
            }
        }
        private string TodayHoldSaleNumber;
        public string todayHoldSaleNumber
        {
            get
            {
                return TodayHoldSaleNumber;
            }
            set
            {
                if (TodayHoldSaleNumber != value)
                {
                    TodayHoldSaleNumber = value;
                    OnPropertyChanged("todayHoldSaleNumber");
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
        private string TradeAddress;
        public string tradeAddress
        {
            get
            {
                return TradeAddress;
            }
            set
            {
                if (TradeAddress != value)
                {
                    TradeAddress = value;
                    OnPropertyChanged("tradeAddress");
                }
            }
        }
        private string TradeAccountNo;
        public string tradeAccountNo
        {
            get
            {
                return TradeAccountNo;
            }
            set
            {
                if (TradeAccountNo != value)
                {
                    TradeAccountNo = value;
                    OnPropertyChanged("tradeAccountNo");
                }
            }
        }
        /// <summary>
        /// ClearValue resets this to "" together with todayTotalProfit.
        /// </summary>
        private string Fuying;
        public string fuying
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
        private string Commission;
        public string commission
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
        private string NetProfit;
        public string netProfit
        {
            get
            {
                return NetProfit;
            }
            set
            {
                if (NetProfit != value)
                {
                    NetProfit = value;
                    OnPropertyChanged("netProfit");
                }
            }
        }
        /// <summary>
        /// The flag is free text; the setter does not restrict it to any set of values.
        /// </summary>
        private string ZhisunZhiyingFlag;
        public string zhisunZhiyingFlag
        {
            get
            {
                return ZhisunZhiyingFlag;
            }
            set
            {
                if (ZhisunZhiyingFlag != value)
                {
                    ZhisunZhiyingFlag = value;
                    OnPropertyChanged("zhisunZhiyingFlag");
                }
            }
        }
        private string HoldType;
        public string holdType
        {
            get
            {
                return HoldType;
            }
            set
            {
                if (HoldType != value)
                {
                    HoldType = value;
                    OnPropertyChanged("holdType");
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
                    OnPropertyChanged("openPrice");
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
                    OnPropertyChanged("todayTotalProfit");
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
                    OnPropertyChanged("royalty");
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
                    OnPropertyChanged("optionValue");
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
                    OnPropertyChanged("optionProfit");
                }
            }
        }
        /// <summary>
        /// Prices are held as strings, so any arithmetic on currPrice needs the caller to parse it
        /// first.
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
                    OnPropertyChanged("holdMargin");
                }
            }
        }
        /// <summary>
        /// 清除浮盈 当日盈亏字段的值
        /// </summary>
        public void ClearValue()
        {
            // Each assignment goes through the property setter, so subscribers run inside this
            // try. If a handler fired for fuying throws, todayTotalProfit is left unchanged.
            try
            {
                // Trace: if fuying is "12.5", it becomes "" and one event fires. If it is already
                // "", nothing fires. If it is null, an event still fires, because null != "".
                this.fuying = "";
                this.todayTotalProfit = "";
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets no sign that the
                // clear stopped part-way.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 未平仓挂盈损单数
        /// </summary>
        private string PLOrderCnt;
        /// <summary>
        /// The count is stored as text with no parsing, so any string, including "" or null, is
        /// accepted.
        /// </summary>
        public string plOrderCnt
        {
            get
            {
                return PLOrderCnt;
            }
            set
            {
                if (PLOrderCnt != value)
                {
                    PLOrderCnt = value;
                    OnPropertyChanged("plOrderCnt");
                }
            }
        }

        /// <summary>
        /// 未平仓挂止损单数
        /// </summary>
        private string lOrderCnt;
        /// <summary>
        /// The field lOrderCnt and the property LOrderCnt differ only in their first letter; the
        /// event carries the capitalised property name.
        /// </summary>
        public string LOrderCnt
        {
            get
            {
                return lOrderCnt;
            }
            set
            {
                if (lOrderCnt != value)
                {
                    lOrderCnt = value;
                    OnPropertyChanged("LOrderCnt");
                }
            }
        }

        /// <summary>
        /// 未平仓挂盈利单数
        /// </summary>
        private string pOrderCnt;
        public string POrderCnt
        {
            get
            {
                return pOrderCnt;
            }
            set
            {
                if (pOrderCnt != value)
                {
                    pOrderCnt = value;
                    OnPropertyChanged("POrderCnt");
                }
            }
        }

        /// <summary>
        /// 未平仓挂条件单数
        /// </summary>
        private string tlOrderCnt;
        /// <summary>
        /// Like the other counts, this one changes only when a caller assigns it. Nothing here
        /// derives it from the order-record lists.
        /// </summary>
        public string TLOrderCnt
        {
            get
            {
                return tlOrderCnt;
            }
            set
            {
                if (tlOrderCnt != value)
                {
                    tlOrderCnt = value;
                    OnPropertyChanged("TLOrderCnt");
                }
            }
        }
        /// <summary>
        /// 未平仓挂止损价 '|'分隔
        /// </summary>
        private string nearLOrderString;
        /// <summary>
        /// The setter treats the whole joined string as one value. It neither splits nor checks the
        /// separated parts, so changing a single price means assigning a new complete string.
        /// </summary>
        public string NearLOrderString
        {
            get
            {
                return nearLOrderString;
            }
            set
            {
                if (nearLOrderString != value)
                {
                    nearLOrderString = value;
                    OnPropertyChanged("NearLOrderString");
                }
            }
        }

        /// <summary>
        /// 未平仓挂盈利价 '|'分隔
        /// </summary>
        private string nearPOrderString;
        /// <summary>
        /// The order-record lists that follow are created empty at construction and have plain
        /// auto-property setters. Adding to them or replacing them raises no PropertyChanged, so
        /// bound views are not told.
        /// </summary>
        public string NearPOrderString
        {
            get
            {
                return nearPOrderString;
            }
            set
            {
                if (nearPOrderString != value)
                {
                    nearPOrderString = value;
                    OnPropertyChanged("NearPOrderString");
                }
            }
        }
        /// <summary>
        /// 止损的挂单数据放这个
        /// </summary>
        public List<YingSunSetInfo> LOrderDataList { get; set; } = new List<YingSunSetInfo>();

        /// <summary>
        /// 盈利挂单的数据放到这个
        /// </summary>
        public List<YingSunSetInfo> POrderDataList { get; set; } = new List<YingSunSetInfo>();

    }
}
