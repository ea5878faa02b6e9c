/*
 * Holds one row of the fill query grid as a bindable object. Each property keeps its value in a
 * private field and raises PropertyChanged with its own name, but only when the new value differs
 * from the stored one, so a bound view can refresh just that cell. Trade values such as prices,
 * quantities, fees and identifiers are kept as unparsed strings. The brush properties carry
 * display colours for the header, the data rows and single cells. The date and time setters also
 * announce the derived dateTime. Setting FillBrokerList copies the same text into
 * FillBrokerNameList and announces both.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 成交查询（大表）
    /// </summary>
    public partial class ChengJiaoDetailInfo : TradeDataInfoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// 属性值改变激发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name. Every setter in this part passes its public
        /// property name as a string literal, so the literal must match the property exactly,
        /// including case. Otherwise a bound view listening for that name is never told to refresh.
        /// Renaming a property therefore also means editing its literal.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first. A handler removed on another thread between
            // the null check and the call then cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // The sender is this row, so one handler attached to many rows in a list can tell
                // which row changed.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Backing fields in this class mostly use the capitalised spelling and the public
        /// properties the lower-camel one. Always assign through the property: writing the field
        /// directly stores the value but raises no notification, leaving a bound grid stale.
        /// </summary>
        private string DeliveryDate;
        public string deliveryDate
        {
            get { return DeliveryDate; }
            set
            {
                // The inequality guard skips the event when the same text is assigned again, so
                // repeated refreshes with unchanged data cause no redundant UI updates. Strings
                // compare by value here, and null to null counts as unchanged. A change from null
                // to an empty string does raise the event.
                if (DeliveryDate != value)
                {
                    DeliveryDate = value;
                    // The event fires only after the field is updated, so a handler that reads
                    // deliveryDate back sees the new value rather than the old one.
                    OnPropertyChanged("deliveryDate");
                }
            }
        }
        /// <summary>
        /// Kept apart from deliveryDate so the raw value and the text shown in the grid can differ.
        /// Neither setter touches the other, so whoever sets the raw value must also set the
        /// display text.
        /// </summary>
        private string DeliveryDateDisplay;
        public string deliveryDateDisplay
        {
            get { return DeliveryDateDisplay; }
            set
            {
                if (DeliveryDateDisplay != value)
                {
                    DeliveryDateDisplay = value;
                    OnPropertyChanged("deliveryDateDisplay");
                }
            }
        }

        /// <summary>
        /// Starts as null, like the other string fields here; nothing in this part assigns
        /// defaults, so a freshly created row shows empty cells until populated.
        /// </summary>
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
        /// <summary>
        /// Currency code and currency name are stored independently. Setting one does not look up
        /// or refresh the other, so both must be assigned for a consistent row.
        /// </summary>
        private string CurrencyNo;
        /// <summary>
        /// 币种代码
        /// </summary>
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
        /// <summary>
        /// 币种名称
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

        // Color 结构包含在 System.Drawing 中。
        // Brush 类也包含在 System.Drawing 中。
        private System.Drawing.Brush headerbackcolor;
        /// <summary>
        /// 表头背景颜色
        /// (1:淡绿色 2:草绿色 3:粉红色 4:浅灰色 5:浅紫色 6:天蓝色 7:浅蓝色 8:淡黄色 9:白色)
        /// </summary>
        public System.Drawing.Brush headerBackColor
        {
            get { return headerbackcolor; }
            set 
            {
                // System.Drawing.Brush defines no equality operators, so this guard compares
                // references. A different brush instance of the same colour still counts as a
                // change and raises the event, while reassigning the very same instance does not.
                if (headerbackcolor != value) 
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }
        /// <summary>
        /// Header and data colours use separate fields, so the header row and the body rows can be
        /// coloured independently; changing one pair leaves the other as it was.
        /// </summary>
        private System.Drawing.Brush headerfontcolor;
        /// <summary>
        /// 表头字体颜色
        /// (1:白色 2:灰色 3:黑色)
        /// </summary>
        public System.Drawing.Brush headerFontColor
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
        private System.Drawing.Brush databackcolor;
        /// <summary>
        /// 表数据背景颜色
        /// (1:淡绿色 2:草绿色 3:粉红色 4:浅灰色 5:浅紫色 6:天蓝色 7:浅蓝色 8:淡黄色 9:白色)
        /// </summary>
        public System.Drawing.Brush dataBackColor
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
        private System.Drawing.Brush datafontcolor;
        /// <summary>
        /// 表数据字体颜色
        /// (1:白色 2:灰色 3:黑色)
        /// </summary>
        public System.Drawing.Brush dataFontColor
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
        /// cellFontColor and cellFontColor2 are two independent brushes. Setting one never updates
        /// the other, and each announces only its own name.
        /// </summary>
        private System.Drawing.Brush cellfontcolor;
        /// <summary>
        /// 表数据字体背景颜色
        /// (1:红色 2:绿色 3:蓝色 4:黑色)
        /// </summary>
        public System.Drawing.Brush cellFontColor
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
        private System.Drawing.Brush cellfontcolor2;
        /// <summary>
        /// 表数据字体颜色
        /// (1:红色 2:绿色 3:黑色)
        /// </summary>
        public System.Drawing.Brush cellFontColor2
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

        /// <summary>
        /// orderNo, localNo, systemNo, liuNo and filledNo are separate identifier fields with no
        /// cross-checking between them. A row can carry any combination of them, and none is
        /// derived from another here.
        /// </summary>
        private string OrderNo;
        /// <summary>
        /// 本地下单流水
        /// </summary>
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

        /// <summary>
        /// accountNo and accountName are not linked; assigning a number does not resolve or clear
        /// the name.
        /// </summary>
        private string AccountNo;
        /// <summary>
        /// 交易账户号
        /// </summary>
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

        private string FilledNo;
        /// <summary>
        /// 成交编号
        /// </summary>
        public string filledNo
        {
            get { return FilledNo; }

            set 
            {
                if (FilledNo != value) 
                {
                    FilledNo = value;
                    OnPropertyChanged("filledNo");
                }
            }
        }

        private string AccountName;
        /// <summary>
        /// 交易账户名称
        /// </summary>
        public string accountName
        {
            get { return AccountName; }
            set 
            {
                if (AccountName != value) 
                {
                    AccountName = value;
                    OnPropertyChanged("accountName");
                }
            }
        }
        private string SystemNo;
        /// <summary>
        /// 系统成交编号
        /// </summary>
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

        /// <summary>
        /// code and HTSCode both carry contract codes but are stored and announced separately.
        /// Nothing here keeps them in step, so a caller changing one must decide whether the other
        /// needs updating too.
        /// </summary>
        private string Code;
        /// <summary>
        /// 合约代码
        /// </summary>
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
        /// <summary>
        /// Direction is stored as the raw text supplied; this class does not map it to a display
        /// name or check it against known values.
        /// </summary>
        private string BuySale;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string buySale
        {
            get { return BuySale; }
            set 
            {
                if (BuySale != value) 
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                }
            }
        }
        private string AddReduce;
        /// <summary>
        /// 开平方向
        /// </summary>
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
        /// Prices are stored exactly as supplied, with no rounding, parsing or decimal-place
        /// formatting. Any formatting must therefore be applied before assignment, and a
        /// differently formatted but numerically equal string still counts as a change.
        /// </summary>
        private string TradePrice;
        /// <summary>
        /// 成交价格
        /// </summary>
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
        /// <summary>
        /// The average fill price is a stored value independent of tradePrice; neither is computed
        /// from the other in this class.
        /// </summary>
        private string OkAdvPrice;
        /// <summary>
        /// 成交均价
        /// </summary>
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
        /// <summary>
        /// A plain public field with no property around it. Assigning it raises no PropertyChanged,
        /// so a bound view does not refresh when it changes.
        /// </summary>
        public string pingcangNumber;
        /// <summary>
        /// Filled quantity is text, so comparing, summing or checking it against restNumber needs
        /// parsing by the caller.
        /// </summary>
        private string OkNumber;
        /// <summary>
        /// 成交数量
        /// </summary>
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
        private string Date;
        /// <summary>
        /// 成交日期
        /// </summary>
        public string date
        {
            get { return Date; }
            set 
            {
                if (Date != value) 
                {
                    Date = value;
                    // dateTime has no setter, so this line and the matching one in the time setter
                    // are its only change notifications. Removing either would leave a bound
                    // date-time column showing the old combination.
                    OnPropertyChanged("date");
                    OnPropertyChanged("dateTime");
                }
            }
        }

        private string Time;
        /// <summary>
        /// 成交时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set 
            {
                if (Time != value) 
                {
                    Time = value;
                    OnPropertyChanged("time");
                    // The combined value depends on time as well, so it is announced here too,
                    // right after time itself.
                    OnPropertyChanged("dateTime");
                }
            }
        }

        /// <summary>
        /// 成交时间（日期+时间）
        /// </summary>
        public string dateTime 
        {
            get 
            {
                // Joins with one space, e.g. date "D" and time "T" give "D T". A null part
                // contributes nothing, so with only date set the result ends in a trailing space,
                // and with neither set it is a single space.
                return this.date + " " + this.time;
            }
        }

        private string Toubao;
        /// <summary>
        /// 投保标志
        /// </summary>
        public string toubao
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
        /// <summary>
        /// tradeType and OrderTradeType carry the same summary text but are separate values with
        /// separate fields; setting one leaves the other unchanged.
        /// </summary>
        private string TradeType;
        /// <summary>
        /// 交易类型
        /// </summary>
        public string tradeType
        {
            get { return this.TradeType; }
            set
            {
                if (this.TradeType != value)
                {
                    this.TradeType = value;
                    OnPropertyChanged("tradeType");
                }
            }
        }

        /// <summary>
        /// The property name keeps its underscore, and the literal passed to OnPropertyChanged
        /// matches it, so bindings must use jiaoyisuo_code as written.
        /// </summary>
        private string Jiaoyisuo_code;
        /// <summary>
        /// 交易所代码
        /// </summary>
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
        private string TradeAddress;
        /// <summary>
        /// 交易所交易部
        /// </summary>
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
        /// <summary>
        /// 本地台流水
        /// </summary>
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
        /// <summary>
        /// The property keeps the spelling menberNo, and its notification literal uses the same
        /// spelling; callers and bindings must use that name.
        /// </summary>
        private string MenberNo;
        /// <summary>
        /// 会员代码
        /// </summary>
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
        /// <summary>
        /// 席位代码
        /// </summary>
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
        private string ZuheType;
        /// <summary>
        /// 组合类型
        /// </summary>
        public string zuheType
        {
            get { return ZuheType; }
            set 
            {
                if (ZuheType != value) 
                {
                    ZuheType = value;
                    OnPropertyChanged("zuheType");
                }
            }
        }
        private string LiuNo;
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string liuNo
        {
            get { return LiuNo; }
            set 
            {
                if (LiuNo != value) 
                {
                    LiuNo = value;
                    OnPropertyChanged("liuNo");
                }
            }
        }
        /// <summary>
        /// The fee is kept as text; nothing here combines it with price or quantity to produce a
        /// total.
        /// </summary>
        private string Shouxufei;
        /// <summary>
        /// 手续费
        /// </summary>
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
        /// <summary>
        /// The unfilled quantity is stored, not derived. It is not computed from beforeNumber and
        /// okNumber here, so whoever fills the row must keep these figures consistent.
        /// </summary>
        private string RestNumber;
        /// <summary>
        /// 未成交数量
        /// </summary>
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
        private string BeforeNumber;
        /// <summary>
        /// 前置返回数量（委托数量）
        /// </summary>
        public string beforeNumber
        {
            get { return BeforeNumber; }
            set 
            {
                if (BeforeNumber != value) 
                {
                    BeforeNumber = value;
                    OnPropertyChanged("beforeNumber");
                }
            }
        }
        /// <summary>
        /// The amended and cancelled front-end quantities are independent fields; setting either
        /// does not adjust beforeNumber.
        /// </summary>
        private string BeforeAmendNumber;
        /// <summary>
        /// 前置返回修改数量（委托数量）
        /// </summary>
        public string beforeAmendNumber
        {
            get { return BeforeAmendNumber; }
            set 
            {
                if (BeforeAmendNumber != value) 
                {
                    BeforeAmendNumber = value;
                    OnPropertyChanged("beforeAmendNumber");
                }
            }
        }
        private string BeforeCancelNumber;
        /// <summary>
        /// 前置返回撤单数量（委托数量）
        /// </summary>
        public string beforeCancelNumber
        {
            get { return BeforeCancelNumber; }
            set 
            {
                if (BeforeCancelNumber != value) 
                {
                    BeforeCancelNumber = value;
                    OnPropertyChanged("beforeCancelNumber");
                }
            }
        }
        private string ReverseTradeType;
        /// <summary>
        /// 反方向类型
        /// </summary>
        public string reverseTradeType
        {
            get { return ReverseTradeType; }
            set 
            {
                if (ReverseTradeType != value) 
                {
                    ReverseTradeType = value;
                    OnPropertyChanged("reverseTradeType");
                }
            }
        }

        /// <summary>
        /// Lower-camel field with a capitalised property, the reverse of the pattern above; the
        /// notified name "HTSCode" follows the property.
        /// </summary>
        private string hTSCode;

        /// <summary>
        /// 合约代码
        /// </summary>
        public string HTSCode
        {
            get { return hTSCode; }
            set 
            {
                if (hTSCode != value) 
                {
                    hTSCode = value;
                    OnPropertyChanged("HTSCode");
                }
            }
        }
        /// <summary>
        /// The open* properties describe a position shown alongside the fill. Each is set and
        /// announced on its own.
        /// </summary>
        private string OpenCode;
        /// <summary>
        /// 持仓商品代码
        /// </summary>
        public string openCode
        {
            get { return OpenCode; }
            set 
            {
                if (OpenCode != value) 
                {
                    OpenCode = value;
                    OnPropertyChanged("openCode");
                }
            }
        }
        private string OpenQuantity;
        /// <summary>
        /// 持仓数量
        /// </summary>
        public string openQuantity
        {
            get { return OpenQuantity; }
            set 
            {
                if (OpenQuantity != value) 
                {
                    OpenQuantity = value;
                    OnPropertyChanged("openQuantity");
                }
            }
        }
        private string OpenOrderQuantity;
        /// <summary>
        /// 委托数量
        /// </summary>
        public string openOrderQuantity
        {
            get { return OpenOrderQuantity; }
            set 
            {
                if (OpenOrderQuantity != value) 
                {
                    OpenOrderQuantity = value;
                    OnPropertyChanged("openOrderQuantity");
                }
            }
        }
        private string OpenAdvPrice;
        /// <summary>
        /// 持仓均价
        /// </summary>
        public string openAdvPrice
        {
            get { return OpenAdvPrice; }
            set 
            {
                if (OpenAdvPrice != value) 
                {
                    OpenAdvPrice = value;
                    OnPropertyChanged("openAdvPrice");
                }
            }
        }
        private string OpenNowPrice;
        /// <summary>
        /// 最新价
        /// </summary>
        public string openNowPrice
        {
            get { return OpenNowPrice; }
            set 
            {
                if (OpenNowPrice != value) 
                {
                    OpenNowPrice = value;
                    OnPropertyChanged("openNowPrice");
                }
            }
        }
        /// <summary>
        /// Profit is stored as supplied. It is not recalculated when openNowPrice, openAdvPrice or
        /// openQuantity change, so those updates must be accompanied by a fresh openProfit where
        /// the view needs it.
        /// </summary>
        private string OpenProfit;
        /// <summary>
        /// 盈亏
        /// </summary>
        public string openProfit
        {
            get { return OpenProfit; }
            set 
            {
                if (OpenProfit != value) 
                {
                    OpenProfit = value;
                    OnPropertyChanged("openProfit");
                }
            }
        }
        private string OpenAmount;
        /// <summary>
        /// 持仓额
        /// </summary>
        public string openAmount
        {
            get { return OpenAmount; }
            set 
            {
                if (OpenAmount != value) 
                {
                    OpenAmount = value;
                    OnPropertyChanged("openAmount");
                }
            }
        }
        /// <summary>
        /// Separate from accountNo; the two account number fields are not synchronised, and either
        /// may be empty while the other is set.
        /// </summary>
        private string TradeAccountNo;
        /// <summary>
        /// 交易帐号
        /// </summary>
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
        private string Royalty;
        /// <summary>
        /// 权利金
        /// </summary>
        public string royalty
        {
            get { return Royalty; }
            set 
            {
                if (Royalty != value) 
                {
                    Royalty = value;
                    OnPropertyChanged("royalty");
                }
            }
        }
        private string CodeType;
        /// <summary>
        /// 输入代码类型
        /// </summary>
        public string codeType
        {
            get { return CodeType; }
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
        /// Field and property casing are reversed here as well; the notified name "OrderTradeType"
        /// matches the property, not the field.
        /// </summary>
        private string orderTradeType;
        /// <summary>
        /// 交易类型
        /// </summary>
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

        private string fillBrokerList;
        /// <summary>
        /// 做市商
        /// </summary>
        public string FillBrokerList
        {
            get { return fillBrokerList; }
            set 
            {
                if (fillBrokerList != value) 
                {
                    fillBrokerList = value;
                    // Copies the same text into FillBrokerNameList, so the name column shows the
                    // raw list until something else replaces it. FillBrokerNameList is an
                    // auto-property whose setter raises nothing, so a later direct assignment to
                    // it is not announced.
                    FillBrokerNameList = value;

                    // Both names are announced because FillBrokerNameList changed as a side effect
                    // and has no notifying setter of its own. Without the second call a bound name
                    // column would keep its old text.
                    OnPropertyChanged("FillBrokerList");
                    OnPropertyChanged("FillBrokerNameList");
                }
            }
        }

        /// <summary>
        /// 做市商
        /// </summary>
        public string FillBrokerNameList { get; set; }

        /// <summary>
        /// Public int field, default 0; assigning it raises no PropertyChanged.
        /// </summary>
        public int selfFilledNum; // 选中的自定义顺序
    }
}
