/*
 * Holds one order's fields for display in WPF data bindings, mostly as strings. Every setter
 * compares the new value with the stored one and, only when they differ, stores it and raises
 * PropertyChanged with the public property's exact name. A few setters also keep derived values in
 * step: buySale recomputes Direction, time also announces dateTime, and ValidDateValue fills
 * ValidDateText for NASD. The read-only members AddReduceText, dateTime and IsShortSellOrder are
 * computed on each read from other fields and from the inherited TradeDataType. The Brush
 * properties carry per-row header, data and cell colours for the same views.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.Bean
{
    public partial class GuaDanInfo : TradeDataInfoBase, INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only through OnPropertyChanged; bindings match on the string name, so each name
        /// passed must spell the public property exactly, including its lower-case first letter
        /// (e.g. "jiaoyisuo_code", not "Jiaoyisuo_code").
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first so that a subscriber removing itself between
            // the null test and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }



#endregion
        /// <summary>
        /// Every backing field below follows this pattern: the private field is spelled with a
        /// capital and the public property in lower case. The setter's != on strings compares by
        /// value, so assigning an equal string (or null over null) raises no event.
        /// </summary>
        private string Jiaoyisuo_code;
        public string jiaoyisuo_code
        {
            get { return Jiaoyisuo_code; }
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
            get { return Name; }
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





        /// <summary>
        /// Brushes are compared by reference here, so assigning a new Brush object of the same
        /// colour still counts as a change and raises the event, while reassigning the same
        /// instance does not.
        /// </summary>
        private Brush headerbackcolor;
        public Brush headerBackColor
        {
            get { return headerbackcolor; }
            set
            {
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
            get { return headerfontcolor; }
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
            get { return databackcolor; }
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
            get { return datafontcolor; }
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
        /// cellFontColor and the numbered cellFontColor2 to cellFontColor4 are independent slots
        /// with the same change-and-notify behaviour; nothing in this class chooses between them.
        /// </summary>
        private Brush cellfontcolor;
        public Brush cellFontColor
        {
            get { return cellfontcolor; }
            set
            {
                if (cellfontcolor != value)
                {
                    cellfontcolor = value;
                    OnPropertyChanged("cellFontColor");
                }
            }
        }

        private Brush cellfontcolor2;
        public Brush cellFontColor2
        {
            get { return cellfontcolor2; }
            set
            {
                if (cellfontcolor2 != value)
                {
                    cellfontcolor2 = value;
                    OnPropertyChanged("cellFontColor2");
                }
            } 
        }

        private Brush cellfontcolor3;
        public Brush cellFontColor3
        {
            get { return cellfontcolor3; }
            set
            {
                if (cellfontcolor3 != value)
                {
                    cellfontcolor3 = value;
                    OnPropertyChanged("cellFontColor3");
                }
            }
        }

        private Brush cellfontcolor4;
        public Brush cellFontColor4
        {
            get { return cellfontcolor4; }
            set
            {
                if (cellfontcolor4 != value)
                {
                    cellfontcolor4 = value;
                    OnPropertyChanged("cellFontColor4");
                }
            }
        }


        /// <summary>
        /// From here the order data resumes; these string properties carry whatever text the caller
        /// assigns, with no parsing or validation.
        /// </summary>
        private string OrderNo;
        public string orderNo
        {
            get { return OrderNo; }
            set
            {
                if (OrderNo != value)
                {
                    OrderNo = value;
                    OnPropertyChanged("orderNo");
                }
            }
        }

        private string AccountNo;
        public string accountNo
        {
            get { return AccountNo; }
            set
            {
                if (AccountNo != value)
                {
                    AccountNo = value;
                    OnPropertyChanged("accountNo");
                }
            }
        }

        private string Status;
        public string status
        {
            get { return Status; }
            set
            {
                if (Status != value)
                {
                    Status = value;
                    OnPropertyChanged("status");
                }
            }
        }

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

        private string BuySale;
        public string buySale
        {
            get { return BuySale; }
            set
            {
                if (BuySale != value)
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                    // Runs after the field is stored, so the buySale getter already returns the
                    // new text; GlobalFunctions.getBuySaleByName maps it, and the result goes
                    // through Int() and is cast to BuySellDirection. Direction raises no
                    // PropertyChanged of its own.
                    Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; it follows buySale only when buySale's setter
        /// runs, and assigning Direction directly leaves buySale unchanged.
        /// </summary>
        public BuySellDirection Direction { get; set; }

        private string AddReduce;
        public string addReduce
        {
            get { return AddReduce; }
            set
            {
                if (AddReduce != value)
                {
                    AddReduce = value;
                    OnPropertyChanged("addReduce");
                }
            }
        }
        /// <summary>
        /// Computed on every read and never announced, so a binding to AddReduceText does not
        /// refresh when addReduce changes.
        /// </summary>
        public string AddReduceText
        {
            get
            {
                // BaseLib.TradeType is written out in full because inside this class the simple
                // name TradeType resolves to the string field declared below, not to the type.
                // Stock is used as a collection that TradeDataType may belong to; for any stock
                // type or for Futures the text is blank, otherwise it is the raw addReduce.
                if (BaseLib.TradeType.Stock.Contains(TradeDataType) || TradeDataType == BaseLib.TradeType.Futures)
                {
                    return "";
                }
                return addReduce;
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

        private string TradeNumber;
        public string tradeNumber
        {
            get { return TradeNumber; }
            set
            {
                if (TradeNumber != value)
                {
                    TradeNumber = value;
                    OnPropertyChanged("tradeNumber");
                }
            }
        }

        private string OkNumber;
        public string okNumber
        {
            get { return OkNumber; }
            set
            {
                if (OkNumber != value)
                {
                    OkNumber = value;
                    OnPropertyChanged("okNumber");
                }
            }
        }

        private string Code2;
        public string code2
        {
            get { return Code2; }
            set
            {
                if (Code2 != value)
                {
                    Code2 = value;
                    OnPropertyChanged("code2");
                }
            }
        }

        /// <summary>
        /// MaxShow and MinQty use a capital first letter and announce those exact names, unlike
        /// most properties here.
        /// </summary>
        private string maxShow;
        public string MaxShow
        {
            get { return maxShow; }
            set
            {
                if (maxShow != value)
                {
                    maxShow = value;
                    OnPropertyChanged("MaxShow");
                }
            }
        }

        private string minQty;
        public string MinQty
        {
            get { return minQty; }
            set
            {
                if (minQty != value)
                {
                    minQty = value;
                    OnPropertyChanged("MinQty");
                }
            }
        }

        private string OkAdvPrice;
        public string okAdvPrice
        {
            get { return OkAdvPrice; }
            set
            {
                if (OkAdvPrice != value)
                {
                    OkAdvPrice = value;
                    OnPropertyChanged("okAdvPrice");
                }
            }
        }

        private string Time;
        public string time //时间
        {
            get { return Time; }
            set
            {
                if (Time != value)
                {
                    Time = value;
                    OnPropertyChanged("time");
                    // dateTime is derived from time, so it is announced here too; the date setter
                    // announces only "date".
                    OnPropertyChanged("dateTime");
                }
            }
        }

        public string dateTime  //下单列表中的时间显示为日期 + 时间 ， 成交列表中的时间显示为时间
        {
            get
            {
                // A null part concatenates as empty, so with date null and time "10:30:00" the
                // result is " 10:30:00" with a leading space.
                return date + " " + time;
            }
        }

        private string Toubao;
        public string toubao //投保
        {
            get { return Toubao; }
            set
            {
                if (Toubao != value)
                {
                    Toubao = value;
                    OnPropertyChanged("toubao");
                }
            }
        }

        private string OrderType;
        public string orderType
        {
            get { return OrderType; }
            set
            {
                if (OrderType != value)
                {
                    OrderType = value;
                    OnPropertyChanged("orderType");
                }
            }
        }

        private string PriceType;
        public string priceType //价格类型
        {
            get { return PriceType; }
            set
            {
                if (PriceType != value)
                {
                    PriceType = value;
                    OnPropertyChanged("priceType");
                }
            }
        }

        private string ReduceType;
        public string reduceType
        {
            get { return ReduceType; }
            set
            {
                if (ReduceType != value)
                {
                    ReduceType = value;
                    OnPropertyChanged("reduceType");
                }
            }
        }

        /// <summary>
        /// This string field named TradeType hides the type BaseLib.TradeType within the class
        /// body, which is why AddReduceText names the type with its full namespace.
        /// </summary>
        private string TradeType;
        public string tradeType //交易类型
        {
            get { return TradeType; }
            set
            {
                if (TradeType != value)
                {
                    TradeType = value;
                    OnPropertyChanged("tradeType");
                }
            }
        }

        private string TriggerMethod;
        public string triggerMethod //触发方式
        {
            get { return TriggerMethod; }
            set
            {
                if (TriggerMethod != value)
                {
                    TriggerMethod = value;
                    OnPropertyChanged("triggerMethod");
                }
            }
        }

        private string TriggerCondition;
        public string triggerCondition //触发条件
        {
            get { return TriggerCondition; }
            set
            {
                if (TriggerCondition != value)
                {
                    TriggerCondition = value;
                    OnPropertyChanged("triggerCondition");
                }
            }
        }

        private string TriggerPrice;
        public string triggerPrice // 触发价格
        {
            get { return TriggerPrice; }
            set
            {
                if (TriggerPrice != value)
                {
                    TriggerPrice = value;
                    OnPropertyChanged("triggerPrice");
                }
            }
        }

        /// <summary>
        /// validDate and ValidDateValue are separate values; only ValidDateValue drives
        /// ValidDateText.
        /// </summary>
        private string ValidDate;
        public string validDate
        {
            get { return ValidDate; }
            set
            {
                if (ValidDate != value)
                {
                    ValidDate = value;
                    OnPropertyChanged("validDate");
                }
            }
        }

        private string validDateValue;
        public string ValidDateValue
        {
            get { return validDateValue; }
            set
            {
                if (validDateValue != value)
                {
                    validDateValue = value;
                    OnPropertyChanged("ValidDateValue");
                    // The exchange code is read at the moment ValidDateValue is assigned, so
                    // jiaoyisuo_code must be set first; if it is set afterwards, ValidDateText is
                    // not produced until ValidDateValue changes again.
                    if (this.jiaoyisuo_code == "NASD")
                    {
                        // Only the exact string "1" selects the not-allow text; anything else,
                        // including null or "0", selects the allow text, looked up by resource key
                        // through ResourceValue().
                        if (validDateValue == "1")
                        {
                            ValidDateText = "panel_tradingSection_chk_tradingSection_not_allow".ResourceValue();
                        }
                        else
                        {
                            ValidDateText = "panel_tradingSection_chk_tradingSection_allow".ResourceValue();
                        }
                        // ValidDateText has a private setter with no notification of its own, so
                        // it is announced here explicitly; for exchanges other than NASD it keeps
                        // whatever it held before and no event is raised for it.
                        OnPropertyChanged("ValidDateText");
                    }
                }
            }
        }
        /// <summary>
        /// Written only by the ValidDateValue setter above.
        /// </summary>
        public string ValidDateText
        {
            get;
            private set;
        }
        private string SubmitTime;
        public string submitTime
        {
            get { return SubmitTime; }
            set
            {
                if (SubmitTime != value)
                {
                    SubmitTime = value;
                    OnPropertyChanged("submitTime");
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

        private string XiadanUser;
        public string xiadanUser
        {
            get { return XiadanUser; }
            set
            {
                if (XiadanUser != value)
                {
                    XiadanUser = value;
                    OnPropertyChanged("xiadanUser");
                }
            }
        }

        private string ChedanUser;
        public string chedanUser
        {
            get { return ChedanUser; }
            set
            {
                if (ChedanUser != value)
                {
                    ChedanUser = value;
                    OnPropertyChanged("chedanUser");
                }
            }
        }

        private string ChedanTime;
        public string chedanTime
        {
            get { return ChedanTime; }
            set
            {
                if (ChedanTime != value)
                {
                    ChedanTime = value;
                    OnPropertyChanged("chedanTime");
                }
            }
        }

        private string ResponseInfo;
        public string responseInfo
        {
            get { return ResponseInfo; }
            set
            {
                if (ResponseInfo != value)
                {
                    ResponseInfo = value;
                    OnPropertyChanged("responseInfo");
                }
            }
        }

        private string TradeAddress;
        public string tradeAddress
        {
            get { return TradeAddress; }
            set
            {
                if (TradeAddress != value)
                {
                    TradeAddress = value;
                    OnPropertyChanged("tradeAddress");
                }
            }
        }

        private string LocalNo;
        public string localNo
        {
            get { return LocalNo; }
            set
            {
                if (LocalNo != value)
                {
                    LocalNo = value;
                    OnPropertyChanged("localNo");
                }
            }
        }

        private string SystemNo;
        public string systemNo
        {
            get { return SystemNo; }
            set
            {
                if (SystemNo != value)
                {
                    SystemNo = value;
                    OnPropertyChanged("systemNo");
                }
            }
        }

        private string TradeAccountNo;
        public string tradeAccountNo
        {
            get { return TradeAccountNo; }
            set
            {
                if (TradeAccountNo != value)
                {
                    TradeAccountNo = value;
                    OnPropertyChanged("tradeAccountNo");
                }
            }
        }

        private string MenberNo;
        public string menberNo
        {
            get { return MenberNo; }
            set
            {
                if (MenberNo != value)
                {
                    MenberNo = value;
                    OnPropertyChanged("menberNo");
                }
            }
        }

        private string XiweiNo;
        public string xiweiNo
        {
            get { return XiweiNo; }
            set
            {
                if (XiweiNo != value)
                {
                    XiweiNo = value;
                    OnPropertyChanged("xiweiNo");
                }
            }
        }

        private string StopAddPrice;
        public string stopAddPrice
        {
            get { return StopAddPrice; }
            set
            {
                if (StopAddPrice != value)
                {
                    StopAddPrice = value;
                    OnPropertyChanged("stopAddPrice");
                }
            }
        }

        private string StopReducePrice;
        public string stopReducePrice
        {
            get { return StopReducePrice; }
            set
            {
                if (StopReducePrice != value)
                {
                    StopReducePrice = value;
                    OnPropertyChanged("stopReducePrice");
                }
            }
        }

        private string Shouxufei;
        public string shouxufei
        {
            get { return Shouxufei; }
            set
            {
                if (Shouxufei != value)
                {
                    Shouxufei = value;
                    OnPropertyChanged("shouxufei");
                }
            }
        }

        private string Numbers;
        public string numbers
        {
            get { return Numbers; }
            set
            {
                if (Numbers != value)
                {
                    Numbers = value;
                    OnPropertyChanged("numbers");
                }
            }
        }

        //ipAddress
        private string IpAddress;
        public string ipAddress
        {
            get { return IpAddress; }
            set
            {
                if (IpAddress != value)
                {
                    IpAddress = value;
                    OnPropertyChanged("ipAddress");
                }
            }
        }

        //branchCd
        private string BranchCd;
        public string branchCd
        {
            get { return BranchCd; }
            set
            {
                if (BranchCd != value)
                {
                    BranchCd = value;
                    OnPropertyChanged("branchCd");
                }
            }
        }

        //userId
        private string UserId;
        public string userId
        {
            get { return UserId; }
            set
            {
                if (UserId != value)
                {
                    UserId = value;
                    OnPropertyChanged("userId");
                }
            }
        }

        //originalPrice                   //原始价格
        private string OriginalPrice;
        public string originalPrice
        {
            get { return OriginalPrice; }
            set
            {
                if (OriginalPrice != value)
                {
                    OriginalPrice = value;
                    OnPropertyChanged("originalPrice");
                }
            }
        }

        //conditionPrice                  //条件价格
        private string ConditionPrice;
        public string conditionPrice
        {
            get { return ConditionPrice; }
            set
            {
                if (ConditionPrice != value)
                {
                    ConditionPrice = value;
                    OnPropertyChanged("conditionPrice");
                }
            }
        }

        //fillType                        //成交类型
        private string FillType;
        public string fillType
        {
            get { return FillType; }
            set
            {
                if (FillType != value)
                {
                    FillType = value;
                    OnPropertyChanged("fillType");
                }
            }
        }

        //conditionType                   //条件价格类型
        private string ConditionType;
        public string conditionType
        {
            get { return ConditionType; }
            set
            {
                if (ConditionType != value)
                {
                    ConditionType = value;
                    OnPropertyChanged("conditionType");
                }
            }
        }

        //errorCd                         //错误码
        private string ErrorCd;
        public string errorCd
        {
            get { return ErrorCd; }
            set
            {
                if (ErrorCd != value)
                {
                    ErrorCd = value;
                    OnPropertyChanged("errorCd");
                }
            }
        }

        //restNumber                      //剩余数量
        private string RestNumber;
        public string restNumber
        {
            get { return RestNumber; }
            set
            {
                if (RestNumber != value)
                {
                    RestNumber = value;
                    OnPropertyChanged("restNumber");
                }
            }
        }

        //yingsunNo                       //止损单ID
        private string YingsunNo;
        public string yingsunNo
        {
            get { return YingsunNo; }
            set
            {
                if (YingsunNo != value)
                {
                    YingsunNo = value;
                    OnPropertyChanged("yingsunNo");
                }
            }
        }
        /// <summary>
        /// 策略编号
        /// </summary>
        private string StrategyId;
        public string strategyId
        {
            get { return StrategyId; }
            set
            {
                if (StrategyId != value)
                {
                    StrategyId = value;
                    OnPropertyChanged("strategyId");
                }
            }
        }
        /// <summary>
        /// 是否是卖空单，如果是美股，卖空单需要冻结质押
        /// </summary>
        public bool IsShortSellOrder
        {
            get
            {
                // True only for the exact strings "1" and "2"; null, empty or any other text gives
                // false. Like the other computed members it raises no change event when addReduce
                // changes.
                return this.addReduce == "1" || this.addReduce == "2";
            }
        }

        /// <summary>
        /// Separate from the tradeType string: this one is PascalCase and announces
        /// "OrderTradeType".
        /// </summary>
        private string orderTradeType;

        public string OrderTradeType
        {
            get { return orderTradeType; }
            set
            {
                if (orderTradeType != value)
                {
                    orderTradeType = value;
                    OnPropertyChanged("OrderTradeType");
                }
            }
        }

        /// <summary>
        /// A decimal that starts at 0 and is compared by value, so assigning 0m to a new instance
        /// raises nothing.
        /// </summary>
        private decimal sellFreezenMoney;

        public decimal SellFreezenMoney
        {
            get { return sellFreezenMoney; }
            set
            {
                if (sellFreezenMoney != value)
                {
                    sellFreezenMoney = value;
                    OnPropertyChanged("SellFreezenMoney");
                }
            }
        }
    }
}
